using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class CREATEMENU : Form
    {
        private string weighttype, getweighrate, getweighptax, getweighpcost, getweighuom;
        public TextBox txtICODE;
        public TextBox txtIMCODE;
        public ComboBox cmbPUOM;
        private Label lblICODE;
        private Label lblIMCODE;

        public CREATEMENU()
        {
            InitializeComponent();
        }

        public void PassOTITEMRATE(string ottype, string otrt, string otgst, string otcost, string otuom)
        {
            weighttype = ottype;
            getweighrate = otrt;
            getweighptax = otgst;
            getweighpcost = otcost;
            getweighuom = otuom;
        }

        public void PassValue(string code, string name)
        {
            txtICODE.Text = code;
            lblICODE.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            txtIMCODE.Text = code;
            lblIMCODE.Text = name;
        }

        private void InitializeComponent()
        {
            txtICODE = new TextBox();
            txtIMCODE = new TextBox();
            cmbPUOM = new ComboBox();
            lblICODE = new Label();
            lblIMCODE = new Label();
            SuspendLayout();
            txtICODE.Location = new Point(12, 12);
            txtICODE.Name = "txtICODE";
            txtICODE.Size = new Size(150, 22);
            txtICODE.TabIndex = 0;
            lblICODE.Location = new Point(170, 15);
            lblICODE.AutoSize = true;
            Controls.Add(txtICODE);
            Controls.Add(lblICODE);
            txtIMCODE.Location = new Point(12, 42);
            txtIMCODE.Name = "txtIMCODE";
            txtIMCODE.Size = new Size(150, 22);
            txtIMCODE.TabIndex = 1;
            lblIMCODE.Location = new Point(170, 45);
            lblIMCODE.AutoSize = true;
            Controls.Add(txtIMCODE);
            Controls.Add(lblIMCODE);
            cmbPUOM.Location = new Point(12, 72);
            cmbPUOM.Name = "cmbPUOM";
            cmbPUOM.Size = new Size(150, 22);
            cmbPUOM.TabIndex = 2;
            Controls.Add(cmbPUOM);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CREATE MENU";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
