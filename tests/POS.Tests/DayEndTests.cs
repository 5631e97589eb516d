using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>Day end and its refusals, pole display set-up, import/export of menu items, GSTR-1 JSON.</summary>
    public class DayEndTests : PosTest
    {
        public DayEndTests(PosFixture fx) : base(fx) { }

        static string D(DateTime d) { return d.ToString("dd/MM/yyyy"); }

        /// <summary>The day-end button closes yesterday: markers written, stock rolled (AUTO_STOCK row of the day with
        /// its sales and snapshot, opening balance = QOH), order series reset, the day's sale report exported, backup file written by the
        /// SQL Server stand-in, running date and caption moved to today.</summary>
        [Fact]
        public void DayEndMovesTheRunningDateAndRollsStock()
        {
            DateTime yday = DateTime.Today.AddDays(-1);
            var ini = new POS.Class.IniFile("C:\\JALNOREX\\AJB.ini");
            ini.IniWriteValue("AJB", "SENDEMAIL", "Y");
            Db.Query("update AUTO_Session set Running_Date=@d where Firm=@f", "@d", D(yday), "@f", PosFixture.Firm);
            Db.Query("update APOS_Series_Master set Reset_Daily='Y',Current_No='7' where OrderBill='O-Order'");
            Db.Query("insert into APOS_Series_Master(Current_No,Firm,OrderBill,POS_Code,Reset_Daily,Session) values('7','Other Firm','O-Order','POS2','Y',@s)", "@s", Fx.Session);
            Db.Query("insert into APOS_PurchaseMaster(Item_Code,Item_Description,UOM,Opening_Balance,QOH,FQOH,MRP,Purchase_Cost,Location,Firm) values('901','Rice','KG','10','7','0','50','40',@l,@f)", "@l", PosFixture.Location, "@f", PosFixture.Firm);
            Db.Query("insert into APOS_Attributes(Attributes,Machine_Name,Firm,Active) values('Auto Backup',@m,@f,'True')", "@m", Environment.MachineName, "@f", PosFixture.Firm);
            Db.Query("update AUTO_Drive set Drive='bk/'");
            Directory.CreateDirectory("bk");
            Bills.Save(Fx, "B901", yday, "T1", "901", 3, 50, 5);
            var login = SignIn();
            Assert.Contains(D(yday), login.Text);
            Ui.Click(login, "toolStripDayEnd_Click");
            var dc = Ui.Open<DateChange>();
            Ui.Get<DateTimePicker>(dc, "dateGET").Text = D(DateTime.Today);
            try { Ui.Click(dc, "btnSave_Click"); } finally { ini.IniWriteValue("AJB", "SENDEMAIL", "N"); }
            Assert.Equal("Are you sure want to Day End|Date Change Successfully|DAY END SUCCSSFULLY", string.Join("|", Boxes.Texts));
            Assert.Contains("Running Date ->" + D(DateTime.Today), login.Text);
            Assert.Equal(D(DateTime.Today), Db.Scalar("select Running_Date from AUTO_Session where Firm=@f", "@f", PosFixture.Firm));
            Assert.Equal("Y", Db.Scalar("select DayEnd from AUTO_DAYENDINFO where Firm=@f", "@f", PosFixture.Firm));
            var st = Db.Query("select OpnBal,ClsQOHBal,Type,Issued,SaleValue from AUTO_STOCK where Item_Code='901'");
            Assert.Equal("10|7|OpnStock|3.000|150.000", string.Join("|", st.Rows.Cast<System.Data.DataRow>().Single().ItemArray));
            Assert.Equal("7", Db.Scalar("select Opening_Balance from APOS_PurchaseMaster where Item_Code='901'"));
            Assert.Equal("1", Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='O-Order'"));
            Assert.Equal("7", Db.Scalar("select Current_No from APOS_Series_Master where OrderBill='O-Order' and Firm='Other Firm'"));
            string report = File.ReadAllText("C:\\JALNOREX\\SaleReport.pdf");
            Assert.Contains("PARAMETER Header = SALE(ALL) ON " + D(yday), report);
            Assert.Contains("\tB901\t", report);
            Assert.Single(Directory.GetFiles("bk", Fx.Database + "*.bak"));
        }

        /// <summary>Day end refuses a date after today (DateChange), and a chosen date that is not the running date
        /// (SelectedDateDayEnd opens on the session's end date); neither moves the running date.</summary>
        [Fact]
        public void DayEndRefusesFutureDateAndDateOtherThanRunningDate()
        {
            var login = SignIn();
            string running = Db.Scalar("select Running_Date from AUTO_Session where Firm=@f", "@f", PosFixture.Firm);
            Ui.Click(login, "toolStripDayEnd_Click");
            var dc = Ui.Open<DateChange>();
            Ui.Get<DateTimePicker>(dc, "dateGET").Text = D(DateTime.Today.AddDays(1));
            Ui.Click(dc, "btnSave_Click");
            dc.Close();
            Ui.Click(login, "dateChangeToolStripMenuItem1_Click");
            var sd = Ui.Open<SelectedDateDayEnd>();
            Ui.Click(sd, "btnOK_Click");
            Assert.Equal("Date Should be less or equal to System Date|Are you sure want to Day End|YOU CAN'T DAY END OF FIN YEAR...BECAUSE RUNNING DATE DOESN'T MATCH", string.Join("|", Boxes.Texts));
            Assert.Equal(running, Db.Scalar("select Running_Date from AUTO_Session where Firm=@f", "@f", PosFixture.Firm));
        }

        /// <summary>Pole display set-up is saved for this machine and read back when the form opens again; the test
        /// display on a port that is not there takes the form's own error path.</summary>
        [Fact]
        public void PoleDisplaySetupIsSavedAndReadBack()
        {
            var login = SignIn();
            Ui.Click(login, "externalDeviceToolStripMenuItem1_Click");
            var x = Ui.Open<External_Device>();
            Assert.Equal("932", Ui.Get<TextBox>(x, "txtCodePage").Text);
            Ui.Get<ComboBox>(x, "cmbPDCOMPORT").Text = "COM9";
            Ui.Get<TextBox>(x, "txtMsgL1").Text = "WELCOME";
            Ui.Get<CheckBox>(x, "chkActivatePD").Checked = true;
            Ui.Click(x, "btnSave_Click");
            x.Close();
            Ui.Click(login, "externalDeviceToolStripMenuItem1_Click");
            x = Ui.Open<External_Device>();
            Assert.Equal("COM9 WELCOME True", Ui.Get<ComboBox>(x, "cmbPDCOMPORT").Text + " " + Ui.Get<TextBox>(x, "txtMsgL1").Text + " " + Ui.Get<CheckBox>(x, "chkActivatePD").Checked);
            Ui.Click(x, "btnTPDisplay_Click");
            Assert.Equal("Saved Successfully", Boxes.Texts[0]);
            Assert.StartsWith("Display Error !!", Boxes.Texts[1]);
        }

        static void Sheet(string file, int columns, params string[][] rows)
        {
            using (var p = new OfficeOpenXml.ExcelPackage(new FileInfo(file)))
            {
                var ws = p.Workbook.Worksheets.Add("Inventory");
                for (int c = 1; c <= columns; c++) ws.Cells[1, c].Value = "C" + c;
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < columns; c++) ws.Cells[r + 2, c + 1].Value = rows[r][c];
                p.Save();
            }
        }

        /// <summary>Menu items imported from a workbook in the blank format's 25 columns, then exported into a copy of
        /// the blank format; a sheet with a column missing is refused.</summary>
        [Fact]
        public void MenuItemsImportFromWorkbookAndExport()
        {
            var login = SignIn();
            Ui.Click(login, "importMenuItemsToolStripMenuItem_Click");
            var f = Ui.Open<ImportExportMenuItems>();
            var path = Ui.Get<TextBox>(f, "txtFILEPATH");
            path.Text = "menu";
            Ui.Click(f, "btnBlank_Click");
            string[] Row(string code, string name, string rate) => new[] { code, name, "", "", "FOOD", "MEALS", "", "", "", "", "", "9963", "", rate, "0", "", "5", "0", rate, rate, rate, "GST5", "0", "", PosFixture.Pos };
            Sheet("items.xlsx", 25, Row("701", "Idli", "40"), Row("702", "Dosa", "60"));
            path.Text = "items.xlsx";
            Ui.Click(f, "btnImport_Click");
            var items = Db.Query("select Item_Code,Description,Rate,Tax from APOS_Item_Master where Item_Code in ('701','702') order by Item_Code");
            Assert.Equal("701 Idli 40 GST5|702 Dosa 60 GST5", string.Join("|", items.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" ", r.ItemArray))));
            path.Text = "menu";
            Ui.Click(f, "btnExport_Click");
            Sheet("short.xlsx", 24, Row("703", "Vada", "30"));
            path.Text = "short.xlsx";
            Ui.Click(f, "btnImport_Click");
            Assert.Equal("Blank Format created Successfully|Menu Items Import Successfully|Data Exported successfully|Cannot find column 24.", string.Join("|", Boxes.Texts));
            Assert.Null(Db.Scalar("select Item_Code from APOS_Item_Master where Item_Code='703'"));
            using (var p = new OfficeOpenXml.ExcelPackage(new FileInfo("menu\\Import.xlsx")))
                Assert.Equal("Dosa", p.Workbook.Worksheets[1].Cells[3, 2].Text);
        }

        /// <summary>GSTR-1 B2B: the section CSV in the template's 16 columns becomes the upload JSON, lines grouped by
        /// recipient GSTIN, then invoice, numbered within the invoice. (The Crystal stand-in exports the query's own
        /// columns, not the template's, so the CSV is written here in the template's layout.)</summary>
        [Fact]
        public void GstB2BCsvBecomesGstr1Json()
        {
            var login = SignIn();
            Ui.Click(login, "gSTOutwardReportToolStripMenuItem_Click");
            var f = Ui.Open<GSTOUTPUTREPORT>();
            Directory.CreateDirectory("gstr1");
            Ui.Set(f, "getpath", "gstr1/");
            Ui.Set(f, "TIN", "33AAAAA0000A1Z5");
            Ui.Set(f, "finperiod", "042025");
            File.WriteAllLines("gstr1/B2B.csv", new[] {
                "GSTIN/UIN of Recipient,Receiver Name,Invoice No,Invoice Date,Invoice Value,Place of Supply,Reverse Charge,Applicable % of Tax Rate,Invoice Type,E-Commerce GSTIN,Rate,Taxable Value,CGST,SGST,IGST,Cess",
                "29BBBBB1111B1Z5,Hotel B,B7,05-Apr-2025,223.00,29-Karnataka,N,,Regular,,5,100.00,2.50,2.50,0,0",
                "29BBBBB1111B1Z5,Hotel B,B7,05-Apr-2025,223.00,29-Karnataka,N,,Regular,,18,100.00,9.00,9.00,0,0",
                "33CCCCC2222C1Z5,Cafe C,B9,06-Apr-2025,105.00,33-Tamil Nadu,N,,SEZ supplies with payment,,5,100.00,0,0,5.00,0",
                "33CCCCC2222C1Z5,Cafe C,B9,06-Apr-2025,105.00,33-Tamil Nadu,N,,SEZ supplies with payment,,0.25,100.00,0,0,0.25,0" });
            Ui.Call(f, "GENERATEB2BTOCLEANEDB2B");
            var j = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText("gstr1/33AAAAA0000A1Z5_GSTR1_B2B_042025.json"));
            Assert.Equal("33AAAAA0000A1Z5", (string)j["gstin"]);
            Assert.Equal("042025", (string)j["fp"]);
            var b = j["b2b"];
            Assert.Equal(2, b.Count());
            var inv = b[0]["inv"].Single();
            Assert.Equal("B7|05-Apr-2025|223|29|N|R", string.Join("|", (string)inv["inum"], (string)inv["idt"], (double)inv["val"], (string)inv["pos"], (string)inv["rchrg"], (string)inv["inv_typ"]));
            Assert.Equal("1:5:2.5|2:18:9", string.Join("|", inv["itms"].Select(t => (int)t["num"] + ":" + (int)t["itm_det"]["rt"] + ":" + (double)t["itm_det"]["camt"])));
            Assert.Equal("SEWP", (string)b[1]["inv"][0]["inv_typ"]);
            Assert.Equal(5.0, (double)b[1]["inv"][0]["itms"][0]["itm_det"]["iamt"]);
            Assert.Equal(0.25, (double)b[1]["inv"][0]["itms"][1]["itm_det"]["rt"]);
            Assert.False(File.Exists("gstr1/B2B_Cleaned.csv"));
            Assert.Empty(Boxes.Texts);
        }

        /// <summary>The HSN CSV, plain and by type, becomes GSTR-1 HSN JSON with a fractional quantity and rate kept.</summary>
        [Fact]
        public void GstHsnCsvBecomesGstr1Json()
        {
            var login = SignIn();
            Ui.Click(login, "gSTOutwardReportToolStripMenuItem_Click");
            var f = Ui.Open<GSTOUTPUTREPORT>();
            Directory.CreateDirectory("gstr1");
            Ui.Set(f, "getpath", "gstr1/");
            Ui.Set(f, "TIN", "33AAAAA0000A1Z5");
            Ui.Set(f, "finperiod", "042025");
            Ui.Set(f, "hsnfrmt", "1");
            const string head = "HSN Code,Description,UQC,Total Qty,Total Value,Rate,Taxable Value,IGST,CGST,SGST/UT,Cess", row = "1006,Rice,KGS-KILOGRAMS,1.5,100.25,0.25,100.00,0,0.13,0.12,0";
            File.WriteAllLines("gstr1/HSN.csv", new[] { head, row });
            File.WriteAllLines("gstr1/HSNB2B.csv", new[] { "Type," + head, "B2B," + row });
            Ui.Call(f, "GENERATEHSNTOCLEANEDHSN");
            Ui.Call(f, "GENERATEHSNTYPETOCLEANEDHSN", "B2B");
            foreach (var name in new[] { "HSN", "HSNB2B" })
            {
                var e = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText("gstr1/33AAAAA0000A1Z5_GSTR1_" + name + "_042025.json"))["data"]["hsn_b2b"][0];
                Assert.Equal(1.5, (double)e["qty"]);
                Assert.Equal(0.25, (double)e["rt"]);
            }
            Assert.Empty(Boxes.Texts);
        }

        /// <summary>GST Output's CSV with type ALL writes its section files, each with its header row, into the folder
        /// PATHGSTR1 names in the shipped AJB.ini.</summary>
        [Fact]
        public void GstCsvExportWritesItsFiles()
        {
            var login = SignIn();
            Ui.Click(login, "gSTOutwardReportToolStripMenuItem_Click");
            var f = Ui.Open<GSTOUTPUTREPORT>();
            Ui.Get<ComboBox>(f, "cmbRPTTYPE").Text = "ALL";
            Ui.Click(f, "btnGNEXCEL_Click");
            Assert.Equal("GSTR1 EXPORTED SUCCESSFULLY", string.Join("|", Boxes.Texts));
            Assert.StartsWith("Type,Place of Supply,", File.ReadAllText("C:\\JALNOREX\\GSTR1\\B2CS.csv"));
            Assert.StartsWith("Type,HSN Code,", File.ReadAllText("C:\\JALNOREX\\GSTR1\\HSNALLTYPE.csv"));
        }

        /// <summary>A walk-in bill (no customer chosen, so it carries the CASH customer C00001 that CreateCompany writes, with
        /// Sett_Type "Bill" as SALETABLETOUCH.SettleBill.cs passes) is a B2CS row of GST Output's CSV.</summary>
        [Fact]
        public void WalkInBillIsInTheB2csExport()
        {
            Bills.Proc("BILLRECORD", "@Action", "STBILLINSERT", "@S_No", "1", "@Bill_No", "B961", "@Item_Code", "961", "@Quantity", "1", "@VAT_Percentage", "5",
                "@VAT", "4.76", "@Taxable_Amt", "95.24", "@NonTax_Amt", "0", "@Tax_Code", "GST5", "@POS_Code", PosFixture.Pos, "@Sett_Type", "Bill", "@Date", DateTime.Today,
                "@Bill_Status", "Paid", "@Type", "I", "@Cust_Code", "C00001", "@Session", Fx.Session, "@Firm", PosFixture.Firm, "@ITYPE", "Y");
            Bills.Proc("BILLPRINTRECORD", "@Action", "STTBILLPRINTINSERT", "@POS_Code", PosFixture.Pos, "@Amount", "100.00", "@Bill_No", "B961", "@Date", DateTime.Today,
                "@Bill_Status", "Paid", "@Sett_Type", "Bill", "@Cust_Code", "C00001", "@Session", Fx.Session, "@Firm", PosFixture.Firm);
            Bills.Proc("BILLRECORD", "@Action", "STBILLINSERT", "@S_No", "1", "@Bill_No", "B962", "@Item_Code", "961", "@Quantity", "1", "@VAT_Percentage", "5",
                "@VAT", "14285.71", "@Taxable_Amt", "285714.29", "@NonTax_Amt", "0", "@Tax_Code", "GST5", "@POS_Code", PosFixture.Pos, "@Sett_Type", "Bill", "@Date", DateTime.Today,
                "@Bill_Status", "Paid", "@Type", "I", "@Cust_Code", "C00001", "@Session", Fx.Session, "@Firm", PosFixture.Firm, "@ITYPE", "Y");
            Bills.Proc("BILLPRINTRECORD", "@Action", "STTBILLPRINTINSERT", "@POS_Code", PosFixture.Pos, "@Amount", "300000.00", "@Bill_No", "B962", "@Date", DateTime.Today,
                "@Bill_Status", "Paid", "@Sett_Type", "Bill", "@Cust_Code", "C00001", "@Session", Fx.Session, "@Firm", PosFixture.Firm);
            var login = SignIn();
            Ui.Click(login, "gSTOutwardReportToolStripMenuItem_Click");
            var f = Ui.Open<GSTOUTPUTREPORT>();
            Ui.Get<ComboBox>(f, "cmbRPTTYPE").Text = "B2CS";
            Ui.Click(f, "btnGNEXCEL_Click");
            Assert.Equal("B2CS REPORT FOR GSTR1 EXPORT SUCCESSFULLY", string.Join("|", Boxes.Texts));
            Assert.Contains("\"5\",\"95.24\",\"0\",\"4.76\",\"GST5\"", File.ReadAllText("C:\\JALNOREX\\GSTR1\\B2CS.csv"));
            // The bill above 250000 is B2CL, not B2CS, in the CSV and the JSON export alike.
            foreach (var button in new[] { "btnGNEXCEL_Click", "btnGENERATEJSON_Click" })
            {
                foreach (var name in new[] { "B2CS", "B2CL" }) File.Delete("C:\\JALNOREX\\GSTR1\\" + name + ".csv");
                Ui.Get<ComboBox>(f, "cmbRPTTYPE").Text = "B2CS";
                Ui.Click(f, button);
                Assert.DoesNotContain("285714.29", File.ReadAllText("C:\\JALNOREX\\GSTR1\\B2CS.csv"));
                Ui.Get<ComboBox>(f, "cmbRPTTYPE").Text = "B2CL";
                Ui.Click(f, button);
                Assert.Contains("\"B962\"", File.ReadAllText("C:\\JALNOREX\\GSTR1\\B2CL.csv"));
                Assert.DoesNotContain("\"B961\"", File.ReadAllText("C:\\JALNOREX\\GSTR1\\B2CL.csv"));
            }
        }
    }
}