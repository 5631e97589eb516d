/*
 * Gives tests direct database access through the connection string the program's DataLAccess
 * produces. Db runs SQL and returns rows, while Bills runs stored procedures and saves one-line
 * cash bills through CUSTOMERRECORD, BILLRECORD and BILLPRINTRECORD. Both take parameters as a
 * flat list of name, value pairs. Each call builds a new DataLAccess and opens its own
 * SqlConnection from that string, so no connection is held between calls. Bills.Save inserts a
 * walk-in customer once per database before that database's first bill.
 */
using System.Data;
using System.Data.SqlClient;

namespace POS.Tests
{
    /// <summary>Reads what the program wrote, through the connection its own DataLAccess builds.</summary>
    public static class Db
    {
        public static DataTable Query(string sql, params object[] nameValues)
        {
            var dlac = new DataLAccess();
            // CreateConnection is called only so that SqlCon carries the program's connection
            // string; a separate connection is built from it and disposed here.
            dlac.CreateConnection();
            using (var con = new SqlConnection(dlac.SqlCon.ConnectionString))
            using (var da = new SqlDataAdapter(sql, con))
            {
                for (int i = 0; i < nameValues.Length; i += 2) da.SelectCommand.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                var dt = new DataTable();
                // Fill opens and closes the connection itself, so no Open call is needed.
                da.Fill(dt);
                return dt;
            }
        }

        public static string Scalar(string sql, params object[] nameValues)
        {
            DataTable dt = Query(sql, nameValues);
            // Returns the first column of the first row as text, or null when there are no rows. A
            // count(*) therefore comes back as "0", not null.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : null;
        }
    }
}

namespace POS.Tests
{
    /// <summary>
    /// Bills as the sale screen saves them: the program's own procedures (CUSTOMERRECORD, BILLRECORD,
    /// BILLPRINTRECORD) with the actions and parameters SALETABLETOUCH.SettleBill.cs / CustomerProfile pass.
    /// </summary>
    public static class Bills
    {
        /// <summary>
        /// Uses the same name, value pairing as Db.Query, but name is a stored procedure. The
        /// connection must be opened explicitly for ExecuteNonQuery.
        /// </summary>
        public static void Proc(string name, params object[] nameValues)
        {
            var dlac = new DataLAccess();
            dlac.CreateConnection();
            using (var con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString))
            using (var cmd = new System.Data.SqlClient.SqlCommand(name, con) { CommandType = System.Data.CommandType.StoredProcedure })
            {
                for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Holds the names of databases that already have walk-in customer C90001. It is static, so
        /// it lasts for the whole test process and is shared by every Save.
        /// </summary>
        static readonly System.Collections.Generic.HashSet<string> customer = new System.Collections.Generic.HashSet<string>();

        /// <summary>One settled cash bill of one line, at a table.</summary>
        public static void Save(PosFixture fx, string billNo, System.DateTime date, string table, string item, double qty, double rate, double gstPer)
        {
            // Add is false for a database already seen, so CUSTOMERRECORD's insert runs once per
            // database.
            if (customer.Add(fx.Database))
            {
                Proc("CUSTOMERRECORD", "@Action", "CUSTINSERT", "@Cust_Code", "C90001", "@Title", "Mr.", "@Cust_Name", "Walk In", "@Cust_MobileNo", "9000000002",
                    "@Cust_TINNO", "", "@POS_Code", PosFixture.Pos, "@DefCust", "Y", "@Cust_Status", "Active");
            }
            // Prices include tax: for qty 2, rate 250 and gstPer 5, amount is 500, taxable is
            // round(50000/105, 2) = 476.19 and vat is 23.81.
            double amount = qty * rate, taxable = System.Math.Round(amount * 100 / (100 + gstPer), 2), vat = System.Math.Round(amount - taxable, 2);
            // Invariant "0.00" keeps a point as the decimal separator whatever the machine's
            // culture, so 500 becomes "500.00".
            string s(double v) => v.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
            Proc("BILLRECORD", "@Action", "STBILLINSERT", "@S_No", "1", "@Bill_No", billNo, "@Prefix", "B", "@Item_Code", item, "@Item_Description", item,
                "@Quantity", s(qty), "@SubTotal", s(amount), "@Discount_Percentage", "0", "@Rate", s(rate), "@VAT_Percentage", s(gstPer), "@Discount", "0",
                "@VAT", s(vat), "@Taxable_Amt", s(taxable), "@NonTax_Amt", "0", "@NetAmount", s(amount), "@Tax_Code", "GST" + gstPer, "@POS_Code", PosFixture.Pos,
                "@Sett_Type", "Cash", "@Date", date.Date, "@Bill_Status", "Paid", "@Type", "I", "@Cust_Code", "C90001", "@Item_Rate", s(rate),
                "@Location", PosFixture.Location, "@Session", fx.Session, "@Firm", PosFixture.Firm, "@MRP", s(rate), "@CessPer", "0", "@CessAmt", "0",
                "@BSelfDepreciation", false, "@BOrderType", "Dine In", "@ITYPE", "Y");
            // Writes the print record of the same bill, with the whole amount settled as cash and
            // tied to the table passed in.
            Proc("BILLPRINTRECORD", "@Action", "STTBILLPRINTINSERT", "@POS_Code", PosFixture.Pos, "@SubTotal", s(amount), "@Amount", s(amount), "@Discount", "0",
                "@VAT", s(vat), "@Bill_No", billNo, "@Prefix", "B", "@Date", date.Date, "@Taxable_Amt", s(taxable), "@NonTax_Amt", "0", "@Bill_Status", "Paid",
                "@Sett_Mode", "Cash", "@Cash", s(amount), "@Sett_Date", date.Date, "@Sett_Type", "Cash", "@Sett_BillAmt", s(amount), "@Cashier", PosFixture.User,
                "@Cust_Code", "C90001", "@Location", PosFixture.Location, "@Session", fx.Session, "@Firm", PosFixture.Firm, "@Round_Value", "0",
                "@Special_DiscAmt", "0", "@Service_ChargePer", "0", "@Service_ChargeAmt", "0", "@Service_ChargeRoundAmt", "0", "@BTableNo", table, "@BTableType", "AC", "@BFloor", "Ground");
        }
    }
}
