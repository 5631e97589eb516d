/*
 * Checks whether this machine has a row in LICENSE_ACTIVE for the Restaurant software type and
 * shows the result; nothing is written. The constructor builds one connection from DataGAccess's
 * connection string before the controls exist. Each Register click opens and closes that same
 * connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    /// <summary>
    /// Licence registration, opened by Login when the machine is not activated. Activation is
    /// done by the licence server (DataGAccess); when it refuses, nothing is registered and its
    /// error is shown.
    /// </summary>
    public class Registration : Form
    {
        DataGAccess dgac = new DataGAccess();
        SqlConnection oconn = new SqlConnection();

        private Label label1;
        private Label lblMachine;
        private Button btnRegister;
        private Button btnClose;

        public Registration()
        {
            dgac.CreateConnection();
            oconn = new SqlConnection(dgac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        /// <summary>
        /// ExecuteScalar gives null only when no row matches, so the Active value itself is never
        /// inspected: any matching row, whatever it holds, shows the restart message. Open and
        /// query failures go to the catch. Finally closes the connection on both paths, so the next
        /// click starts from a closed connection.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand cmd = new SqlCommand("select Active from LICENSE_ACTIVE where MachineName=@MachineName and SoftwareType=@SoftwareType", oconn);
                cmd.Parameters.AddWithValue("@MachineName", Environment.MachineName);
                cmd.Parameters.AddWithValue("@SoftwareType", "Restaurant");
                oconn.Open();
                object active = cmd.ExecuteScalar();
                MessageBox.Show(active == null ? "This machine is not registered. Please contact to administrator." : "Please restart the software.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Registration server not available. " + ex.Message);
            }
            finally
            {
                oconn.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lblMachine = new Label();
            this.btnRegister = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 20);
            this.label1.Text = "License is not active on this machine.";
            this.lblMachine.AutoSize = true;
            this.lblMachine.Location = new Point(20, 50);
            this.lblMachine.Text = "Machine : " + Environment.MachineName;
            this.btnRegister.Location = new Point(20, 90);
            this.btnRegister.Size = new Size(110, 30);
            this.btnRegister.Text = "Register";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnClose.Location = new Point(150, 90);
            this.btnClose.Size = new Size(110, 30);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(380, 140);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMachine);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnClose);
            this.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Registration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "REGISTRATION";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
