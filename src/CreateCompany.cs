/*
 * Builds and seeds a new company database from a form. On Create it checks six required boxes,
 * then runs the steps in order: it creates the database on the server, runs the bundled schema
 * script in it, and inserts the company, session, numbering, customer and tax rows. The steps
 * share the one connection con, built in the constructor from DataLAccess's connection string;
 * CREATEDATABASE, COMPANYDETAIL and TAXSTRUCTUREDETAIL each open and close it. GETDRIVE is called
 * from outside to pass in the backup drive and set-up choices before Create is pressed. After
 * success the application exits, so its next start uses the new database.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class CreateCompany : Form
    {
        /// <summary>
        /// Shared by every step method. The empty connection made here is replaced in the
        /// constructor before any use.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        ToolTip tooltip = new ToolTip();

        /// <summary>
        /// Filled only by GETDRIVE. If that is never called or passes an empty combo, COMPANYDETAIL
        /// stores D:\ instead.
        /// </summary>
        string drive;
        string installationtype;
        string mscheck;
        string filetext;

        public CreateCompany()
        {
            InitializeComponent();
            // TerminalInfo.txt has just been written by the set-up form, so the connection names
            // the new database, which does not exist yet.
            dlac.CreateConnection();
            // Copies just the connection string, so con is a separate connection from dlac.SqlCon
            // and is opened and closed independently.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
        }

        /// <summary>
        /// Reads the combo text once, trimmed, at call time; later edits to those combos are not
        /// seen by this form.
        /// </summary>
        public void GETDRIVE(ComboBox drive, ComboBox installationtype, string MS, string fnm)
        {
            this.drive = drive.Text.Trim();
            this.installationtype = installationtype.Text.Trim();
            this.mscheck = MS;
            this.filetext = fnm;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Boxes are checked in this array's order, and text that is only whitespace counts as
            // empty. Only the first empty box gets the tooltip and focus, and nothing is written
            // to the server.
            foreach (TextBox txt in new TextBox[] { txtCompanyCode, txtCompanyName, txtLocation, txtPOSCode, txtUserId, txtPassword })
            {
                if (string.IsNullOrEmpty(txt.Text.Trim()))
                {
                    tooltip.ToolTipTitle = "Empty";
                    tooltip.Show("Please Enter Value", txt);
                    txt.Focus();
                    return;
                }
            }
            try
            {
                // The order matters: the inserts that follow need the tables that CREATEDATABASE's
                // script makes. If any step throws, the later steps are skipped and the error is
                // shown instead.
                CREATEDATABASE();
                COMPANYDETAIL();
                TAXSTRUCTUREDETAIL();
                PERMISSIONFORM();
                MessageBox.Show("Company Created Successfully. Please Restart the Software.", "Create Company", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Exits instead of closing the form, so the program must be started again to work
                // with the new company.
                Application.Exit();
            }
            catch (SqlException err)
            {
                // Server errors get code 2101 and all other errors get 2102. If the failure came
                // after CREATE DATABASE ran, that database already exists, so pressing Create
                // again fails at that first step.
                MessageBox.Show(err.Message, "ERROR 2101", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "ERROR 2102", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Leaves con closed whichever step failed; Close on a connection that is already
                // closed does nothing.
                con.Close();
            }
        }

        /// <summary>
        /// Creates the database named in TerminalInfo.txt on the server's master database, then runs
        /// Database\POS.sql (tables, procedures, seed rows) in it, one batch per GO line.
        /// </summary>
        private void CREATEDATABASE()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(dlac.SqlCon.ConnectionString);
            // The database to create is whatever catalog the connection string names. The builder
            // is then pointed at master, because a connection cannot open a database that does not
            // exist yet.
            string dbname = builder.InitialCatalog;
            builder.InitialCatalog = "master";
            using (SqlConnection mcon = new SqlConnection(builder.ConnectionString))
            {
                mcon.Open();
                // A name cannot be passed as a parameter, so it is bracket-quoted instead. Each ]
                // is doubled so a name such as a]b becomes [a]]b].
                new SqlCommand("CREATE DATABASE [" + dbname.Replace("]", "]]") + "]", mcon).ExecuteNonQuery();
            }
            // Empties the connection pools so that the next Open of con makes a fresh physical
            // connection to the database just created.
            SqlConnection.ClearAllPools();

            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "POS.sql"));
            con.Open();
            // In multiline mode, ^ and $ match at each line, so only lines holding GO alone, in
            // any case and with surrounding spaces, split the script. A line such as "GO 5" or
            // "GOTO" stays inside its batch.
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                // Text before the first GO or after the last one can be blank, and running a blank
                // command would fail, so blank pieces are skipped.
                if (batch.Trim().Length > 0)
                {
                    // Batches run one by one in file order. The first one that fails throws, the
                    // rest are not run, and the SqlException goes up to btnCreate_Click.
                    new SqlCommand(batch, con).ExecuteNonQuery();
                }
            }
            con.Close();
        }

        /// <summary>
        /// Writes the company: PCS_INFO 'T' and 'Admin' rows, the admin user, the running session
        /// (April to March), its number series, and the default location, POS and backup drive.
        /// </summary>
        private void COMPANYDETAIL()
        {
            string firm = txtCompanyName.Text.Trim();
            string location = txtLocation.Text.Trim();
            string pos = txtPOSCode.Text.Trim();
            string today = DateTime.Now.ToString("dd/MM/yyyy");
            // The session runs from April to March. For example, in February of year N, Month 2 <
            // 4, so fy = N-1, the session is "(N-1)-N", and it runs from 01/04/(N-1) to 31/03/N.
            // From April on, fy is N.
            int fy = DateTime.Now.Month >= 4 ? DateTime.Now.Year : DateTime.Now.Year - 1;
            string session = fy + "-" + (fy + 1);

            con.Open();
            // Two PCS_INFO rows are written that match in every column except User_Level, one with
            // T and one with Admin.
            foreach (string level in new string[] { "T", "Admin" })
            {
                INSERTROW("PCS_INFO", "Company_Code,Company_Name,Contact_Person,Address,Address1,City,State,Country,PinCode,Office_PhoneNo,Residence_PhoneNo,Email_Id,TIN_No,Location,Expiry_Date,CPrintText,Supervisor_Password,User_Level",
                    txtCompanyCode.Text.Trim(), firm, txtContactPerson.Text.Trim(), txtAddress.Text.Trim(), txtAddress1.Text.Trim(), txtCity.Text.Trim(), txtState.Text.Trim(), txtCountry.Text.Trim(), txtPinCode.Text.Trim(),
                    txtOfficePhone.Text.Trim(), txtResidencePhone.Text.Trim(), txtEmail.Text.Trim(), txtTIN.Text.Trim(), location,
                    POS.Class.EDDate.Encrypt(DateTime.Now.AddDays(30).ToString("dd/MM/yyyy")), "", POS.Class.EDPassword.Encrypt(txtPassword.Text.Trim()), level);
            }
            // The Admin login uses the same password value as the PCS_INFO rows.
            INSERTROW("AUTO_Login", "Company_Code,User_Id,User_Level,User_Password", txtCompanyCode.Text.Trim(), txtUserId.Text.Trim(), "Admin", POS.Class.EDPassword.Encrypt(txtPassword.Text.Trim()));
            INSERTROW("AUTO_Firm", "Company_Name,Address,Address1,City,State,Country,PinCode,Office_PhoneNo,Email,TIN_No",
                firm, txtAddress.Text.Trim(), txtAddress1.Text.Trim(), txtCity.Text.Trim(), txtState.Text.Trim(), txtCountry.Text.Trim(), txtPinCode.Text.Trim(), txtOfficePhone.Text.Trim(), txtEmail.Text.Trim(), txtTIN.Text.Trim());
            INSERTROW("AUTO_Session", "Session,Firm,Running_Date,StartDate,EndDate,Status", session, firm, today, "01/04/" + fy, "31/03/" + (fy + 1), "True");
            INSERTROW("AUTO_RunningDate", "SW_RunDate", today);
            INSERTROW("AUTO_Location", "Locality_Name", location);
            INSERTROW("APOS_DefaultLocation", "Location,Firm,Default_Set", location, firm, "True");
            INSERTROW("APOS_DefaultPOS", "POS_Code,Firm", pos, firm);
            INSERTROW("APOS_LocationAssign", "POS_Code,Location,Firm", pos, location, firm);
            // A drive chosen in the combo is stored as typed, trimmed; D:\ is used only when it is
            // null or empty.
            INSERTROW("AUTO_Drive", "Drive", string.IsNullOrEmpty(drive) ? "D:\\" : drive);
            INSERTROW("APOS_SaleInfo", "POS_Code,Firm,Company_Code,Company_Name,SBS,Bill_Type,Copies,Order_Type,Order_Copies,Coupon_Type,Coupon_Copies,DayEnd_Type,DayEnd_Copies",
                pos, firm, txtCompanyCode.Text.Trim(), firm, "Y", "GT3-B7", "1", "GT3-K1", "1", "GT3-TOKEN1", "1", "GT3-B7", "1");
            // Creates three number series, B, O and E, for this POS and session. Each starts at
            // Current_No 1 and is neither manual nor reset daily.
            foreach (string[] ser in new string[][] { new string[] { "B-Bill", "B" }, new string[] { "O-Order", "O" }, new string[] { "E-Estimate", "E" } })
            {
                INSERTROW("APOS_Series_Master", "OrderBill,POS_Code,Session,Firm,Prefix,Current_No,Manual,Reset_Daily,Create_Date", ser[0], pos, session, firm, ser[1], "1", "N", "N", today);
            }
            // the walk-in customer, the default (DefCust 'Y') of a bill with no customer chosen, under the customer series' first code
            INSERTROW("APOS_Customer", "Cust_Code,Cust_Source,Cust_Name,Cust_TINNO,POS_Code,Member_Type,Value,Point,Previous_Value,DefCust,DueDays,Cust_Status", "C00001", "D - Direct", "CASH", "", pos, "SILVER", "0.00", "0.00", "0.00", "Y", "0", "Active");
            // Each entry is description, prefix and first reference number. Customer Code starts
            // at 00002 because C00001 is already used by the walk-in customer above. Item Code has
            // no prefix.
            foreach (string[] tt in new string[][] { new string[] { "Customer Code", "C", "00002" }, new string[] { "Item Code", "", "00001" }, new string[] { "KOT", "K", "1" },
                new string[] { "Voucher", "V", "1" }, new string[] { "Receipt", "R", "1" }, new string[] { "Demand Order", "DM", "1" }, new string[] { "DM Reference", "DR", "1" } })
            {
                INSERTROW("APOS_Transaction_Type", "Transaction_Description,Transaction_Location,Prefix,Ref_Auto,Reference_No,Session,Firm", tt[0], pos, tt[1], "1", tt[2], session, firm);
            }
            con.Close();
        }

        /// <summary>
        /// Uses con as it is, so the caller must open it first. Each column name also becomes a
        /// parameter name, and values are matched to columns by position. With fewer values than
        /// columns, values[i] throws IndexOutOfRangeException; extra values are ignored.
        /// </summary>
        private void INSERTROW(string table, string columns, params string[] values)
        {
            string[] cols = columns.Split(',');
            // For example, table T with columns "A,B" gives "insert into T(A,B) values(@A,@B)".
            // Only the table and column text is joined into the SQL; the values travel as
            // parameters.
            SqlCommand cmd = new SqlCommand("insert into " + table + "(" + columns + ") values(@" + string.Join(",@", cols) + ")", con);
            for (int i = 0; i < cols.Length; i++)
            {
                // AddWithValue types every parameter from its string argument, so every column
                // here receives text such as "1", "True" or "0.00".
                cmd.Parameters.AddWithValue("@" + cols[i], values[i]);
            }
            cmd.ExecuteNonQuery();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TAXSTRUCTUREDETAIL()
        {
            // Errors are caught and shown here and not rethrown. A failed tax insert therefore
            // does not stop btnCreate_Click, which goes on to PERMISSIONFORM and its success
            // message.
            try
            {
                // Thirteen rows with S_No 1 to 13 go into APOS_Tax_Structure. Rows dated from
                // today put DateTime.Now in dd/MM/yyyy straight into the SQL text as a string
                // literal.
                SqlCommand NT = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'NT', N'INTRA', 0, 1, N'NT', N'N-NonTaxable', N'NT', N'A-Active', N'Percentage', N'0', N'Extra', N'N', N'On Discounted Value', N'N', N'09/10/2021', NULL, NULL, NULL)", con);
                // Each intra-state rate comes as a pair. An I-InActive CGST row carries half the
                // rate, and the next, A-Active GST row has Tax_Serial_No equal to that CGST row's
                // S_No.
                SqlCommand CGST2_5 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'CGST2.5', N'INTRA', 0, 2, N'CGST2.5', N'T-Taxable', N'CGST2.5', N'I-InActive', N'Percentage', N'2.5', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                // GST5 points at S_No 2 through Tax_Serial_No 2 and carries Tax_Code SGST2.5 with
                // factor 2.5. Its CalculatedOn is Tax Value and TaxOn is On Tax, where the
                // unpaired rows have N and On Discounted Value.
                SqlCommand GST5 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'GST5', N'INTRA', 2, 3, N'SGST2.5', N'T-Taxable', N'GST5', N'A-Active', N'Percentage', N'2.5', N'Inclusive', N'Tax Value', N'On Tax', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand CGST6 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'CGST6', N'INTRA', 0, 4, N'CGST6', N'T-Taxable', N'CGST6', N'I-InActive', N'Percentage', N'6', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand GST12 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'GST12', N'INTRA', 4, 5, N'SGST6', N'T-Taxable', N'GST12', N'A-Active', N'Percentage', N'6', N'Inclusive', N'Tax Value', N'On Tax', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand CGST9 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'CGST9', N'INTRA', 0, 6, N'CGST9', N'T-Taxable', N'CGST9', N'I-InActive', N'Percentage', N'9', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand GST18 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'GST18', N'INTRA', 6, 7, N'SGST9', N'T-Taxable', N'GST18', N'A-Active', N'Percentage', N'9', N'Inclusive', N'Tax Value', N'On Tax', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand CGST14 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'CGST14', N'INTRA', 0, 8, N'CGST14', N'T-Taxable', N'CGST14', N'I-InActive', N'Percentage', N'14', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand GST28 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'GST28', N'INTRA', 8, 9, N'SGST14', N'T-Taxable', N'GST28', N'A-Active', N'Percentage', N'14', N'Inclusive', N'Tax Value', N'On Tax', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                // INTER rows carry the full rate in one row (5, 12, 18, 28), with Tax_Serial_No 0
                // and no CGST partner.
                SqlCommand IGST5 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'IGST5', N'INTER', 0, 10, N'IGST5', N'T-Taxable', N'IGST5', N'A-Active', N'Percentage', N'5', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand IGST12 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'IGST12', N'INTER', 0, 11, N'IGST12', N'T-Taxable', N'IGST12', N'A-Active', N'Percentage', N'12', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand IGST18 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'IGST18', N'INTER', 0, 12, N'IGST18', N'T-Taxable', N'IGST18', N'A-Active', N'Percentage', N'18', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand IGST28 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'IGST28', N'INTER', 0, 13, N'IGST28', N'T-Taxable', N'IGST28', N'A-Active', N'Percentage', N'28', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                // Opened only after all thirteen commands are built. The rows are inserted one by
                // one without a transaction, so a failure partway leaves the earlier rows in
                // place.
                con.Open();
                NT.ExecuteNonQuery();
                CGST2_5.ExecuteNonQuery();
                GST5.ExecuteNonQuery();
                CGST6.ExecuteNonQuery();
                GST12.ExecuteNonQuery();
                CGST9.ExecuteNonQuery();
                GST18.ExecuteNonQuery();
                CGST14.ExecuteNonQuery();
                GST28.ExecuteNonQuery();
                IGST5.ExecuteNonQuery();
                IGST12.ExecuteNonQuery();
                IGST18.ExecuteNonQuery();
                IGST28.ExecuteNonQuery();
                con.Close();
            }
            catch (SqlException err)
            {
                MessageBox.Show(err.Message, "ERROR 2108", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "ERROR 2112", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Also runs on success, after con was closed a line earlier; that second Close
                // does nothing.
                con.Close();
            }
        }

    }


}
