/*
 * A borderless dialog that shows an order number and a current table number, and offers every
 * TableNo in APOS_Table as a checkable choice. The owning sale form builds it with itself as
 * ownerForm and then calls DATA to hand over the bill text, table text, POS code, session and firm
 * before the dialog is shown. The Close button and the Escape key both re-enable Owner, put focus
 * back on the owner's txtDescription and close the dialog. Because KeyPreview is on, the form sees
 * Enter and Escape before the focused control does.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

namespace POS
{
    public class MERGETABLE : Form
    {
        /// <summary>
        /// Each constructor replaces this with a connection built from the string that DataLAccess
        /// holds after CreateConnection.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlDataAdapter da;
        DataTable dt;
        SALETABLETOUCH ownerForm;
        string getposcode;
        /// <summary>
        /// Holds "False" until DATA stores the caller's value.
        /// </summary>
        string showtbltime = "False";
        string session;
        string firm;

        private IContainer components;
        private Button btnCLOSE;
        private Label label5;
        private Label label4;
        private Label label3;
        private Button btnMERGETABLE;
        private Label label2;
        private Label label6;
        private CheckedComboBox ccBOX;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;

        public MERGETABLE()
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets ownerForm, and the close paths dereference it.
        /// </summary>
        public MERGETABLE(SALETABLETOUCH ownerForm)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        /// <summary>
        /// Copies text values, not the controls, so later edits on the owner form do not reach this
        /// dialog.
        /// </summary>
        public void DATA(TextBox txtBILL, TextBox txtTABLE, ComboBox cmbP, string tbltime, string kseries, string ssn, string fm)
        {
            label4.Text = txtBILL.Text;
            label5.Text = txtTABLE.Text;
            getposcode = cmbP.Text;
            showtbltime = tbltime;
            session = ssn;
            firm = fm;
        }

        private void MERGETABLE_Load(object sender, EventArgs e)
        {
            try
            {
                string txtsql = "select TableNo from APOS_Table";

                // SqlDataAdapter.Fill opens a closed connection itself and closes it again, so no
                // explicit Open is needed here.
                da = new SqlDataAdapter(txtsql, con);
                dt = new DataTable();
                da.Fill(dt);

                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        ccBOX.Items.Add(dr["TableNo"].ToString());
                    }
                }
                
                // These settings are applied after the items are added, and ValueSeparator repeats
                // the value set in InitializeComponent.
                ccBOX.MaxDropDownItems = 5;
                ccBOX.DisplayMember = "TableNo";
                ccBOX.ValueSeparator = ", ";
                ccBOX.Focus();
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void btnMERGETABLE_Click(object sender, EventArgs e)
        {
        }

        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            Owner.Enabled = true;
            ownerForm.txtDescription.Focus();
            Close();
        }

        private void MERGETABLE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // This makes Enter act like Tab: it moves forward through tab-stop controls,
                // including nested ones, and wraps from the last control to the first.
                this.SelectNextControl(ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
                Owner.Enabled = true;
                ownerForm.txtDescription.Focus();
                Close();
            }
        }

        private void ccBOX_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // With tables 3 and 5 checked, the builder reaches "Items checked: 3, 5, " and the
                // Remove call then trims the trailing separator to give "Items checked: 3, 5".
                StringBuilder sb1 = new StringBuilder("Items checked: ");
                foreach (CCBoxItem obj in ccBOX.CheckedItems)
                    sb1.Append(obj.Name).Append(ccBOX.ValueSeparator);
                sb1.Remove(sb1.Length - ccBOX.ValueSeparator.Length, ccBOX.ValueSeparator.Length);
            }
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                con.Close();
            }
        }

        private void ccBOX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is discarded, so the box's text changes only by checking
            // items.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MERGETABLE));
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            btnMERGETABLE = new Button();
            label2 = new Label();
            label6 = new Label();
            btnCLOSE = new Button();
            ccBOX = new CheckedComboBox();
            panel1 = new Panel();
            panel2 = new Panel();
            panel3 = new Panel();
            panel4 = new Panel();
            SuspendLayout();
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(190, 60);
            label5.Name = "label5";
            label5.Size = new Size(50, 19);
            label5.TabIndex = 14;
            label5.Text = "label5";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label4.Location = new Point(190, 28);
            label4.Name = "label4";
            label4.Size = new Size(50, 19);
            label4.TabIndex = 13;
            label4.Text = "label4";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.DarkOliveGreen;
            label3.Location = new Point(31, 95);
            label3.Name = "label3";
            label3.Size = new Size(113, 17);
            label3.TabIndex = 12;
            label3.Text = "CHOOSE TABLE";
            // 
            // btnMERGETABLE
            // 
            btnMERGETABLE.BackColor = Color.White;
            btnMERGETABLE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnMERGETABLE.Location = new Point(194, 124);
            btnMERGETABLE.Name = "btnMERGETABLE";
            btnMERGETABLE.Size = new Size(85, 50);
            btnMERGETABLE.TabIndex = 2;
            btnMERGETABLE.Text = "MERGE TABLE";
            btnMERGETABLE.UseVisualStyleBackColor = false;
            btnMERGETABLE.Click += new EventHandler(btnMERGETABLE_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.DarkOliveGreen;
            label2.Location = new Point(31, 62);
            label2.Name = "label2";
            label2.Size = new Size(150, 17);
            label2.TabIndex = 9;
            label2.Text = "CURRENT TABLE NO.";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.ForeColor = Color.DarkOliveGreen;
            label6.Location = new Point(31, 30);
            label6.Name = "label6";
            label6.Size = new Size(84, 17);
            label6.TabIndex = 7;
            label6.Text = "ORDER NO.";
            // 
            // btnCLOSE
            // 
            btnCLOSE.BackColor = SystemColors.ControlLightLight;
            btnCLOSE.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCLOSE.Image = Properties.Resources.close_icon;
            btnCLOSE.ImageAlign = ContentAlignment.TopCenter;
            btnCLOSE.Location = new Point(278, 124);
            btnCLOSE.Name = "btnCLOSE";
            btnCLOSE.Size = new Size(85, 50);
            btnCLOSE.TabIndex = 3;
            btnCLOSE.Text = "CLOSE";
            btnCLOSE.TextAlign = ContentAlignment.BottomCenter;
            btnCLOSE.UseVisualStyleBackColor = false;
            btnCLOSE.Click += new EventHandler(btnCLOSE_Click);
            // 
            // ccBOX
            // 
            ccBOX.CheckOnClick = true;
            ccBOX.DrawMode = DrawMode.OwnerDrawVariable;
            ccBOX.DropDownHeight = 1;
            ccBOX.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ccBOX.FormattingEnabled = true;
            ccBOX.IntegralHeight = false;
            ccBOX.Location = new Point(194, 91);
            ccBOX.Name = "ccBOX";
            ccBOX.Size = new Size(169, 28);
            ccBOX.TabIndex = 1;
            ccBOX.ValueSeparator = ", ";
            ccBOX.DropDownClosed += new EventHandler(ccBOX_DropDownClosed);
            ccBOX.KeyPress += new KeyPressEventHandler(ccBOX_KeyPress);
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(128, 128, 255);
            panel1.Location = new Point(1, 1);
            panel1.Name = "panel1";
            panel1.Size = new Size(393, 12);
            panel1.TabIndex = 15;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(128, 128, 255);
            panel2.Location = new Point(1, 12);
            panel2.Name = "panel2";
            panel2.Size = new Size(10, 185);
            panel2.TabIndex = 16;
            // 
            // panel3
            // 
            panel3.BackColor = Color.FromArgb(128, 128, 255);
            panel3.Location = new Point(384, 11);
            panel3.Name = "panel3";
            panel3.Size = new Size(10, 185);
            panel3.TabIndex = 17;
            // 
            // panel4
            // 
            panel4.BackColor = Color.FromArgb(128, 128, 255);
            panel4.Location = new Point(1, 186);
            panel4.Name = "panel4";
            panel4.Size = new Size(393, 12);
            panel4.TabIndex = 18;
            // 
            // MERGETABLE
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(224, 224, 224);
            ClientSize = new Size(394, 198);
            Controls.Add(panel4);
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(ccBOX);
            Controls.Add(btnCLOSE);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(btnMERGETABLE);
            Controls.Add(label2);
            Controls.Add(label6);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MERGETABLE";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "MERGE TABLE";
            Load += new EventHandler(MERGETABLE_Load);
            KeyDown += new KeyEventHandler(MERGETABLE_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
