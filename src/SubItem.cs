/*
 * Adds or deletes one APOS_SubItem row keyed by item code and firm, read from the owning
 * ItemMaster form at each click. The constructor builds a separate SqlConnection from the
 * connection string in DataLAccess. Each button handler opens that connection, and its finally
 * block closes it. Save inserts the pair only if a select finds no existing row, and Remove
 * deletes it. Both close this form on success, and on failure they show the exception message and
 * leave the form open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Marks the item open in Item Master as one that has sub-items (a row of APOS_SubItem), so
    /// that billing sends it to the sub-item chooser; Remove takes the mark away.
    /// </summary>
    public class SubItem : Form
    {
        private ItemMaster ownerForm;
        private SqlConnection con = new SqlConnection();
        private DataLAccess dlac = new DataLAccess();
        private SqlCommand cmd;
        private Label lblITEM;
        private Button btnSAVE, btnREMOVE;

        public SubItem(ItemMaster ownerForm)
        {
            this.ownerForm = ownerForm;
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        private void SubItem_Load(object sender, EventArgs e)
        {
            // Shows the owner's item code as it stands when this form loads; the click handlers
            // read it again rather than reusing this text.
            lblITEM.Text = "Item Code : " + ownerForm.txtICode.Text.Trim();
        }

        private void btnSAVE_Click(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                cmd = new SqlCommand("select Item_Code from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@Item_Code", ownerForm.txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", ownerForm.firm);
                // ExecuteScalar returns null when no row matches, so a second Save for the same
                // item and firm inserts nothing but still reports success.
                object found = cmd.ExecuteScalar();
                if (found == null)
                {
                    cmd = new SqlCommand("insert into APOS_SubItem(Item_Code,Firm) values(@Item_Code,@Firm)", con);
                    cmd.Parameters.AddWithValue("@Item_Code", ownerForm.txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", ownerForm.firm);
                    cmd.ExecuteNonQuery();
                }
                MessageBox.Show("SUB ITEM SAVED");
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void btnREMOVE_Click(object sender, EventArgs e)
        {
            try
            {
                con.Open();
                cmd = new SqlCommand("delete from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm", con);
                cmd.Parameters.AddWithValue("@Item_Code", ownerForm.txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", ownerForm.firm);
                // If no row matches, the delete affects zero rows and the removed message still
                // shows.
                cmd.ExecuteNonQuery();
                MessageBox.Show("SUB ITEM REMOVED");
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        private void InitializeComponent()
        {
            lblITEM = new Label();
            btnSAVE = new Button();
            btnREMOVE = new Button();
            SuspendLayout();
            lblITEM.AutoSize = true;
            lblITEM.Location = new Point(12, 15);
            btnSAVE.Location = new Point(116, 50);
            btnSAVE.Size = new Size(75, 30);
            btnSAVE.Text = "SAVE";
            btnSAVE.Click += new EventHandler(btnSAVE_Click);
            btnREMOVE.Location = new Point(197, 50);
            btnREMOVE.Size = new Size(75, 30);
            btnREMOVE.Text = "REMOVE";
            btnREMOVE.Click += new EventHandler(btnREMOVE_Click);
            ClientSize = new Size(284, 92);
            Controls.Add(lblITEM);
            Controls.Add(btnSAVE);
            Controls.Add(btnREMOVE);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SUB ITEM";
            Load += new EventHandler(SubItem_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
