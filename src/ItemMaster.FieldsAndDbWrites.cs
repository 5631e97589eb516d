/*
 * Stores the item master form's controls and string state and turns them into database writes. The
 * insert and update methods build a parameter list from trimmed control text and public string
 * fields, pick an @Action value, and run the ITEMRECORD or PURCHASEMASTERRECORD stored procedure
 * on one shared connection that each call opens and closes itself. The delete handler refuses
 * items that have billing rows, then removes sub-item, purchase master and temporary item rows
 * before the item record. Smaller handlers filter keystrokes, tie the expiry date to the effect
 * date, open help and a sub-item window, and run a prefix search on the description into the grid.
 * Errors are shown in message boxes and not rethrown, so callers cannot tell a failed write from a
 * successful one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class ItemMaster : Form
    {
        /// <summary>
        /// Shared by every method here. Each database step builds a fresh SqlCommand into cmd, so
        /// parameters never carry over from one step to the next. da and dt are replaced on each
        /// description search, and the grid is bound to the latest dt.
        /// </summary>
        SqlCommand cmd;
        SqlDataAdapter da;
        DataTable dt;

        /// <summary>
        /// Public string state that the save methods send as parameter values. The chk, flag and
        /// rate fields pass through as text unchanged. searchcustid is compared to the exact text
        /// "True" to decide whether the expiry follows the effect date. mrp must parse as a decimal
        /// or the save stops with a message.
        /// </summary>
        public string chk1, chk2, chk3, chk4, chk5, cmb1, TaxType, poscode, active, expire, secondrate, defloc, searchcustid, mrp, cessper,opnbal;
        public string grate, gtax, barcode,pcost,FQOH,date,firm;
        private TextBox txtMaxLevel;
        private TextBox txtRLevel;
        private TextBox txtMinLevel;
        private TextBox txtRQty;
        private TextBox txtEANCode;
        private TextBox txtDescription;
        private TextBox txtMRP;
        private ComboBox cmbUOM;
        private ComboBox cmbIGroup;
        private TextBox txtNDays;
        private DateTimePicker dateEffect;
        private ComboBox cmbPurcTax;
        private ComboBox cmbBrand;
        private DateTimePicker dateExpiry;
        private DataGridView dataGridView1;
        public TextBox txtICode;
        public ComboBox cmbICategory;
        private TextBox txtSecondRate;
        private ComboBox cmbColor;
        private ComboBox cmbSize;
        private ComboBox txtAName;
        private ComboBox cmbDiscount;
        private ComboBox cmbITYPE;
        private TextBox txtHSN;
        private TextBox txtMANUFACT;
        public TextBox txtSUPPCODE;
        private CheckBox chkTRACKINVENTORY;
        private CheckBox chkIRemark;
        public TextBox txtSCode;
        private CheckBox chkSelfDepreciation;

        /// <summary>
        /// One connection for the form's lifetime. Every method opens it only for its own command
        /// and closes it again, and finally blocks close it on failure so the next Open does not
        /// find it already open.
        /// </summary>
        SqlConnection con = DBConnection.GetConnection();

        /// <summary>
        /// samemrp picks which temporary-item delete runs, by matching the exact text "True". suid
        /// and sname are sent as the creating or modifying user. The two print fields go to the
        /// purchase master's print name and print description.
        /// </summary>
        public string samemrp, sname, suid, prdctprntnm, prdctprntdesc;
        private string session;
        private DataSet ds;
        private string reorder;
        private string assignloc;
        private System.IO.MemoryStream ms;
        private string str;
        private string dpos;
        private string ddesc;
        private string dtype;
        private string ddisctype;
        private string drangefrm;
        private string dtofrm;
        private string dfrmdate;
        private string dtodate;
        private string dfrmtime;
        private string getlistmrp;
        private string dtotime;
        private string ddiscflag;
        private string dstatus;
        private string ddays;
        private string dappon;
        private DataSet dsICHSN;
        private DataSet dsmrp;
        private string geticode;
        private DataSet dsPURMASTER;
        private byte[] photo_aray;
        private string str1;
        private SqlDataReader posreader;
        private DataSet dsITEMMASTER;
        private string rate;
        private string tax;
        private string orate;
        private string qsitem;
        private string chkexp;
        private string gcolor;
        private string gcolor1;
        private string gsize;
        private string gsize1;
        private string cposcode;
        private string cell1;
        private string cell2;
        private string cell3;
        private string cell4;
        private string cell5;
        private string cell6;
        private string cell7;
        private ToolTip tooltip = new ToolTip();
        private TextBox tb;
        private string cg;
        private string itemcode;
        private string otitem;
        private string mname;
        private string spd;
        private string mall;
        private string sISBN;
        private string sexpire;
        private string scz;
        private string tn;
        private string plantype;
        private string df;

        /// <summary>
        /// Sends the whole form as a new item through ITEMRECORD with action ITEMINSERT. Values
        /// come from trimmed control text and from the string fields, and nothing is validated
        /// here. A bad MRP or date throws while parameters are being built, before the connection
        /// opens. Any error is only shown in a message box, so the caller carries on as if the
        /// insert succeeded.
        /// </summary>
        private void ITEMMASTERINSERT()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "ITEMINSERT");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                // MRP is sent as text, with no decimals when it is whole and two decimals
                // otherwise: "120.00" becomes "120" and "99.5" becomes "99.50". A null mrp
                // converts to 0 and is sent as "0". An empty or non-numeric string throws
                // FormatException, which the general catch reports.
                cmd.Parameters.AddWithValue("@MRP", (Convert.ToDecimal(mrp) % 1 == 0 ? Convert.ToDecimal(mrp).ToString("0") : Convert.ToDecimal(mrp).ToString("0.00")));
                cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                // The print form is the barcode framed by asterisks, so "A12" is sent as "*A12*".
                cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                // The same opening balance fills both the quantity-on-hand and the opening-balance
                // parameters.
                cmd.Parameters.AddWithValue("@QOH", opnbal);
                cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                // Both dates are parsed back from the pickers' displayed text with the current
                // culture, not read from their Value properties.
                cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateEffect.Text));
                cmd.Parameters.AddWithValue("@Active", active);
                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                cmd.Parameters.AddWithValue("@Tax", gtax);
                cmd.Parameters.AddWithValue("@Rate", grate);
                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                cmd.Parameters.AddWithValue("@Expire", expire);
                // Free quantity is always sent as "0".
                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // The connection opens only after all parameters are built, so a conversion error
                // above never leaves it open.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Close on an already-closed SqlConnection does nothing. It is harmless after the
                // normal close and is what closes the connection when ExecuteNonQuery throws.
                con.Close();
            }
        }

        private void ITEMMASTERUPDATE()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "ITEMUPDATE");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                cmd.Parameters.AddWithValue("@MRP", (Convert.ToDecimal(mrp) % 1 == 0 ? Convert.ToDecimal(mrp).ToString("0") : Convert.ToDecimal(mrp).ToString("0.00")));
                cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                cmd.Parameters.AddWithValue("@QOH", opnbal);
                cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                cmd.Parameters.AddWithValue("@Effect_From", Convert.ToDateTime(dateEffect.Text));
                cmd.Parameters.AddWithValue("@Active", active);
                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                cmd.Parameters.AddWithValue("@Tax", gtax);
                cmd.Parameters.AddWithValue("@Rate", grate);
                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                cmd.Parameters.AddWithValue("@Expire", expire);
                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Writes the item's purchase master record through PURCHASEMASTERRECORD with action
        /// PMINSERT. Besides the shared item fields it sends the manufacturer, print name and
        /// description, three check-box states, cess percent, discount type, item type and supplier
        /// code. The creation stamp is built from date, suid and sname.
        /// </summary>
        private void PURCHASEMASTERINSERT()
        {
            try
            {
                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "PMINSERT");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_PrintName", prdctprntnm);
                cmd.Parameters.AddWithValue("@Item_PrintDescription", prdctprntdesc);
                cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                cmd.Parameters.AddWithValue("@Tax", gtax);
                cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                cmd.Parameters.AddWithValue("@QOH", opnbal);
                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                cmd.Parameters.AddWithValue("@Expire", expire);
                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@MRP", (Convert.ToDecimal(mrp) % 1 == 0 ? Convert.ToDecimal(mrp).ToString("0") : Convert.ToDecimal(mrp).ToString("0.00")));
                cmd.Parameters.AddWithValue("@Active", active);
                cmd.Parameters.AddWithValue("@OpnRate", chk3);
                cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                // These three go as bool values read straight from the check boxes, while the
                // other flags are sent as the strings held in fields.
                cmd.Parameters.AddWithValue("@TrackInv", chkTRACKINVENTORY.Checked);
                cmd.Parameters.AddWithValue("@IRemark", chkIRemark.Checked);
                cmd.Parameters.AddWithValue("@SelfDepreciation", chkSelfDepreciation.Checked);
                cmd.Parameters.AddWithValue("@CessPer", cessper);
                cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                // Convert.ToDateTime turns a null date into DateTime.MinValue instead of throwing.
                // An unparsable string throws, and the catch below reports it.
                cmd.Parameters.AddWithValue("@Create_Date", Convert.ToDateTime(date));
                cmd.Parameters.AddWithValue("@CreateId", suid);
                cmd.Parameters.AddWithValue("@CreateName", sname);
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // Called after every other parameter is in place and before the connection opens;
                // it sits in the same position in PURCHASEMASTERUPDATE.
                conv_photo();
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Mirror of PURCHASEMASTERINSERT with action PMUPDATE. The only difference in the
        /// parameter list is that date, suid and sname fill the modify stamp instead of the create
        /// stamp.
        /// </summary>
        private void PURCHASEMASTERUPDATE()
        {
            try
            {
                cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "PMUPDATE");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_PrintName", prdctprntnm);
                cmd.Parameters.AddWithValue("@Item_PrintDescription", prdctprntdesc);
                cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                cmd.Parameters.AddWithValue("@Tax", gtax);
                cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                cmd.Parameters.AddWithValue("@QOH", opnbal);
                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                cmd.Parameters.AddWithValue("@Expire", expire);
                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(dateExpiry.Text));
                cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@MRP", (Convert.ToDecimal(mrp) % 1 == 0 ? Convert.ToDecimal(mrp).ToString("0") : Convert.ToDecimal(mrp).ToString("0.00")));
                cmd.Parameters.AddWithValue("@Active", active);
                cmd.Parameters.AddWithValue("@OpnRate", chk3);
                cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                cmd.Parameters.AddWithValue("@TrackInv", chkTRACKINVENTORY.Checked);
                cmd.Parameters.AddWithValue("@IRemark", chkIRemark.Checked);
                cmd.Parameters.AddWithValue("@SelfDepreciation", chkSelfDepreciation.Checked);
                cmd.Parameters.AddWithValue("@CessPer", cessper);
                cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                cmd.Parameters.AddWithValue("@Modify_Date", Convert.ToDateTime(date));
                cmd.Parameters.AddWithValue("@ModifyId", suid);
                cmd.Parameters.AddWithValue("@ModifyName", sname);
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                conv_photo(); 
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Clearing the form is left entirely to GETRESET, which the delete handler also calls when
        /// it refuses or finishes.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            GETRESET();
        }

        /// <summary>
        /// Deletes the item shown in the form after two checks: the item code is not empty, and
        /// APOS_Billing has no rows for that code and firm. After the user confirms, it removes
        /// rows in the other tables first and the ITEMRECORD row last. Each statement runs on its
        /// own open and close with no transaction. If one step fails, earlier deletions stay and
        /// the error is only shown.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // The text is trimmed first, so a code made only of spaces counts as empty.
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("Item Code Should not Empty");
                return;
            }

            try
            {
                con.Open();
                // Sales are matched by code and firm only, across every location.
                string qry1 = "select Item_Code from APOS_Billing where Item_Code=@Item_Code and Firm=@Firm";
                cmd = new SqlCommand(qry1, con);
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Firm", firm);
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                // HasRows is copied into a bool before the connection closes, because the reader
                // cannot be used after that; the reader is left to be ended by the connection
                // close.
                bool hasSale = dr != null && dr.HasRows;
                con.Close();
                // A sold item is refused and the form is reset. hasSale is a plain bool, so the
                // !hasSale test below is exactly the other branch.
                if (hasSale)
                {
                    MessageBox.Show("You can't delete this Item beacuse it has been sale", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    GETRESET();
                }
                if (!hasSale)
                {
                    // Only OK proceeds; Cancel leaves both the form and the database untouched.
                    DialogResult result = MessageBox.Show("Do you want to delete ?", "Delete Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.OK)
                    {
                        con.Open();
                        string qrychkDelSI = "select Item_Code from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm";
                        cmd = new SqlCommand(qrychkDelSI, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader drdelSI = cmd.ExecuteReader();
                        // This is an existence check only; when no sub-items exist, the delete
                        // below is skipped.
                        bool hasSubItem = drdelSI != null && drdelSI.HasRows;
                        con.Close();
                        if (hasSubItem)
                        {
                            string qry = "delete from APOS_SubItem where Item_Code=@Item_Code and Firm=@Firm";
                            cmd = new SqlCommand(qry, con);
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }

                        con.Open();
                        // The purchase master lookup and delete are limited to the location held
                        // in defloc, so rows for the same code at other locations are not touched
                        // here.
                        string selPM = "select Item_Code from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
                        cmd = new SqlCommand(selPM, con);
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Location", defloc);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        SqlDataReader drPM = cmd.ExecuteReader();
                        bool hasPurchase = drPM != null && drPM.HasRows;
                        con.Close();
                        if (hasPurchase)
                        {
                            // The delete goes through the stored procedure with action PMDELETE,
                            // keyed by code, location and firm.
                            cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "PMDELETE");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@Location", defloc);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // When samemrp is "True", temporary item rows are removed by code and POS
                        // code (TIDELETE). Any other value, including null, uses TIMDELETE, which
                        // also passes the MRP as typed in txtMRP.
                        if (samemrp == "True")
                        {
                            cmd = new SqlCommand("TEMPITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "TIDELETE");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        else
                        {
                            cmd = new SqlCommand("TEMPITEMRECORD", con);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.AddWithValue("@Action", "TIMDELETE");
                            cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                            cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                            cmd.Parameters.AddWithValue("@POS_Code", poscode);
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            con.Open();
                            cmd.ExecuteNonQuery();
                            con.Close();
                        }
                        // The item master row is removed last, after the other tables, and success
                        // is reported only after it.
                        cmd = new SqlCommand("ITEMRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "ITEMDELETE");
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@POS_Code", poscode);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        MessageBox.Show("ITEM DELETED SUCCESSFULLY");
                        GETRESET();
                    } 
                }
            }
            catch (SqlException ex)
            {
                // An error in any step ends the whole sequence here, and steps already executed
                // are not rolled back.
                MessageBox.Show(ex.Message, "Error 4910", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 4914", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// The form closes only after OK in the confirmation box.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning",
               MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Passes a fixed absolute path to Help.ShowHelp, so it only works where that file exists
        /// at that location. The Hindi handler below does the same with its own path.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Contoso Retail Systems\TELRONO - HYPERRETAIL\English Help\Item Master English.docx");
        }

        private void hindiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, @"C:\Program Files\Contoso Retail Systems\TELRONO - HYPERRETAIL\Hindi Help\Item Master.docx");
        }

        /// <summary>
        /// Swallows every typed character, so the combo's text can only change by choosing from its
        /// list. Keys that raise no KeyPress, such as the arrow keys, still move the selection.
        /// </summary>
        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Lets through only digits and control characters such as Backspace, so a day count of
        /// "12" can be typed but "1a" cannot.
        /// </summary>
        private void txtNDays_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits, control keys and a single decimal point. With "12.5" in the box, a
        /// second '.' is rejected by the first check and a letter by the second. Both checks only
        /// ever set Handled to true, so neither undoes the other.
        /// </summary>
        private void txtSecondRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '.') && txtSecondRate.Text.Contains("."))
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Needs an item code first. It then opens SubItem without blocking, passing this form to
        /// its constructor and setting it as owner, so the new window stays above this form while
        /// the user can still work here.
        /// </summary>
        private void btnSubItem_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtICode.Text.Trim()))
            {
                MessageBox.Show("Please Choose an Item Code");
                return;
            }
            SubItem sb = new SubItem(this);
            sb.Owner = this;
            sb.Show();
        }

        /// <summary>
        /// When searchcustid is "True", each change of the effect date moves the expiry to two
        /// months later. AddMonths clamps to the end of the month, so 31 Dec gives 28 or 29 Feb.
        /// Otherwise the expiry keeps whatever was set by hand.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            if (searchcustid == "True")
            {
                dateExpiry.Value = DateTime.Parse(dateEffect.Value.ToString()).AddMonths(2);
            }
        }

        /// <summary>
        /// Runs on every change to the description and binds the matching item rows to the grid.
        /// The LIKE pattern is the trimmed text followed by '%', so "Sug" matches "Sugar" and
        /// "Sugar Free", and an empty box matches every row. Distinct drops rows repeated across
        /// all eight selected columns.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string qry = "select Distinct Item_Code,Description,Item_Group,Item_Category,Purchase_Tax,Purchase_Cost,Tax_Type,MRP from APOS_Item_Master where Description like @Description + '%' order by Description";
                cmd = new SqlCommand(qry, con);
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                da = new SqlDataAdapter(cmd);
                dt = new DataTable();
                // Fill opens the closed connection itself and closes it again, so no explicit Open
                // is needed here.
                da.Fill(dt);
                dataGridView1.DataSource = dt;
                // Clearing the selection keeps the grid from starting with its first cell
                // highlighted after each rebind.
                dataGridView1.ClearSelection();
            }
            catch (SqlException ex)
            {
                // Errors are dropped here: the result of ToString is discarded, so a failed search
                // shows nothing and the grid keeps its previous rows.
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
    }
    
}
