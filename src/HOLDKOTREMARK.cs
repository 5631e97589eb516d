/*
 * A borderless popup where the user types a short remark for a held order, and the remark is
 * handed back to the sale screen that opened it. The caller constructs it with one of two owner
 * screens, then calls ODDATA before showing it, because both the load handler and the OK button
 * branch on the stored screen code. On load, only the "ST" path looks up any existing remark for
 * the hold. OK trims the text, passes it to the matching owner, re-enables the owning form and
 * closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public class HOLDKOTREMARK : Form
    {
        private SqlDataAdapter da;
        private DataSet ds;
        /// <summary>
        /// Each constructor sets only one of these two owner fields. OK calls the owner that
        /// matches the screen code, so the code must agree with the constructor that was used.
        /// </summary>
        private SALETOUCH ownerForm;
        private SALETABLETOUCH ownerForm1;
        private string frmnm;
        private string holdno;
        private string poscode;
        private string session;
        private string firm;
        private IContainer components;
        private TextBox txtHOLDKOTREMARK;
        private Button btnOK;
        private Label label1;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();

        public HOLDKOTREMARK()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public HOLDKOTREMARK(SALETOUCH ownerForm)
        {
            this.ownerForm = ownerForm;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        public HOLDKOTREMARK(SALETABLETOUCH ownerForm1)
        {
            this.ownerForm1 = ownerForm1;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Stores the hold, POS, session and firm keys that the load query uses. The combo box text
        /// is read once, at call time.
        /// </summary>
        public void ODDATA(string frmname, string hldno, ComboBox pcode, string ssn, string fm)
        {
            frmnm = frmname;
            holdno = hldno;
            poscode = pcode.Text;
            session = ssn;
            firm = fm;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both checks run. Any code other than "ST" or "STT" sends nothing and leaves the form
            // open.
            if (frmnm == "ST")
            {
                ownerForm.PassHoldRemark(txtHOLDKOTREMARK.Text.Trim().ToString());
                Owner.Enabled = true;
                Close();
            }
            if (frmnm == "STT")
            {
                ownerForm1.PassHoldRemark(txtHOLDKOTREMARK.Text.Trim().ToString());
                Owner.Enabled = true;
                Close();
            }
        }

        private void HOLDKOTREMARK_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the next control instead of reaching the text box. KeyPreview
            // must be set for the form to see the key first.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void HOLDKOTREMARK_Load(object sender, EventArgs e)
        {
            try
            {
                if (frmnm == "ST")
                {
                    string query = "select HoldRemark from AUTO_SAVEITEM where Hold_No=@Hold_No and POS_Code=@POS_Code and Session=@Session and Firm=@Firm";
                    da = new SqlDataAdapter(query, con);
                    da.SelectCommand.Parameters.AddWithValue("@Hold_No", holdno);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", poscode);
                    da.SelectCommand.Parameters.AddWithValue("@Session", session);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    ds = new DataSet();
                    da.Fill(ds, "AUTO_SAVEITEM");
                    // If several rows match the keys, only the first row's remark is shown. If
                    // none match, the box stays empty.
                    if (ds.Tables["AUTO_SAVEITEM"].Rows.Count > 0)
                    {
                        txtHOLDKOTREMARK.Text = ds.Tables["AUTO_SAVEITEM"].Rows[0]["HoldRemark"].ToString();
                    }
                    else
                    {
                        txtHOLDKOTREMARK.Text = "";
                    }
                }
                else
                {
                    txtHOLDKOTREMARK.Text = "";
                }
            }
            catch (SqlException sx)
            {
                MessageBox.Show(sx.Message);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
            finally
            {
                // Runs after both success and a failure already shown in a message box.
                con.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// MaxLength caps the remark at 55 characters.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HOLDKOTREMARK));
            txtHOLDKOTREMARK = new TextBox();
            btnOK = new Button();
            label1 = new Label();
            SuspendLayout();
            txtHOLDKOTREMARK.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtHOLDKOTREMARK.Location = new Point(12, 29);
            txtHOLDKOTREMARK.MaxLength = 55;
            txtHOLDKOTREMARK.Name = nameof(txtHOLDKOTREMARK);
            txtHOLDKOTREMARK.Size = new Size(472, 26);
            txtHOLDKOTREMARK.TabIndex = 1;
            btnOK.BackColor = SystemColors.ButtonFace;
            btnOK.Font = new Font("Calibri", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOK.Image = POS.Properties.Resources.ok;
            btnOK.ImageAlign = ContentAlignment.TopCenter;
            btnOK.TextAlign = ContentAlignment.BottomCenter;
            btnOK.Location = new Point(12, 58);
            btnOK.Name = nameof(btnOK);
            btnOK.Size = new Size(75, 38);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new EventHandler(btnOK_Click);
            label1.AutoSize = true;
            label1.Font = new Font("Calibri", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(9, 6);
            label1.Name = nameof(label1);
            label1.Size = new Size(61, 19);
            label1.TabIndex = 3;
            label1.Text = "Remark";
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.SkyBlue;
            ClientSize = new Size(497, 106);
            Controls.Add(label1);
            Controls.Add(btnOK);
            Controls.Add(txtHOLDKOTREMARK);
            Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = nameof(HOLDKOTREMARK);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "HOLDKOTREMARK";
            Load += new EventHandler(HOLDKOTREMARK_Load);
            KeyDown += new KeyEventHandler(HOLDKOTREMARK_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
