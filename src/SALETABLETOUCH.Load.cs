/*
 * Prepares the touch sale screen when the form loads. Form1_Load pulls the session and the day,
 * month and year out of ptext, reads layout and behaviour switches from an INI file, then runs a
 * chain of SQL queries and stored procedures that fill bank, POS, location, attribute, round-off,
 * firm, print, permission and licence fields on the form. These fields are shared state that later
 * steps in the same method rely on: getposcode must be set before the location, item and discount
 * lookups, and the TFP3 font and size must be read before ADDCOMBO builds its buttons. Load ends
 * by calling DISCCHECK, then BINDTBLDATA when KOT series is off, then ADDCOMBO and ADDCAT. Every
 * query uses the shared con, and each method closes it in its finally block so an exception does
 * not leave it open.
 */
using POS.Class;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZXing;

namespace POS

{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Setup runs top to bottom inside one try, so an exception stops it where it is thrown and
        /// every field assigned after that point keeps its earlier value. SQL errors show ERROR
        /// 3601 and all other errors show ERROR 3605.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {


                // The combo button panel starts hidden and is shown again only when COMBOACT is Y
                // further down.
                flowLayoutPanel3.Visible = false;
                // The machine name is passed as @Machine_Name to every ATTRIBUTESRECORD call, so
                // each attribute lookup is keyed by this terminal as well as by the firm.
                mname = Environment.MachineName;

                string inputString = ptext;
                string subStringToSearch = inputString;
                // session takes the first digits-dash-digits run in ptext. For ptext containing
                // "12-34" it becomes "12-34"; with no such run, Match.Value is an empty string.
                Regex regex = new Regex(@"(\d+)[-](\d+)");
                Match match = regex.Match(subStringToSearch);
                session = (match.Value);

                // date takes the first run of three digit groups joined by slashes, for example
                // "11/22/33". The steps below split that text into day, month and year.
                Regex regexp4 = new Regex(@"(\d+)[/](\d+)[/](\d+)");
                Match match2 = regexp4.Match(inputString);

                date = match2.Value;

                // type and ratetext are fixed for this screen rather than read from settings.
                type = "B-Bill";
                ratetext = "POS Billing";



                // day is the first digit run in date, which is "11" in the example.
                Regex regexp5 = new Regex(@"(\d+)");

                Match match3 = regexp5.Match(date);
                day = match3.Value;



                // Matching a slash followed by digits gives "/22". The next regex strips the
                // slash, so month ends up as "22".
                Regex regexp6 = new Regex(@"[/](\d+)");

                Match match4 = regexp6.Match(date);

                mon = match4.Value;

                Regex regexp8 = new Regex(@"(\d+)");

                Match match6 = regexp8.Match(mon);

                month = match6.Value;
                //Year
                Regex regexp9 = new Regex(@"[/](\d+)[/](\d+)");

                // The year is peeled off in stages: "/22/33" from date, then "22/33", then "/33",
                // and finally "33" at the last match.
                string monyear1 = regexp9.Match(date).Value;
                Regex regexp11 = new Regex(@"(\d+)[/](\d+)");
                string xyear2 = regexp11.Match(monyear1).Value;



                Regex regexp12 = new Regex(@"[/](\d+)");

                string xyear3 = regexp12.Match(xyear2).Value;



                Regex regexp13 = new Regex(@"(\d+)");

                Match match13 = regexp13.Match(xyear3);

                year = match13.Value;
                //AJB INI
                var ini = new IniFile("C:\\JALNOREX\\AJB.ini");

                // The string flags read here are later compared with exact, case-sensitive values
                // such as "Y" and "N". Only those exact values switch the matching behaviour.
                smsamt = ini.IniReadValue("AJB", "SMSAMT");
                smsbs = ini.IniReadValue("AJB", "SMSB");
                sfttbl = ini.IniReadValue("AJB", "SFTTBL");
                mrgtbl = ini.IniReadValue("AJB", "MRGTBL");
                tfp1fnt = ini.IniReadValue("AJB", "TFP1FNT");
                tfp2fnt = ini.IniReadValue("AJB", "TFP2FNT");
                tfp3fnt = ini.IniReadValue("AJB", "TFP3FNT");
                tfp1bclr = ini.IniReadValue("AJB", "TFP1BCLR");
                tfp1fclr = ini.IniReadValue("AJB", "TFP1FCLR");
                tfp2fclr = ini.IniReadValue("AJB", "TFP2FCLR");
                tfp3fclr = ini.IniReadValue("AJB", "TFP3FCLR");
                // These keys go through float.Parse, which uses the current culture's decimal
                // separator, and Convert.ToInt32. A missing or non-numeric value throws, which
                // aborts the rest of Load and shows ERROR 3605.
                tfp1size = float.Parse(ini.IniReadValue("AJB", "TFP1SIZE"));
                tfp2size = float.Parse(ini.IniReadValue("AJB", "TFP2SIZE"));
                tfp3size = float.Parse(ini.IniReadValue("AJB", "TFP3SIZE"));
                // The three width and height pairs size the tiles of the three panels. ADDCOMBO
                // uses b2w and b2h for the combo buttons.
                b1w = Convert.ToInt32(ini.IniReadValue("AJB", "TFP1BW"));
                b1h = Convert.ToInt32(ini.IniReadValue("AJB", "TFP1BH"));
                bw = Convert.ToInt32(ini.IniReadValue("AJB", "TFP2BW"));
                bh = Convert.ToInt32(ini.IniReadValue("AJB", "TFP2BH"));
                b2w = Convert.ToInt32(ini.IniReadValue("AJB", "TFP3BW"));
                b2h = Convert.ToInt32(ini.IniReadValue("AJB", "TFP3BH"));
                tfp1imgshow = ini.IniReadValue("AJB", "TFP1IMGSHOW");
                tfp2imgshow = ini.IniReadValue("AJB", "TFP2IMGSHOW");
                path = ini.IniReadValue("AJB", "PATH");
                showdefqr = ini.IniReadValue("AJB", "SHOWDEFQR");
                wasalednbill = ini.IniReadValue("AJB", "WASALEDNBILL");
                wacoupon = ini.IniReadValue("AJB", "WACOUPON");
                picopies = Convert.ToInt32(ini.IniReadValue("AJB", "PICOPIES"));
                dir = ini.IniReadValue("AJB", "DIRS");
                dird = ini.IniReadValue("AJB", "DIRD");
                mnsl = ini.IniReadValue("AJB", "MNSL");
                comboact = ini.IniReadValue("AJB", "COMBOACT");
                shwgrp = ini.IniReadValue("AJB", "SHWGRPSTT");
                smsbamt = ini.IniReadValue("AJB", "SMSADMAMT");
                calcou = ini.IniReadValue("AJB", "CALCOU");
                coupnval = ini.IniReadValue("AJB", "COPNVAL");
                appcpncc = ini.IniReadValue("AJB", "APPCPNCC");
                couponpath = ini.IniReadValue("AJB", "COUPONPATH");
                pntg = ini.IniReadValue("AJB", "PNTG");
                ftmpnt = ini.IniReadValue("AJB", "FTMPNT");
                scatbill = ini.IniReadValue("AJB", "SCATBILL");
                pntsms = ini.IniReadValue("AJB", "PNTSMS");
                pntfkot = ini.IniReadValue("AJB", "PNTFKOT");
                // STTDCW and STTDPW become the widths of columns 1 and 2 of dgvITEM a few lines
                // below.
                sttdcw = Convert.ToInt32(ini.IniReadValue("AJB", "STTDCW"));
                sttdpw = Convert.ToInt32(ini.IniReadValue("AJB", "STTDPW"));
                piformat = ini.IniReadValue("AJB", "PIFORMAT");
                gbprint = ini.IniReadValue("AJB", "BPRINTASK");
                gpiprint = ini.IniReadValue("AJB", "PIPRINTASK");
                productkeyup = ini.IniReadValue("AJB", "STTPRODUCTKEYUP");
                hce = ini.IniReadValue("AJB", "HCE");
                hcc = ini.IniReadValue("AJB", "STTHC");
                dgvITEM.Columns[1].Width = sttdcw;
                dgvITEM.Columns[2].Width = sttdpw;
                // STTHC is a comma-separated list of column indexes. With HCE set to Y, "3,5"
                // hides columns 3 and 5. A blank entry or an index outside the grid throws and
                // ends Load with an error message.
                hcig = hcc.Split(',');
                if (hce == "Y")
                {
                    for (int k = 0; k < hcig.Length; k++)
                    {
                        dgvITEM.Columns[Convert.ToInt32(hcig[k])].Visible = false;
                    }

                }

                // When combos are on, flowLayoutPanel3 is shown and flowLayoutPanel2 is resized to
                // 627 by 258. This must happen before dgvProductList is sized from
                // flowLayoutPanel2 near the end of Load, or the list would use the old size.
                if (comboact == "Y")
                {
                    flowLayoutPanel3.Visible = true;
                    flowLayoutPanel2.Size = new Size(627, 258);
                }

                // The shift-table and merge-table buttons follow SFTTBL and MRGTBL. Any value
                // other than Y disables them.
                if (sfttbl == "Y")
                {
                    btnSHIFTTABLE.Enabled = true;
                }
                else
                {
                    btnSHIFTTABLE.Enabled = false;
                }

                // The group button is hidden only for an exact N. Any other value leaves it as set
                // in the designer.
                if (shwgrp == "N")
                {
                    btnSHOWGRP.Visible = false;
                }

                if (mrgtbl == "Y")
                {
                    btnMERGETABLE.Enabled = true;
                }
                else
                {
                    btnMERGETABLE.Enabled = false;
                }

                // Only the bank marked DefBank = 1 is read, and only its first row is used. When
                // no default bank exists, the bank and QR fields keep their earlier values.
                String getbank = "select Bank_Name,AccountName,AccountNo,UPI,IFSCCode,DefQR from AUTO_Bank where DefBank=@DefBank";
                da = new SqlDataAdapter(getbank, con);
                da.SelectCommand.Parameters.AddWithValue("@DefBank", 1);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Bank");
                if (ds.Tables["AUTO_Bank"].Rows.Count > 0)
                {
                    dbanknm = ds.Tables["AUTO_Bank"].Rows[0]["Bank_Name"].ToString();
                    accountname = ds.Tables["AUTO_Bank"].Rows[0]["AccountName"].ToString();
                    accountno = ds.Tables["AUTO_Bank"].Rows[0]["AccountNo"].ToString();
                    accountupi = ds.Tables["AUTO_Bank"].Rows[0]["UPI"].ToString();
                    ifsccode = ds.Tables["AUTO_Bank"].Rows[0]["IFSCCode"].ToString();
                    defqr = ds.Tables["AUTO_Bank"].Rows[0]["DefQR"].ToString();
                }
                // Binds every POS code of the firm to cmbPOS and selects the first one, so
                // getposcode becomes that first code. When there are no rows, cmbPOS keeps
                // whatever text it already had.
                string getdefpos = "select POS_Code from APOS_SaleInfo where Firm=@Firm";
                da = new SqlDataAdapter(getdefpos, con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    cmbPOS.DataSource = ds.Tables["APOS_SaleInfo"];
                    cmbPOS.DisplayMember = "POS_Code";
                    cmbPOS.SelectedIndex = 0;
                }


                // The location, SBS, item autocomplete, print defaults and DISCCHECK lookups that
                // follow all depend on getposcode, so it has to be read here, before any of them.
                getposcode = cmbPOS.Text.Trim();

                // Falls back to assignloc when the POS has no location assigned for this firm.
                String getloc = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(getloc, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_LocationAssign");
                if (ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
                {
                    defloc = ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
                }
                else
                {
                    defloc = assignloc;
                }

                // sbs keeps its previous value when the POS has no SaleInfo row.
                String getsbs = "select SBS from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(getsbs, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {

                    sbs = ds.Tables["APOS_SaleInfo"].Rows[0]["SBS"].ToString();


                }

                // Each ATTRIBUTESRECORD call looks up one named attribute for this machine and
                // firm and keeps its Active column as a string. A missing row is treated as
                // "False". The same pattern repeats for each attribute below.
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Save Item on Add");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    sioa = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    sioa = "False";
                }
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Overall Discount");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    cod = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    cod = "False";
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "KOT Series");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    kotseries = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();

                }
                else
                {
                    kotseries = "False";
                }

                // With KOT series on, the KOT item button is enabled and tender is disabled. With
                // "False", BINDTBLDATA runs at the end of Load instead. Any other Active value
                // triggers neither branch.
                if (kotseries == "True")
                {
                    btnGKOTITEM.Enabled = true;
                    btnTENDER.Enabled = false;
                }

                // When PRODUCTKEYUP is N, txtDescription gets a suggest list of every distinct
                // description of active, non-combo items for the current POS and firm.
                if ((productkeyup.Equals("N")))
                {
                    AutoCompleteStringCollection stringCollection = new AutoCompleteStringCollection();
                    string getdesc = "select distinct Description from APOS_Item_Master where POS_Code=@POS_Code and Firm=@Firm and Active='Y' and Combo_Item<>'Y'";
                    da = new SqlDataAdapter(getdesc, con);
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dt = new DataTable();
                    da.Fill(dt);

                    for (int theIndex = 0; theIndex < dt.Rows.Count; theIndex++)
                    {
                        stringCollection.Add(dt.Rows[theIndex][0].ToString());
                    }
                    txtDescription.AutoCompleteMode = AutoCompleteMode.Suggest;
                    txtDescription.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    txtDescription.AutoCompleteCustomSource = stringCollection;
                }

                String getroundoff = "select RoundOffTax,RoundOffValue,Tax_Type,Value_Type from APOS_RoundOff";
                da = new SqlDataAdapter(getroundoff, con);
                ds = new DataSet();
                da.Fill(ds, "APOS_RoundOff");
                if (ds.Tables["APOS_RoundOff"].Rows.Count > 0)
                {

                    roundtax = Convert.ToDouble(ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffTax"].ToString());
                    roundvalue = Convert.ToDouble(ds.Tables["APOS_RoundOff"].Rows[0]["RoundOffValue"].ToString());
                    taxtype = ds.Tables["APOS_RoundOff"].Rows[0]["Tax_Type"].ToString();
                    valuetype = ds.Tables["APOS_RoundOff"].Rows[0]["Value_Type"].ToString();
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Same MRP");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    samemrp = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    samemrp = "False";
                }

                // Lists every employee whose designation is Waiter. Setting SelectedIndex to -1
                // leaves no waiter chosen until the user picks one.
                String getemployee = "select Employee_Id,Employee_Name from AUTO_Employee where Designation_Name='Waiter'";
                da = new SqlDataAdapter(getemployee, con);
                ds = new DataSet();
                da.Fill(ds, "AUTO_Employee");
                if (ds.Tables["AUTO_Employee"].Rows.Count > 0)
                {
                    cmbWaiter.DataSource = ds.Tables["AUTO_Employee"];
                    cmbWaiter.DisplayMember = "Employee_Name";
                    cmbWaiter.SelectedIndex = -1;
                }
                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Enable Tax Free Sale");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                // dsTAXENBL is a form field and is refilled by the KOT Remark lookup further down,
                // so after Load it holds that later result.
                dsTAXENBL = new DataSet();
                da.Fill(dsTAXENBL, "APOS_Attributes");
                if (dsTAXENBL.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    taxenbl = dsTAXENBL.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    taxenbl = "False";
                }


                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "Multiple Settlement Mode");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    mscheck = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    mscheck = "False";
                }


                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "OT Rate");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_Attributes");
                if (ds.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    otrate = ds.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    otrate = "False";
                }

                cmd = new SqlCommand("ATTRIBUTESRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.SelectCommand.Parameters.AddWithValue("@Attributes", "KOT Remark");
                da.SelectCommand.Parameters.AddWithValue("@Machine_Name", mname);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                dsTAXENBL = new DataSet();
                da.Fill(dsTAXENBL, "APOS_Attributes");
                if (dsTAXENBL.Tables["APOS_Attributes"].Rows.Count > 0)
                {
                    kotremark = dsTAXENBL.Tables["APOS_Attributes"].Rows[0]["Active"].ToString();
                }
                else
                {
                    kotremark = "False";
                }
                // Firm details are looked up in AUTO_Firm by company name. PCS_INFO here is only
                // the name given to the result table inside the DataSet.
                string getcompany = "select Company_Name,Address,Address1,TIN_No,Office_PhoneNo,City,State,Country ,PinCode,Email from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(getcompany, con);
                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    cmpname = ds.Tables["PCS_INFO"].Rows[0]["Company_Name"].ToString();
                    addr = ds.Tables["PCS_INFO"].Rows[0]["Address"].ToString();
                    addr1 = ds.Tables["PCS_INFO"].Rows[0]["Address1"].ToString();
                    TIN = ds.Tables["PCS_INFO"].Rows[0]["TIN_No"].ToString();
                    OPHNO = ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                    city = ds.Tables["PCS_INFO"].Rows[0]["City"].ToString();
                    state = ds.Tables["PCS_INFO"].Rows[0]["State"].ToString();
                    country = ds.Tables["PCS_INFO"].Rows[0]["Country"].ToString();
                    pincode = ds.Tables["PCS_INFO"].Rows[0]["PinCode"].ToString();
                    email = ds.Tables["PCS_INFO"].Rows[0]["Email"].ToString();

                }
                // Print defaults for the current POS. Copies, Order_Copies and Coupon_Copies go
                // through Convert.ToInt32, so a null in any of them throws and ends Load.
                string getdef = "select Bill_Type,Copies,Bill_Printing,PInvoice_Print,Order_Type,Order_Copies,Order_Printing,Coupon_Type,Coupon_Copies,Coupon_Print from APOS_SaleInfo where POS_Code=@POS_Code and Firm=@Firm";
                da = new SqlDataAdapter(getdef, con);
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "APOS_SaleInfo");
                if (ds.Tables["APOS_SaleInfo"].Rows.Count > 0)
                {
                    btype = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Type"].ToString();
                    copies = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Copies"].ToString());
                    bprint = ds.Tables["APOS_SaleInfo"].Rows[0]["Bill_Printing"].ToString();
                    piprint = ds.Tables["APOS_SaleInfo"].Rows[0]["PInvoice_Print"].ToString();
                    optype = ds.Tables["APOS_SaleInfo"].Rows[0]["Order_Type"].ToString();
                    ocopies = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Order_Copies"].ToString());
                    orderprint = ds.Tables["APOS_SaleInfo"].Rows[0]["Order_Printing"].ToString();
                    coupontype = ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Type"].ToString();
                    couponcop = Convert.ToInt32(ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Copies"].ToString());
                    couponprint = ds.Tables["APOS_SaleInfo"].Rows[0]["Coupon_Print"].ToString();

                }
                // sno is the Admin user's office phone appended to a fixed prefix. It is an empty
                // string when that phone is blank, and a fixed placeholder text when no Admin row
                // exists.
                string getsno = "select Office_PhoneNo from PCS_INFO where User_Level='Admin'";
                da = new SqlDataAdapter(getsno, con);
                ds = new DataSet();
                da.Fill(ds, "PCS_INFO");
                if (ds.Tables["PCS_INFO"].Rows.Count > 0)
                {
                    sno = string.IsNullOrEmpty(ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString()) ? "" : "Developed by Vendor-" + ds.Tables["PCS_INFO"].Rows[0]["Office_PhoneNo"].ToString();
                }
                else
                {
                    sno = "Developed by Vendor-0000000000";
                }

                string getcompanynm = "select CS_Name from AUTO_Firm where Company_Name=@Company_Name";
                da = new SqlDataAdapter(getcompanynm, con);

                da.SelectCommand.Parameters.AddWithValue("@Company_Name", firm);
                dsCMPINFO = new DataSet();
                da.Fill(dsCMPINFO, "AUTO_Firm");
                if (dsCMPINFO.Tables["AUTO_Firm"].Rows.Count > 0)
                {

                    comsname = dsCMPINFO.Tables["AUTO_Firm"].Rows[0]["CS_Name"].ToString();

                }
                // Admin and T users always get price and quantity override. Other users take the
                // Active values of their PO-Dine In and QO-Dine In permission rows, or N for both
                // when they have neither row.
                if (!userlevel.Equals("Admin") && !userlevel.Equals("T"))
                {
                    String getmenupermission = "select Menu_Name,Active from APOS_UserPermission where User_Id=@User_Id and Menu_Name IN ('PO-Dine In','QO-Dine In')";
                    da = new SqlDataAdapter(getmenupermission, con);
                    da.SelectCommand.Parameters.AddWithValue("@User_Id", userid);
                    dtMENU = new DataTable();
                    da.Fill(dtMENU);
                    if (dtMENU.Rows.Count > 0)
                    {
                        // If only one of the two permission rows exists, the other override keeps
                        // whatever value its field already held.
                        foreach (DataRow row in dtMENU.AsEnumerable())

                        {
                            if (row["Menu_Name"].ToString().Equals("PO-Dine In"))
                            {
                                priceoverride = row["Active"].ToString();
                            }
                            if (row["Menu_Name"].ToString().Equals("QO-Dine In"))
                            {
                                quantityoverride = row["Active"].ToString();
                            }
                        }
                    }
                    else
                    {
                        priceoverride = "N";
                        quantityoverride = "N";
                    }

                }
                else
                {
                    priceoverride = "Y";
                    quantityoverride = "Y";
                }
                // SP_DBCONFIGCHECK fills three output parameters for the session and firm, and
                // each is passed through EDLicense.Decrypt. ExecuteNonQuery needs the connection
                // opened and closed explicitly, unlike the adapter Fill calls above, which open
                // and close a closed connection themselves.
                cmd = new SqlCommand("SP_DBCONFIGCHECK", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Bill");
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@TN", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@PLANTYPE", SqlDbType.VarChar, 120);
                cmd.Parameters.Add("@DF", SqlDbType.VarChar, 120);
                cmd.Parameters["@TN"].Direction = ParameterDirection.Output;
                cmd.Parameters["@PLANTYPE"].Direction = ParameterDirection.Output;
                cmd.Parameters["@DF"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                tn = EDLicense.Decrypt(cmd.Parameters["@TN"].Value.ToString());
                plantype = EDLicense.Decrypt(cmd.Parameters["@PLANTYPE"].Value.ToString());
                df = EDLicense.Decrypt(cmd.Parameters["@DF"].Value.ToString());
                // Same explicit open, execute and close as above. The single output is read only
                // after ExecuteNonQuery has returned.
                cmd = new SqlCommand("CALLDEFAULTMSGTYPE", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@DefMsg", "1");
                cmd.Parameters.Add("@DEFMSGTYPE", SqlDbType.VarChar, 50);
                cmd.Parameters["@DEFMSGTYPE"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();
                defmsgtype = cmd.Parameters["@DEFMSGTYPE"].Value.ToString();
                // getbilltype is fixed to B-Bill, matching the type set at the start of Load.
                getbilltype = "B-Bill";
                // The product list spans flowLayoutPanel2 from txtDescription's left edge to the
                // panel's right edge and sits 31 pixels below the text box's top. For a 627-wide
                // panel and a text box at X 100, the list is 527 wide.
                dgvProductList.Size = new Size(flowLayoutPanel2.Width - txtDescription.Location.X, flowLayoutPanel2.Height);
                dgvProductList.Location = new Point(txtDescription.Location.X, txtDescription.Location.Y + 31);
                // DISCCHECK needs getposcode and firm, so it runs only after both are set.
                // ADDCOMBO relies on the TFP3 font, size and button dimensions read from the INI
                // file earlier.
                DISCCHECK();
                if (kotseries == "False")
                {
                    BINDTBLDATA();
                }
                ADDCOMBO();
                ADDCAT();
                // Focus starts in the description box, so typed input lands there first.
                this.ActiveControl = txtDescription;


            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3601", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3605", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes con when an exception is thrown between one of the explicit Open and
                // Close pairs above.
                con.Close();
            }
        }

        /// <summary>
        /// Finds a discount scheme that is active right now for the current POS and firm. The
        /// current date must fall between FrmDate and ToDate, the time of day between FrmTime and
        /// ToTime, and the lower-case weekday name must be one of the comma-separated entries in
        /// Discday. The first match is kept in cdisccode and cdisctype; with no match both are set
        /// to "N". Errors show a plain message box and leave both fields as they were.
        /// </summary>
        private void DISCCHECK()
        {
            try
            {
                // getdate() is evaluated on the SQL Server, so the server's clock and language
                // setting decide the date, time and weekday name that are compared.
                string getdisc = "select DiscCode,DiscType from AUTO_CHECKDISC where " +
                " POS_Code=@POS_Code and Firm=@Firm and Active='Active' and " +
                "(getdate() between FrmDate and ToDate) and (convert(time,getdate()) between FrmTime and ToTime) and " +
                "Lower(datename(dw,getdate())) in (select [DATA] from [dbo].[Split](Discday,','))";
                da = new SqlDataAdapter(getdisc, con);

                da.SelectCommand.Parameters.AddWithValue("@POS_Code", getposcode);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                ds = new DataSet();
                da.Fill(ds, "AUTO_CHECKDISC");
                // When several schemes match, the row that comes first is not fixed, because the
                // query has no ORDER BY.
                if (ds.Tables["AUTO_CHECKDISC"].Rows.Count > 0)
                {
                    cdisccode = ds.Tables["AUTO_CHECKDISC"].Rows[0]["DiscCode"].ToString();
                    cdisctype = ds.Tables["AUTO_CHECKDISC"].Rows[0]["DiscType"].ToString();
                }
                else
                {
                    cdisccode = "N";
                    cdisctype = "N";
                }

            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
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

        private void btnSHOWGRP_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Creates one ExtendedButton for each distinct active combo description, in alphabetical
        /// order, and adds it to flowLayoutPanel3. Each button keeps its description in _myval and
        /// routes clicks to OnButtonComboClick. Font, size and dimensions come from the TFP3 INI
        /// values, so Load must read those values before calling this method.
        /// </summary>
        private void ADDCOMBO()
        {
            try
            {

                string getlist = "select distinct Combo_Description from APOS_Combo_Master where Status='Active' order by Combo_Description";
                da = new SqlDataAdapter(getlist, con);
                dt = new DataTable();
                da.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    for (int theIndex = 0; theIndex < dt.Rows.Count; theIndex++)
                    {
                        // c is a form field reused for every button, so after the loop it refers
                        // to the last button created.
                        c = new ExtendedButton();
                        c._myval = dt.Rows[theIndex][0].ToString();
                        c.Text = dt.Rows[theIndex][0].ToString();
                        c.Click += OnButtonComboClick;
                        c.FlatStyle = FlatStyle.Popup;
                        c.BackColor = System.Drawing.Color.GreenYellow;
                        c.Font = new Font(tfp3fnt, tfp3size, FontStyle.Bold);
                        c.Size = new System.Drawing.Size(b2w, b2h);
                        // FlowLayoutPanel arranges its child controls itself, so this Location
                        // does not decide where the button appears.
                        c.Location = new System.Drawing.Point(j, k);
                        flowLayoutPanel3.Controls.Add(c);

                    }

                }

                // Focus returns to the description box after the buttons are added, whether or not
                // any combos were found.
                txtDescription.Focus();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3707", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 3711", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                con.Close();
            }
        }

    }
}
