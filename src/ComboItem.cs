/*
 * Holds values handed in by calling forms: CTData copies code, name and rate text from the
 * caller's controls and keeps the type, POS code, location and firm; PassValue overwrites code and
 * name; PassOTITEMRATE stores its five arguments in fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class ComboItem : Form
    {
        private string combotype, poscode, defloc, firm, weighttype, getweighrate, getweighptax, getweighpcost, getweighuom;
        public TextBox txtCode;
        public TextBox txtPBUp;
        private Label lblCode;

        public ComboItem()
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

        /// <summary>
        /// Copies each box's text at the moment of the call; the constructor has already built
        /// txtCode, lblCode and txtPBUp, so this works right after construction.
        /// </summary>
        public void CTData(string ctype, TextBox ccode, TextBox cname, TextBox crate, ComboBox pos, string loc, string fm)
        {
            combotype = ctype;
            txtCode.Text = ccode.Text;
            lblCode.Text = cname.Text;
            txtPBUp.Text = crate.Text;
            poscode = pos.Text;
            defloc = loc;
            firm = fm;
        }

        public void PassValue(string code, string name)
        {
            txtCode.Text = code;
            lblCode.Text = name;
        }

        private void InitializeComponent()
        {
            txtCode = new TextBox();
            txtPBUp = new TextBox();
            lblCode = new Label();
            SuspendLayout();
            txtCode.Location = new Point(12, 12);
            txtCode.Name = "txtCode";
            txtCode.Size = new Size(150, 22);
            txtCode.TabIndex = 0;
            lblCode.Location = new Point(170, 15);
            lblCode.AutoSize = true;
            Controls.Add(txtCode);
            Controls.Add(lblCode);
            txtPBUp.Location = new Point(12, 42);
            txtPBUp.Name = "txtPBUp";
            txtPBUp.Size = new Size(150, 22);
            txtPBUp.TabIndex = 1;
            Controls.Add(txtPBUp);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "COMBO ITEM";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
