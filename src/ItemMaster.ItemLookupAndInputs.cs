/*
 * Drives the item master form's lookup and input behaviour. Typing or selecting a code in txtICode
 * runs a chain of stored procedures and queries. A hit fills the form fields, the per-outlet grid
 * dgvPOSACTIVE, the MRP list and the discount fields; no match clears them. The steps share the
 * form-level connection con and the fields da, ds and cmd, so each step overwrites the adapter and
 * dataset of the one before. defloc, which btnCItem_Click resets from the chosen POS, feeds the
 * location parameter of the lookups. Other handlers filter keystrokes, hide tooltips, open helper
 * forms by passing data through delegates before Show, and blink the toolbar with two alternating
 * timers.
 */
using ZXing;
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZXing.QrCode;

namespace POS
{
    public partial class ItemMaster : Form
    {
        #region   DISPLAY INFORMATION
        /// <summary>
        /// timer1 and timer2 hand off to each other every 3 seconds to blink the toolbar. Each tick
        /// re-attaches its partner's handler after removing the earlier one, so each timer keeps a
        /// single handler.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each timer one-shot. The blink continues only because each tick
            // starts the other timer, so the toolbar spends 3 seconds hidden, then 3 seconds
            // shown.
            timer1.Stop();
            toolStrip1.Visible = false;
            timer2.Interval = 3000;
            // A -= for a handler that is not attached has no effect, so on the first tick this
            // pair just adds the handler and never stacks a second subscription.
            timer2.Tick -= new EventHandler(timer2_Tick);
            timer2.Tick += new EventHandler(timer2_Tick);
            timer2.Start();
            // DoEvents pumps pending window messages so the visibility change paints at once.
            Application.DoEvents();
        }
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            toolStrip1.Visible = true;
            timer1.Interval = 3000;
            timer1.Tick -= new EventHandler(timer1_Tick);
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Start();
            Application.DoEvents();
        }
        #endregion

        private void Item_Master_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        
        /// <summary>
        /// Opens the Brand picker. TXTData receives the "Brand" label and cmbBrand through the
        /// delegate before Show. Setting Owner keeps the picker above this form and minimizes it
        /// along with it.
        /// </summary>
        private void pictureBox4_Click(object sender, EventArgs e)
        {
           
            str1 = "Brand";

            Brand b = new Brand(this);
            delPassData2 oo = new delPassData2(b.TXTData);

            b.Owner = this;
            
            oo(str1, cmbBrand);
            b.Show();
        }
       
        
        /// <summary>
        /// Accepts digits, control keys such as Backspace, and one decimal point. The dot test
        /// reads txtPCost's text: with "12.5" there another '.' is blocked, while with "125" it
        /// goes through.
        /// </summary>
        private void txtPurCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar=='.')
            {
                if(txtPCost.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if(char.IsControl(e.KeyChar)||char.IsDigit(e.KeyChar)|| e.KeyChar=='.')
            {

            }
            else
            {
                // Anything else, such as a letter or '-', is dropped by marking the key handled.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same decimal filter, checked against txtMRP's own text. Ctrl+V arrives as a control
        /// character and passes, so pasted text is not filtered here.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtMRP.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }

            }
            else if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.')
            {

            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same decimal filter for the opening balance, with the dot check reading txtOpnBal.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtOpnBal.Text.Contains("."))
                {
                    e.Handled = true;
                    return;
                }

            }
            else if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar) || e.KeyChar == '.')
            {

            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Whole-number filter: only digits and control keys pass. A '5' is kept, while '.', '-'
        /// and letters are dropped, so values typed here cannot be fractional or negative.
        /// </summary>
        private void txtROQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {

            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same whole-number filter for the minimum level.
        /// </summary>
        private void txtMinLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {

            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same whole-number filter for the reorder level.
        /// </summary>
        private void txtROLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {

            }
            else
            {
                e.Handled = true;
            }
        }
       
        /// <summary>
        /// Opens the category-wise image listing. session and firm reach CATDATA through the
        /// delegate before Show, so they are in place by the time the form's Load event runs.
        /// </summary>
        private void categoryWiseItemListImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CATEGORYITEMLISTIMAGE cg = new CATEGORYITEMLISTIMAGE();
            delPASSIMAGEDATA od = new delPASSIMAGEDATA(cg.CATDATA);
            od(session,firm);
            cg.Show();         
        }

        /// <summary>
        /// Same pattern for the group-wise image listing, through GRPDATA.
        /// </summary>
        private void groupWiseItemListImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GROUPITEMLISTIMAGE cg = new GROUPITEMLISTIMAGE();
            delPASSIMAGEDATA od = new delPASSIMAGEDATA(cg.GRPDATA);
            od(session, firm);
            cg.Show();
        }

        /// <summary>
        /// Same pattern for the group-wise print form. Here DATAFM takes firm first and session
        /// second.
        /// </summary>
        private void groupWisePrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GroupWiseItem gr = new GroupWiseItem();
            delItemList Ok = new delItemList(gr.DATAFM);
            Ok(firm, session);
            gr.Show();           
        }
        /// <summary>
        /// Only a change to checked opens ItemPrintName. Unchecking, including the resets in
        /// txtICode_TextChanged, opens nothing. The "IM" type, the code and description boxes,
        /// cmbPOS, defloc, session and firm go to DATA before Show.
        /// </summary>
        private void chkPNTNAME_CheckedChanged(object sender, EventArgs e)
        {
            if(chkPNTNAME.Checked == true)
            {
                var type = "IM";
                ItemPrintName cr = new ItemPrintName(this);
                delPASSPRNTNAME kk = new delPASSPRNTNAME(cr.DATA);
                kk(type, txtICode, txtDescription,cmbPOS,defloc,session,firm);
                cr.Owner = this;
                cr.Show();
            }
        }
        #region LEVEL
        
        /// <summary>
        /// Same whole-number filter for the maximum level.
        /// </summary>
        private void txtMaxLevel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {

            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Closes only when the user picks OK; Cancel leaves the form open.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
            {
                Close();
            }
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
                                                         
        }


        #region COMBOITEM
        /// <summary>
        /// Keeps the chosen alternate MRP, trimmed, in getlistmrp. While the list is bound to
        /// APOS_TempRate rows, Text is the MRP shown for the selected row.
        /// </summary>
        private void listMRP_SelectedIndexChanged(object sender, EventArgs e)
        {
            getlistmrp = listMRP.Text.Trim();
        }
        /// <summary>
        /// Resolves defloc first, on every click and whether or not the combo box is ticked. It
        /// takes the location assigned to the selected POS for this firm, or assignloc when that
        /// POS has none. Only then, with chkCItem ticked and a combo type chosen, does it open
        /// ComboItem. ComboItem receives the type, code, description, rate, POS box and that
        /// location.
        /// </summary>
        private void btnCItem_Click(object sender, EventArgs e)
        {
            string qryloc = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
            da = new SqlDataAdapter(qryloc, con);
            da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
            da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
            ds = new DataSet();
            da.Fill(ds, "APOS_LocationAssign");
            // If a POS has several assigned locations, only the first row returned is used.
            if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
            {
                defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
            }
            else
            {
                defloc = assignloc;
            }

            if (chkCItem.Checked == true)
            {               
                // An empty type stops here with a prompt, so ComboItem never opens without a type.
                if (string.IsNullOrEmpty(cmbType.Text.Trim()))
                {
                    MessageBox.Show("Please select Combo type");
                    return;
                }
                else
                {                                                
                        str = cmbType.Text.Trim();
                        ComboItem print = new ComboItem();
                        delPassData DK = new delPassData(print.CTData);
                        DK(str, txtICode, txtDescription, txtRate, cmbPOS, defloc, firm);
                        print.Show();
                        print.Focus();                                            
                }
            }
        }
        /// <summary>
        /// Clearing cmbType on untick means a later tick starts with no type, and btnCItem_Click
        /// then asks for one.
        /// </summary>
        private void chkCItem_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCItem.Checked == true)
            {                
                label21.Visible = true;
                cmbType.Visible = true;
            }
            else
            {
                cmbType.Text = "";              
                label21.Visible = false;
                cmbType.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// Opens the ListofUser helper with the "Item Code Help" label, cmbIGroup and firm passed
        /// through TXTData before Show.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            str = "Item Code Help";
            ListofUser use = new ListofUser(this);
            delPassData3 od = new delPassData3(use.TXTData);
            od(str, cmbIGroup,firm);          
            use.Owner = this;
            use.Show();
        }

        private void cmbIGroup_TextChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Keyed on txtICode's text as it stands and on assignloc, not on the code resolved by the
        /// search or on defloc.
        /// </summary>
        private void MRPBIND()
        {
            try
            {
                // Lists alternate MRPs for the item at this outlet. When no row comes back, the
                // list is cleared.
                string qry = "select MRP from APOS_TempRate where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
                da = new SqlDataAdapter(qry, con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@Location", assignloc);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsmrp = new DataSet();
                // Fill opens con itself when it is closed and closes it afterwards; the finally
                // block closes it regardless, including after an error.
                da.Fill(dsmrp, "APOS_TempRate");
                if (dsmrp.Tables["APOS_TempRate"].Rows.Count > 0)
                {
                    listMRP.DataSource = dsmrp.Tables["APOS_TempRate"];
                    listMRP.DisplayMember = "MRP";
                }
                else
                {
                    // Clearing DataSource empties the list, so a previous item's MRPs do not
                    // linger.
                    listMRP.DataSource = null;
                }
            }
            catch (SqlException ex)
            {
                // Errors show in a message box and leave the list as it was.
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
        private void txtICode_TextChanged(object sender, EventArgs e)
        {
            try
            {                
                if (!string.IsNullOrEmpty(txtICode.Text.Trim()))
                {
                    cmd = new SqlCommand("ITEMCODEMASTERSEARCH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    // The same text goes in as item code, barcode, short code and description, so
                    // the procedure can match on any of them and hand back the stored code in
                    // @ICODE.
                    cmd.Parameters.AddWithValue("@BarCode", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Short_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtICode.Text.Trim());                   
                    cmd.Parameters.AddWithValue("@Active", "Y");
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // The declared sizes cap the returned code at 20 characters and the message at
                    // 35.
                    cmd.Parameters.Add("@ICODE", SqlDbType.VarChar, 20);
                    cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                    cmd.Parameters["@ICODE"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();                                        
                    con.Close();

                    // A DBNull output becomes "" through ToString and so counts as a hit. Any text
                    // in @TEXTRETURN means no match.
                    if (string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                    {
                        geticode = cmd.Parameters["@ICODE"].Value.ToString();

                        // Wipes the rate, tax and active columns on every outlet row first, so
                        // outlets that do not carry the item end up blank and unticked.
                        for (int lvttc = 0; lvttc < dgvPOSACTIVE.Rows.Count; lvttc++)
                        {
                            dgvPOSACTIVE[1, lvttc].Value = "";
                            dgvPOSACTIVE[2, lvttc].Value = "";
                            dgvPOSACTIVE[3, lvttc].Value = false;
                        }

                        cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "PMSELECT");
                        da.SelectCommand.Parameters.AddWithValue("@Item_Code", geticode);
                        da.SelectCommand.Parameters.AddWithValue("@Location", defloc);                       
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);

                        dsPURMASTER = new DataSet();
                        da.Fill(dsPURMASTER);
                        // Purchase-side fields. With no row, the else branch below puts back the
                        // defaults.
                        if (dsPURMASTER.Tables[0].Rows.Count > 0)
                        {
                            prdctprntnm = dsPURMASTER.Tables[0].Rows[0]["Item_PrintName"].ToString();
                            prdctprntdesc = dsPURMASTER.Tables[0].Rows[0]["Item_PrintDescription"].ToString();
                            // An empty discount type falls back to "P - Percentage", and an empty
                            // item type falls back to "I".
                            if (string.IsNullOrEmpty(dsPURMASTER.Tables[0].Rows[0]["Disc_Type"].ToString()))
                            {
                                cmbDiscount.Text = "P - Percentage";
                            }
                            else
                            {
                                cmbDiscount.Text = dsPURMASTER.Tables[0].Rows[0]["Disc_Type"].ToString();
                            }
                            if (string.IsNullOrEmpty(dsPURMASTER.Tables[0].Rows[0]["IType"].ToString()))
                            {
                                cmbITYPE.Text = "I";
                            }
                            else
                            {
                                cmbITYPE.Text = dsPURMASTER.Tables[0].Rows[0]["IType"].ToString();
                            }
                            txtCESS.Text = dsPURMASTER.Tables[0].Rows[0]["CessPer"].ToString();
                            if (dsPURMASTER.Tables[0].Rows[0]["PRDIMAGE"] != DBNull.Value)
                            {
                                // The MemoryStream is left open, because GDI+ reads from the
                                // stream for as long as the Image lives.
                                photo_aray = (byte[])dsPURMASTER.Tables[0].Rows[0]["PRDIMAGE"];
                                MemoryStream ms = new MemoryStream(photo_aray);
                                PRODUCTPIC.Image = Image.FromStream((System.IO.Stream)ms);

                            }
                            else
                            {
                                // With no stored picture, a fixed placeholder image file is
                                // loaded. If that file is missing, FromFile throws and the general
                                // catch ends the lookup.
                                PRODUCTPIC.Image = Image.FromFile(@"C:\JALNOREX\no-product-image.jpeg");
                            }

                            txtMANUFACT.Text = dsPURMASTER.Tables[0].Rows[0]["Manufacturer"].ToString();
                            txtSUPPCODE.Text = dsPURMASTER.Tables[0].Rows[0]["Supplier_Code"].ToString();

                            // These flags are compared with "True", the text a SQL bit value gives
                            // through ToString. Anything else, including DBNull, unticks the box.
                            if (dsPURMASTER.Tables[0].Rows[0]["TrackInv"].ToString().Equals("True"))
                            {
                                chkTRACKINVENTORY.Checked = true;
                            }
                            else
                            {
                                chkTRACKINVENTORY.Checked = false;
                            }
                            if (dsPURMASTER.Tables[0].Rows[0]["IRemark"].ToString().Equals("True"))
                            {
                                chkIRemark.Checked = true;
                            }
                            else
                            {
                                chkIRemark.Checked = false;
                            }
                            if (dsPURMASTER.Tables[0].Rows[0]["SelfDepreciation"].ToString().Equals("True"))
                            {
                                chkSelfDepreciation.Checked = true;
                            }
                            else
                            {
                                chkSelfDepreciation.Checked = false;
                            }

                        }
                        else
                        {
                            cmbDiscount.Text = "P - Percentage";
                            cmbITYPE.Text = "I";
                            txtCESS.Text = "";
                            prdctprntnm = "";
                            prdctprntdesc = "";                            
                            PRODUCTPIC.Image = Image.FromFile(@"C:\JALNOREX\no-product-image.jpeg");
                            txtMANUFACT.Text = "";
                            txtSUPPCODE.Text = "";
                            chkTRACKINVENTORY.Checked = false;
                            chkSelfDepreciation.Checked = false;
                            chkIRemark.Checked = false;
                        }

                        // MRPBIND closes con in its finally block; the later steps open it again
                        // where they need it.
                        MRPBIND();

                        // Runs after the purchase block, because it reads the supplier code that
                        // block just put in txtSUPPCODE. An unknown or empty code blanks the name.
                        var supcode = "select Supplier_Name from APOS_Supplier_Master where Supplier_Code=@Supplier_Code";
                        da = new SqlDataAdapter(supcode, con);
                        da.SelectCommand.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            txtSUPPNAME.Text = ds.Tables[0].Rows[0]["Supplier_Name"].ToString();
                        }
                        else
                        {
                            txtSUPPNAME.Text = "";
                        }

                        // st carries the tax text for the grid: the row's Tax, or "NT" when that
                        // is empty.
                        string st = null;

                        // For each outlet in the grid, first an existence check in
                        // APOS_Item_Master for this code, POS and firm, then the full
                        // ITEMPOSSELECT load. Each outlet that has the item overwrites the form
                        // fields, so the form ends up showing the last such outlet in grid order.
                        // Each outlet's grid row still gets its own rate, tax and active flag.
                        for (int lvi = 0; lvi < dgvPOSACTIVE.Rows.Count; lvi++)
                        {
                            con.Open();
                            var qrypos = "select POS_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm ";
                            cmd = new SqlCommand(qrypos, con);
                            cmd.Parameters.AddWithValue("@Item_Code",geticode );
                            cmd.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[lvi].Cells[0].FormattedValue.ToString());
                            cmd.Parameters.AddWithValue("@Firm", firm);
                            posreader = null;
                            posreader = cmd.ExecuteReader();
                            // HasRows is read before con.Close, because the reader depends on the
                            // open connection.
                            bool posfound = posreader != null && posreader.HasRows;
                            con.Close();
                            if (posfound)
                            {                                                                                                         
                                poscode = dgvPOSACTIVE.Rows[lvi].Cells[0].Value.ToString();                              
                                cmd = new SqlCommand("ITEMRECORD", con);
                                cmd.CommandType = CommandType.StoredProcedure;
                                da = new SqlDataAdapter(cmd);
                                da.SelectCommand.Parameters.AddWithValue("@Action", "ITEMPOSSELECT");
                                da.SelectCommand.Parameters.AddWithValue("@Item_Code", geticode);
                                da.SelectCommand.Parameters.AddWithValue("@POS_Code", dgvPOSACTIVE.Rows[lvi].Cells[0].Value.ToString());
                                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                              
                                dsITEMMASTER = new DataSet();
                                da.Fill(dsITEMMASTER, "APOS_Item_Master");
                                if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows.Count > 0)
                                {
                                    // Writing txtICode.Text raises this same handler again when
                                    // the stored code differs from the typed text, for example a
                                    // barcode resolving to its item code. That nested run
                                    // completes a lookup by code before this one carries on.
                                    txtICode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Code"].ToString();
                                    txtAName.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Alias_Name"].ToString();
                                    cmbUOM.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["UOM"].ToString();
                                    cmbBrand.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Brand"].ToString();                                   
                                    cmbIGroup.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Group"].ToString();
                                    cmbICategory.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Item_Category"].ToString();
                                    txtMRP.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["MRP"].ToString();                                    
                                    txtDescription.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Description"].ToString();                                    
                                    txtEANCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["EANCode"].ToString();                                    
                                    txtBARCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["BarCode"].ToString();
                                    txtOpnBal.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Opening_Balance"].ToString();
                                    txtRQty.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["ReOrder_Qty"].ToString();
                                    txtRLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["ReOrder_Level"].ToString();
                                    txtMinLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Minimum_Level"].ToString();
                                    txtMaxLevel.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Maximum_Level"].ToString();
                                    // Convert.ToDateTime throws on DBNull, so a missing date ends
                                    // the lookup in the general catch.
                                    dateEffect.Value = Convert.ToDateTime(dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Effect_From"]);
                                    dateExpiry.Value = Convert.ToDateTime(dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Expiry_Date"]);
                                    txtSCode.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Short_Code"].ToString();                                    
                                    // cmbPOS shows the outlet of the row just loaded.
                                    cmbPOS.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["POS_Code"].ToString();
                                    rate = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                                    txtRate.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Rate"].ToString();
                                    tax = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();
                                    cmbSTCODE.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Tax"].ToString();                                   
                                    cmbPurcTax.Text= dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Purchase_Tax"].ToString();
                                    txtPCost.Text= dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Purchase_Cost"].ToString();
                                    orate = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Open_Rate"].ToString();
                                    qsitem = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Qty_SubItem"].ToString();
                                    // Reset before the test, so only a stored "Y" ticks the box.
                                    chkPOSBalance.Checked = false;
                                    if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["POS_Balance"].ToString().Equals("Y"))
                                    {
                                        chkPOSBalance.Checked = true;
                                    }
                                    cmbColor.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Color"].ToString();                                    
                                    cmbSize.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Size"].ToString();                                    
                                    txtHSN.Text = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["HSN"].ToString();                                    
                                    chkexp = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Expire"].ToString();
                                    if (string.IsNullOrEmpty(tax))
                                    {
                                        st = "NT";
                                    }
                                    else
                                    {
                                        st = tax;
                                    }
                                    if (orate == "Y")
                                    {
                                        chkORate.Checked = true;
                                    }
                                    else
                                    {
                                        chkORate.Checked = false;
                                    }
                                    if (chkexp == "Y")
                                    {
                                        chkExpire.Checked = true;
                                    }
                                    else
                                    {
                                        chkExpire.Checked = false;
                                    }
                                    if (qsitem == "Y")
                                    {
                                        chkQSItem.Checked = true;
                                    }
                                    else
                                    {
                                        chkQSItem.Checked = false;
                                    }
                                    // gcolor and gsize are copied into gcolor1 and gsize1 with
                                    // null turned into "". They are not read from this row.
                                    if (string.IsNullOrEmpty(gcolor))
                                    {
                                        gcolor1 = "";
                                    }
                                    else
                                    {
                                        gcolor1 = gcolor;
                                    }
                                    if (string.IsNullOrEmpty(gsize))
                                    {
                                        gsize1 = "";
                                    }
                                    else
                                    {
                                        gsize1 = gsize;
                                    }
                                    active = dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Active"].ToString();
                                    if (active == "Y")
                                    {
                                        chkActive.Checked = true;
                                    }
                                    else
                                    {
                                        chkActive.Checked = false;
                                    }
                                    if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Combo_Item"].ToString().Equals("Y"))
                                    {
                                        chkCItem.Checked = true;
                                    }
                                    else
                                    {
                                        chkCItem.Checked = false;
                                    }
                                    // Anything other than "F", including an empty value, shows as
                                    // an open combo.
                                    if (dsITEMMASTER.Tables["APOS_Item_Master"].Rows[0]["Combo_Type"].ToString().Equals("F"))
                                    {
                                        cmbType.Text = "F - Fixed Combo Item";
                                    }
                                    else
                                    {
                                        cmbType.Text = "O - Open Combo Item";
                                    }
                                    // Finds the grid row whose outlet code equals poscode; if
                                    // several match, the last one wins. Since poscode came from
                                    // row lvi, at least that row matches and i is set.
                                    int i = -1;
                                    foreach (DataGridViewRow row in dgvPOSACTIVE.Rows)
                                    {
                                        if (row.Cells[0].Value.ToString().Equals(poscode))
                                        {
                                             i = row.Index;
                                            cposcode = dgvPOSACTIVE[0, i].Value.ToString();
                                        }
                                    }
                                    if (poscode == cposcode)
                                    {
                                        // Column 1 takes the rate, column 2 the tax or "NT", and
                                        // column 3 the active tick.
                                        dgvPOSACTIVE[1, i].Value = rate.ToString();
                                        dgvPOSACTIVE[2, i].Value = st.ToString();
                                        if (active == "Y")
                                        {
                                            dgvPOSACTIVE[3, i].Value = true;
                                        }
                                        else
                                        {
                                            dgvPOSACTIVE[3, i].Value = false;
                                        }
                                    }

                                }

                                                                
                            }


                        }

                        // Uses txtICode's text, which by now holds the stored code if any outlet
                        // row loaded. With no discount row, both discount fields are blanked.
                        cmd = new SqlCommand("DISCOUNTRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        da = new SqlDataAdapter(cmd);
                        da.SelectCommand.Parameters.AddWithValue("@Action", "DISCOUNTSELECT");
                        da.SelectCommand.Parameters.AddWithValue("@Code", txtICode.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                        ds = new DataSet();
                        da.Fill(ds);
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            cmbDisc.Text= ds.Tables[0].Rows[0]["Discount_Code"].ToString();
                            txtDisc.Text= ds.Tables[0].Rows[0]["Discount"].ToString();
                        }
                        else
                        {
                            cmbDisc.Text = ""; txtDisc.Text = "";                            
                        }
                    }
                    else
                    {
                        // Search miss: resets the form to new-item defaults, with active and
                        // inventory tracking ticked and discount type "P - Percentage". The MRP
                        // list is emptied and the grid columns blanked with the rate column
                        // visible. chkCItem keeps its state in this branch.
                        txtSCode.Text = "";
                        txtDescription.Text = "";
                        txtAName.Text = "";
                        cmbIGroup.Text = "";
                        cmbICategory.Text = "";
                        txtBARCode.Text = "";                      
                        cmbUOM.Text = "";
                        cmbBrand.Text = "";
                        txtPCost.Text = "";
                        txtLPCost.Text = "";
                        txtMRP.Text = "";
                        txtMRD.Text = "";
                        cmbPurcTax.Text = "";                        
                        txtRQty.Text = "";                       
                        txtRate.Text = "";
                        chkActive.Checked = true;                       
                        txtHSN.Text = "";
                        txtMANUFACT.Text = "";
                        txtRLevel.Text = "";
                        txtMinLevel.Text = "";
                        txtMaxLevel.Text = "";
                        cmbSize.Text = "";                        
                        cmbColor.Text = "";
                        PRODUCTPIC.Image = Image.FromFile(@"C:\JALNOREX\no-product-image.jpeg");
                        chkORate.Checked = false;
                        chkQSItem.Checked = false;
                        chkTRACKINVENTORY.Checked = true;
                        chkSelfDepreciation.Checked = false;
                        chkIRemark.Checked = false;
                        cmbDisc.Text = "";
                        txtDisc.Text = "";                        
                        txtThirdRate.Text = "";
                        txtSecondRate.Text = "";
                        txtCESS.Text = "";
                        txtSUPPCODE.Text = "";
                        txtSUPPNAME.Text = "";
                        prdctprntnm = "";
                        prdctprntdesc = "";
                        chkPNTNAME.Checked = false;
                        cmbDiscount.Text = "P - Percentage";
                        listMRP.DataSource = null;

                        for (int lvai = 0; lvai < dgvPOSACTIVE.Rows.Count; lvai++)
                        {
                            
                                dgvPOSACTIVE[1, lvai].Value = "";
                                dgvPOSACTIVE[2, lvai].Value = "";
                            dgvPOSACTIVE[3, lvai].Value = false; 
                            
                        }                     
                        dgvPOSACTIVE.Columns[1].Visible = true;
                        
                    }
                }
                else {
                    // Blank code: the same reset as a search miss, except that the combo box is
                    // also unticked. No database call is made.
                    txtSCode.Text = "";
                    txtDescription.Text = "";
                    txtAName.Text = "";
                    cmbIGroup.Text = "";
                    cmbICategory.Text = "";
                    txtBARCode.Text = "";
                    cmbUOM.Text = "";
                    cmbBrand.Text = "";
                    txtPCost.Text = "";
                    txtLPCost.Text = "";
                    txtMRP.Text = "";
                    txtMRD.Text = "";
                    cmbPurcTax.Text = "";
                    txtRQty.Text = "";                  
                    
                    txtRate.Text = "";
                    chkActive.Checked = true;
                    chkCItem.Checked = false;
                    
                    txtHSN.Text = "";
                    txtMANUFACT.Text = "";
                    txtRLevel.Text = "";
                    txtMinLevel.Text = "";
                    txtMaxLevel.Text = "";
                    cmbSize.Text = "";
                    cmbColor.Text = "";
                    PRODUCTPIC.Image = Image.FromFile(@"C:\JALNOREX\no-product-image.jpeg");
                    chkORate.Checked = false;
                    chkQSItem.Checked = false;
                    chkTRACKINVENTORY.Checked = true;
                    chkSelfDepreciation.Checked = false;
                    chkIRemark.Checked = false;
                    cmbDisc.Text = "";
                    txtDisc.Text = "";
                    txtThirdRate.Text = "";
                    txtSecondRate.Text = "";
                    txtCESS.Text = "";
                    txtSUPPCODE.Text = "";
                    txtSUPPNAME.Text = "";
                    prdctprntnm = "";
                    prdctprntdesc = "";
                    chkPNTNAME.Checked = false;
                    cmbDiscount.Text = "P - Percentage";
                    listMRP.DataSource = null;

                    for (int lvaii = 0; lvaii < dgvPOSACTIVE.Rows.Count; lvaii++)
                    {

                        dgvPOSACTIVE[1, lvaii].Value = "";
                        dgvPOSACTIVE[2, lvaii].Value = "";
                        dgvPOSACTIVE[3, lvaii].Value = false;

                    }
                    dgvPOSACTIVE.Columns[1].Visible = true;
                }
            }
            catch (SqlException ex)
            {
                // SQL errors and other errors get separate captions. Both stop the remaining steps
                // and leave any fields already filled as they are.
                MessageBox.Show(ex.Message, "Error 1564", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 1568", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes con on every path, including when ExecuteNonQuery failed after Open.
                con.Close();
            }

        }
        private void cmbPurcTax_TextChanged(object sender, EventArgs e)
        {

        }
       
        /// <summary>
        /// Takes the first cell the SelectedCells collection yields and copies seven named columns
        /// of its row into cell1 to cell7. With nothing selected, those fields keep their old
        /// values.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = null;

            foreach (DataGridViewCell cell_Loopvariable in dataGridView1.SelectedCells)
            {
                cell = cell_Loopvariable;
                break;
            }

            if (cell != null)
            {
                DataGridViewRow row = cell.OwningRow;
                cell1 = row.Cells["Item_Code"].Value.ToString();
                cell2 = row.Cells["Description"].Value.ToString();
                cell3 = row.Cells["Item_Group"].Value.ToString();
                cell4 = row.Cells["Purchase_Tax"].Value.ToString();
                cell5 = row.Cells["Item_Category"].Value.ToString();
                cell6 = row.Cells["Purchase_Cost"].Value.ToString();
                cell7 = row.Cells["MRP"].Value.ToString();
            }
        }
        /// <summary>
        /// Clicking a row header moves the code kept by the selection handler into txtICode, which
        /// starts the full lookup. If the box already holds that code, TextChanged does not fire
        /// and nothing reloads.
        /// </summary>
        private void dataGridView1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            txtICode.Text = cell1;
        }
        private void txtICode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key typed in the box hides the tooltip shown on it.
            tooltip.Hide(txtICode);
        }
        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(txtDescription);
        }
        private void cmbIGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbIGroup);
            // Replaces the typed character with its uppercase form, so 'a' enters as 'A'; digits
            // and control keys come through unchanged.
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }
        private void cmbUOM_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbUOM);
        }
        private void cmbICategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            tooltip.Hide(cmbICategory);
            e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
        }
        private void cmbBrand_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void cmbPurcTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every typed character, Backspace included, so the tax can only be picked
            // from the list or set in code.
            e.Handled = true;
        }

        private void cmbIGroup_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the box also hides its tooltip.
            tooltip.Hide(cmbIGroup);
        }

        private void cmbICategory_MouseClick(object sender, MouseEventArgs e)
        {
            tooltip.Hide(cmbICategory);
        }
    }
}
