/*
 * A small form whose three text boxes and matching labels are filled by other screens. Each
 * PassValue method puts a code into one text box and its name into the label to its right.
 * LevelDATA keeps the caller's user level and user id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Opened by its callers as an owner or a target; its own screen is not in the first commit. It holds only what they use.
    /// </summary>
    public class Transfer_Internal : Form
    {
        private string userlevel, userid;
        public TextBox txtICode;
        public TextBox txtReceived;
        public TextBox txtRefNo;
        private Label lblICode;
        private Label lblReceived;
        private Label lblRefNo;

        public Transfer_Internal()
        {
            InitializeComponent();
        }

        public void LevelDATA(string level, string passuid)
        {
            userlevel = level;
            userid = passuid;
        }

        /// <summary>
        /// The text box holds the editable code, while the label only shows the name; AutoSize
        /// widens the label to fit it. Neither value is checked, so a null or empty argument simply
        /// blanks the control.
        /// </summary>
        public void PassValue(string code, string name)
        {
            txtICode.Text = code;
            lblICode.Text = name;
        }

        public void PassValue1(string code, string name)
        {
            txtReceived.Text = code;
            lblReceived.Text = name;
        }

        public void PassValue2(string code, string name)
        {
            txtRefNo.Text = code;
            lblRefNo.Text = name;
        }

        private void InitializeComponent()
        {
            txtICode = new TextBox();
            txtReceived = new TextBox();
            txtRefNo = new TextBox();
            lblICode = new Label();
            lblReceived = new Label();
            lblRefNo = new Label();
            SuspendLayout();
            txtICode.Location = new Point(12, 12);
            txtICode.Name = "txtICode";
            txtICode.Size = new Size(150, 22);
            txtICode.TabIndex = 0;
            lblICode.Location = new Point(170, 15);
            lblICode.AutoSize = true;
            Controls.Add(txtICode);
            Controls.Add(lblICode);
            txtReceived.Location = new Point(12, 42);
            txtReceived.Name = "txtReceived";
            txtReceived.Size = new Size(150, 22);
            txtReceived.TabIndex = 1;
            lblReceived.Location = new Point(170, 45);
            lblReceived.AutoSize = true;
            Controls.Add(txtReceived);
            Controls.Add(lblReceived);
            txtRefNo.Location = new Point(12, 72);
            txtRefNo.Name = "txtRefNo";
            txtRefNo.Size = new Size(150, 22);
            txtRefNo.TabIndex = 2;
            lblRefNo.Location = new Point(170, 75);
            lblRefNo.AutoSize = true;
            Controls.Add(txtRefNo);
            Controls.Add(lblRefNo);
            ClientSize = new Size(400, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "TRANSFER INTERNAL";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
