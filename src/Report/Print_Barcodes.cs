/*
 * A barcode-label print preview that loads a Crystal Reports layout from a fixed folder, fills it
 * from SQL Server, and shows it in the form's viewer. The caller sets the item, firm, prices and
 * label type through CQData, and Print_Barcodes_Load reads them when the form loads, so CQData has
 * to run before the form is shown. For single-item types the same item query is run iqty times
 * into one DataTable, so the report gets one row per copy. Bulk types read queued rows from
 * AUTO_SUBITEM, and T33X35A also pairs them into two columns through APOS_TEMPSI. GETQUERY and
 * DTEMPSI then delete those queued rows. Every command shares the con field, which is opened and
 * closed around each call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace POS.Report
{
    public partial class Print_Barcodes : Form
    {
        /// <summary>
        /// Shared by the T33X35A loops, GETQUERY and DTEMPSI, and replaced before each command
        /// runs.
        /// </summary>
        SqlCommand cmd;
        /// <summary>
        /// Reassigned in every branch of the load handler. The last adapter built is the one left
        /// in this field.
        /// </summary>
        SqlDataAdapter da;
        DataTable dt;
        /// <summary>
        /// This first instance is replaced in the constructor by a connection built from dlac's
        /// connection string.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// These public fields hold the print request. CQData fills them, and Print_Barcodes_Load
        /// reads them.
        /// </summary>
        public string icode;
        public string cmpnm;
        public string pos;
        public string type;
        public string mrp;
        public string rate;
        public string lbl;
        public string prntbbd;
        public string bbd;
        /// <summary>
        /// Number of label copies. Each copy adds one Fill pass, so a value of 0 or less leaves the
        /// table empty.
        /// </summary>
        public int iqty;
        /// <summary>
        /// One-based row counter that the T33X35A branch uses as IROW in APOS_TEMPSI.
        /// </summary>
        public int i;
        /// <summary>
        /// Chooses which AUTO_SUBITEM rows GETQUERY deletes: "2" limits the delete to BTYPE 'SEL',
        /// and any other value deletes every VPRINT '1' row for the firm.
        /// </summary>
        public string ptype = "1";

        /// <summary>
        /// Copies the request into the fields. pos is the combo box's Text at the moment of this
        /// call, so a later change in the combo does not reach the report.
        /// </summary>
        public void CQData(ComboBox cmbP, string code,int qty,string fm,string tp,string mr,string rt,string label,string pbbd)
        {
            icode = code;
            iqty = qty;
            pos = cmbP.Text;
            cmpnm = fm;
            type = tp;
            mrp = mr;
            rate = rt;
            lbl = label;
            // Only the T33X35 type reads this, and an exact "Y" adds the best-before text.
            prntbbd = pbbd;
        }
        public Print_Barcodes()
        {
            // The form takes only the connection string from dlac and keeps its own SqlConnection,
            // so opening and closing con does not touch dlac's connection.
            dlac.CreateConnection();
            con = new System.Data.SqlClient.SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
            // When the form closes, the ReportDocument in the viewer is closed and disposed, which
            // releases the loaded .rpt. The null check covers a failed load, where no report
            // source was ever assigned.
            FormClosed += (s, ev) => { ReportDocument rd = crystalReportViewer1.ReportSource as ReportDocument; if (rd != null) { rd.Close(); rd.Dispose(); } };
        }

        /// <summary>
        /// Builds the same BarCodeReport layout as the "L" type, but its query has no Firm filter
        /// and it sets no MRP parameter.
        /// </summary>
        private void crystalReportViewer1_Load(object sender, EventArgs e)
        {
            try
            {
               string ds1="SELECT Item_Code, Description,BarCode_Print, BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code";
                da = new SqlDataAdapter(ds1, con);
                // The ?? "" keeps a parameter value present when CQData was never called. A null
                // value would leave the parameter without a value.
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                dt = new DataTable();
                ReportDocument report = new ReportDocument();
                report.Load(@"C:\JALNOREX\BarCodeReport.rpt");
                int rw = 0; int tr = 0;
                // rw and tr are both 0, so the check below holds on every pass and the loop runs
                // exactly iqty times.
                for (int ert = tr; ert < tr + iqty; ert++)
                {
                    if (rw <= ert)
                    {
                        con.Open();
                        // Fill appends to dt on each pass. With one matching item and iqty = 3, dt
                        // ends with the same row three times, which gives three labels.
                        da.Fill(dt);
                        con.Close();
                    }
                }
                report.SetDataSource(dt);
                report.SetParameterValue("CMPNAME", cmpnm);
                report.SetParameterValue("TPPRICE", rate);
                crystalReportViewer1.ReportSource = report;


            }
            catch (SqlException sqlError)
            {
                sqlError.ToString();
            }
            catch (Exception generalEx)
            {
                generalEx.ToString();

            }
        }

        private void Print_Barcodes_Load(object sender, EventArgs e)
        {
          
            try
            {
                // Each type picks a .rpt file and a data source. Types L, T, T1, T33X35 and the
                // final else use one item from APOS_Item_Master repeated iqty times. TBT and VBP
                // use queued AUTO_SUBITEM rows, and T33X35A uses the paired APOS_TEMPSI table.
                if (type == "L")
                {
                    // Unlike crystalReportViewer1_Load, this query also filters on Firm. The firm
                    // parameter is cmpnm, which has no ?? fallback.
                    string ds1 = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ds1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\BarCodeReport.rpt");
                    int rw = 0; int tr = 0;
                    // Repeats the item row iqty times in the same way as
                    // crystalReportViewer1_Load. For example, iqty = 5 produces five rows, so the
                    // report prints five labels.
                    for (int ert = tr; ert < tr + iqty; ert++)
                    {
                        if (rw <= ert)
                        {
                            con.Open();
                            da.Fill(dt);
                            con.Close();
                        }
                    }
                    report.SetDataSource(dt);
                  
                    report.SetParameterValue("CMPNAME", cmpnm);
                    report.SetParameterValue("TPPRICE", rate);
                    // The parameter names must match those defined in the .rpt. The L layout is
                    // given CMPNAME, TPPRICE and MRP.
                    report.SetParameterValue("MRP", mrp);
                    crystalReportViewer1.ReportSource = report;

                }
                else if (type == "T")
                {
                    string ds1 = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ds1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument report = new ReportDocument();
                    // The thermal layouts T and T1 use the same item query as L but different .rpt
                    // files, and neither is given TPPRICE.
                    report.Load(@"C:\JALNOREX\THERMALBARCODE.rpt");
                    int rw = 0; int tr = 0;
                    for (int ert = tr; ert < tr + iqty; ert++)
                    {
                        if (rw <= ert)
                        {
                            con.Open();
                            da.Fill(dt);
                            con.Close();
                        }
                    }
                    report.SetDataSource(dt);
                   
                    report.SetParameterValue("CMPNAME", cmpnm);
                    report.SetParameterValue("MRP", mrp);
                    crystalReportViewer1.ReportSource = report;
                }
                else if (type == "T1")
                {
                    string ds1 = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ds1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\THERMALBARCODETC.rpt");
                    int rw = 0; int tr = 0;
                    for (int ert = tr; ert < tr + iqty; ert++)
                    {
                        if (rw <= ert)
                        {
                            con.Open();
                            da.Fill(dt);
                            con.Close();
                        }
                    }
                    report.SetDataSource(dt);

                    report.SetParameterValue("CMPNAME", cmpnm);
                    report.SetParameterValue("MRP", mrp);
                    crystalReportViewer1.ReportSource = report;
                }
                else if (type == "T33X35")
                {
                    // Only the exact string "Y" turns on the best-before text. Any other value,
                    // including null, passes an empty BBD parameter.
                    if (prntbbd == "Y")
                    {
                        bbd = "BBD - 90 days";
                    }
                    else {
                        bbd = "";
                    }
                    string ds1 = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ds1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\THERMALBARCODEBAR.rpt");
                    int rw = 0; 
                    int tr = 0;
                    for (int ert = tr; ert < tr + iqty; ert++)
                    {
                        if (rw <= ert)
                        {
                            con.Open();
                            da.Fill(dt);
                            con.Close();
                        }
                    }
                    report.SetDataSource(dt);

                    report.SetParameterValue("CMPNAME", cmpnm);
                    report.SetParameterValue("MRP", mrp);
                    // This layout takes both MRP and RATE, plus the BBD text chosen above.
                    report.SetParameterValue("RATE", rate);
                    report.SetParameterValue("BBD", bbd);
                    crystalReportViewer1.ReportSource = report;
                }
                 else if (type == "TBT")
                {
                    // Marks this run as a SEL-type print in the field that GETQUERY reads.
                    ptype = "2";
                    // Reads every queued row for the firm with BTYPE 'SEL' and VPRINT '1', aliased
                    // to Column1 to Column7 so the layout can bind to generic column names. iqty
                    // is not used, so each queued row prints once.
                    string ds1 = "select Code as Column1,Description as Column2,BarCode as Column3,BarCode_Print as Column4,MRP as Column5,SaleRate as Column6,BBD as Column7 from AUTO_SUBITEM where BTYPE='SEL' and VPRINT='1' and  Firm=@Firm";
                    da = new SqlDataAdapter(ds1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    DataSet dts = new DataSet();
                    da.Fill(dts);
                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\THERMALBARCODESEL.rpt");

                    // The DataSet holds a single result table, so Tables[0] is the whole query
                    // result.
                    report.SetDataSource(dts.Tables[0]);

                    report.SetParameterValue("CMPNAME", cmpnm);
                    crystalReportViewer1.ReportSource = report;
                }
                else if (type == "TBT")
                {
                    string ds1 = "select Code as Column1,Description as Column2,BarCode as Column3,BarCode_Print as Column4,MRP as Column5,SaleRate as Column6,BBD as Column7 from AUTO_SUBITEM where BTYPE='NOR' and VPRINT='1' and  Firm=@Firm";
                    da = new SqlDataAdapter(ds1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    DataSet dts = new DataSet();
                    da.Fill(dts);
                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\TBC2X2IN.rpt");

                    report.SetDataSource(dts.Tables[0]);

                    report.SetParameterValue("CMPNAME", cmpnm);
                    crystalReportViewer1.ReportSource = report;

                    GETQUERY();
                    
                }
                else if (type == "VBP")
                {
                    // Uses the same SEL query and column aliases as TBT but binds them to the
                    // VOBLER layout.
                    ptype = "2";
                    string ds1 = "select Code as Column1,Description as Column2,BarCode as Column3,BarCode_Print as Column4,MRP as Column5,SaleRate as Column6,BBD as Column7 from AUTO_SUBITEM where BTYPE='SEL' and VPRINT='1' and  Firm=@Firm";
                    da = new SqlDataAdapter(ds1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    DataSet dts = new DataSet();
                    da.Fill(dts);
                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\VOBLER.rpt");

                    report.SetDataSource(dts.Tables[0]);

                    report.SetParameterValue("CMPNAME", cmpnm);
                    crystalReportViewer1.ReportSource = report;
                }
                else if (type == "T33X35A")
                {
                    // Clears any APOS_TEMPSI rows left for this firm before the new pairs are
                    // written, so IROW numbering starts from an empty set.
                    DTEMPSI();

                    // Queued rows with an even ID fill the left column of each pair. The second
                    // query takes the odd IDs for the right column.
                    string odd = "SELECT AUTO_SUBITEM.Code,AUTO_SUBITEM.Description,AUTO_SUBITEM.BarCode,AUTO_SUBITEM.BarCode_Print,AUTO_SUBITEM.SaleRate,AUTO_SUBITEM.MRP,AUTO_SUBITEM.BBD FROM  AUTO_SUBITEM where  AUTO_SUBITEM.Firm=@Firm  and AUTO_SUBITEM.VPrint='1' and AUTO_SUBITEM.ID%2=0";
                    da = new SqlDataAdapter(odd, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    da.Fill(dt);
                    i = 0;
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        // IROW runs 1, 2, 3 in the order the even-ID query returns its rows. That
                        // number is the key the odd-ID pass uses to find its partner row.
                        i++;
                        string st = "insert into APOS_TEMPSI(IROW,ICODECOL1,IDESCCOL1,IPBCODECOL1,IBCODECOL1,IRATECOL1,IMRPCOL1,IBBD1,IFIRMCOL1)values(@IROW,@ICODECOL1,@IDESCCOL1,@IPBCODECOL1,@IBCODECOL1,@IRATECOL1,@IMRPCOL1,@IBBD1,@IFIRMCOL1)";
                        cmd = new SqlCommand(st, con);
                        cmd.Parameters.AddWithValue("@IROW", i.ToString());
                        cmd.Parameters.AddWithValue("@ICODECOL1", dr["Code"].ToString());
                        cmd.Parameters.AddWithValue("@IDESCCOL1", dr["Description"].ToString());
                        cmd.Parameters.AddWithValue("@IPBCODECOL1", dr["BarCode_Print"].ToString());
                        cmd.Parameters.AddWithValue("@IBCODECOL1", dr["BarCode"].ToString());
                        cmd.Parameters.AddWithValue("@IRATECOL1", dr["SaleRate"].ToString());
                        cmd.Parameters.AddWithValue("@IMRPCOL1", dr["MRP"].ToString());
                        cmd.Parameters.AddWithValue("@IBBD1", dr["BBD"].ToString());
                        cmd.Parameters.AddWithValue("@IFIRMCOL1", cmpnm);
                        // Each insert opens and closes the shared connection separately. If an
                        // insert throws, the outer catch shows the error and the finally closes
                        // con.
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    // Same query with ID%2=1, and i is reset to 0 so the k-th odd-ID row updates
                    // the row that the k-th even-ID row created.
                    string oddA = "SELECT AUTO_SUBITEM.Code,AUTO_SUBITEM.Description,AUTO_SUBITEM.BarCode,AUTO_SUBITEM.BarCode_Print,AUTO_SUBITEM.SaleRate,AUTO_SUBITEM.MRP,AUTO_SUBITEM.BBD FROM  AUTO_SUBITEM where  AUTO_SUBITEM.Firm=@Firm  and AUTO_SUBITEM.VPrint='1' and AUTO_SUBITEM.ID%2=1";
                    da = new SqlDataAdapter(oddA, con); da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm); dt = new DataTable(); da.Fill(dt); i = 0;
                    foreach (DataRow dr in dt.AsEnumerable())
                    {
                        i++;
                        // Pairing example: even IDs 2, 4, 6 create IROW 1 to 3, and odd IDs 1, 3
                        // fill the right column of IROW 1 and 2, so IROW 3 keeps an empty right
                        // label. A third odd row would target IROW 3, and a fourth would target
                        // IROW 4, which does not exist, so that update changes nothing and the
                        // label is not printed.
                        string stA = "update  APOS_TEMPSI set ICODECOL2=@ICODECOL2,IDESCCOL2=@IDESCCOL2,IPBCODECOL2=@IPBCODECOL2,IBCODECOL2=@IBCODECOL2,IRATECOL2=@IRATECOL2,IMRPCOL2=@IMRPCOL2,IBBD2=@IBBD2,IFIRMCOL2=@IFIRMCOL2 where IROW=@IROW";
                        cmd = new SqlCommand(stA, con);
                        cmd.Parameters.AddWithValue("@IROW", i.ToString());
                        cmd.Parameters.AddWithValue("@ICODECOL2", dr["Code"].ToString());
                        cmd.Parameters.AddWithValue("@IDESCCOL2", dr["Description"].ToString());
                        cmd.Parameters.AddWithValue("@IPBCODECOL2", dr["BarCode_Print"].ToString());
                        cmd.Parameters.AddWithValue("@IBCODECOL2", dr["BarCode"].ToString());
                        cmd.Parameters.AddWithValue("@IRATECOL2", dr["SaleRate"].ToString());
                        cmd.Parameters.AddWithValue("@IMRPCOL2", dr["MRP"].ToString());
                        cmd.Parameters.AddWithValue("@IBBD2", dr["BBD"].ToString());
                        cmd.Parameters.AddWithValue("@IFIRMCOL2", cmpnm);
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }

                    // Selects only rows whose left firm matches, which is every row the insert
                    // loop created, and maps the twelve paired fields to Column1 to Column12.
                    string ds1 = "select APOS_TEMPSI.IPBCODECOL1 as Column1,APOS_TEMPSI.IBCODECOL1 as Column2,APOS_TEMPSI.IDESCCOL1 as Column3,APOS_TEMPSI.IMRPCOL1 as Column4,APOS_TEMPSI.IPBCODECOL2 as Column5,APOS_TEMPSI.IBCODECOL2 as Column6,APOS_TEMPSI.IDESCCOL2 as Column7,APOS_TEMPSI.IMRPCOL2 as Column8,APOS_TEMPSI.IRATECOL1 as Column9,APOS_TEMPSI.IRATECOL2 as Column10,APOS_TEMPSI.IBBD1 as Column11,APOS_TEMPSI.IBBD2 as Column12 from APOS_TEMPSI where APOS_TEMPSI.IFIRMCOL1=@FIRM1 ";
                    da = new SqlDataAdapter(ds1, con);
                     da.SelectCommand.Parameters.AddWithValue("@FIRM1", cmpnm);
                    DataSet dts = new DataSet();
                    // The paired rows are copied into the in-memory DataSet here, so the deletes
                    // that follow do not empty the report already handed to the viewer.
                    da.Fill(dts);
                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\THERMALBARCODEBARA.rpt");

                    report.SetDataSource(dts.Tables[0]);

                    report.SetParameterValue("CMPNAME", cmpnm);
                    crystalReportViewer1.ReportSource = report;

                    // ptype is still "1" on this path, so GETQUERY deletes all of the firm's
                    // VPRINT '1' rows in AUTO_SUBITEM. The following DTEMPSI call clears the
                    // pairing table.
                    GETQUERY();

                    DTEMPSI();

                }
                
                else
                {

                    // Any type not matched above falls through to this label layout, using the
                    // single-item query repeated iqty times.
                    string ds1 = "SELECT  Item_Code, Description,BarCode_Print,BarCode, Rate FROM APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
                    da = new SqlDataAdapter(ds1, con);
                    da.SelectCommand.Parameters.AddWithValue("@Item_Code", icode ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@POS_Code", pos ?? "");
                    da.SelectCommand.Parameters.AddWithValue("@Firm", cmpnm);
                    dt = new DataTable();
                    ReportDocument report = new ReportDocument();
                    report.Load(@"C:\JALNOREX\THERMALBARCODETCLABEL.rpt");
                    int rw = 0;
                    int tr = 0;
                    for (int ert = tr; ert < tr + iqty; ert++)
                    {
                        if (rw <= ert)
                        {
                            con.Open();
                            da.Fill(dt);
                            con.Close();
                        }
                    }
                    report.SetDataSource(dt);

                    // This layout's CMPNAME parameter gets the label text lbl rather than the firm
                    // name, while the query still filters by cmpnm.
                    report.SetParameterValue("CMPNAME", lbl);
                    report.SetParameterValue("MRP", mrp);
                    crystalReportViewer1.ReportSource = report;
                }

            }
            catch (SqlException sqlError)
            {
                // Shows the full exception text. The remaining branch steps are skipped, and the
                // viewer keeps whatever source it already had.
                MessageBox.Show(sqlError.ToString());

            }
            catch (Exception generalEx)
            {

                MessageBox.Show(generalEx.ToString());

            }

            finally
            {
                // Ensures the connection is closed when an exception is thrown between an Open and
                // its Close. Closing an already closed SqlConnection is allowed.
                con.Close();

            }
        }
        /// <summary>
        /// Removes printed rows from the AUTO_SUBITEM queue for the current firm (cmpnm). Which
        /// rows go depends on ptype, so ptype must be set before the call.
        /// </summary>
        private void GETQUERY()
        {
            try
            {

                // The "1" case and the final else run the same delete, so any ptype other than "2"
                // removes every VPRINT '1' row of the firm, whatever its BTYPE.
                if (ptype == "1")
                {
                    string st = "delete from AUTO_SUBITEM where Firm=@Firm and VPRINT='1'";
                    cmd = new SqlCommand(st, con);
                    cmd.Parameters.AddWithValue("@Firm", cmpnm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else if (ptype == "2")
                {
                    // Limits the delete to BTYPE 'SEL' rows, so queued rows of other types stay
                    // for later prints.
                    string st = "delete from AUTO_SUBITEM where BTYPE='SEL' and Firm=@Firm and VPRINT='1'";
                    cmd = new SqlCommand(st, con);
                    cmd.Parameters.AddWithValue("@Firm", cmpnm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    string st = "delete from AUTO_SUBITEM where Firm=@Firm and VPRINT='1'";
                    cmd = new SqlCommand(st, con);
                    cmd.Parameters.AddWithValue("@Firm", cmpnm);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
            }

            catch (SqlException sqlError)
            {
                // Errors are shown and then swallowed, so the caller carries on as if the delete
                // had finished.
                MessageBox.Show(sqlError.ToString());
            }
            catch (Exception generalEx)
            {
                MessageBox.Show(generalEx.ToString());
            }
            finally
            {
                con.Close();
            }

        }

        /// <summary>
        /// Clears APOS_TEMPSI for the current firm. T33X35A calls it before filling the pairs and
        /// again after the report data has been read.
        /// </summary>
        private void DTEMPSI()
        {
            
            try
            {

                // The first delete removes rows whose left column belongs to this firm. That
                // covers every row the T33X35A insert loop creates.
                string st = "delete from APOS_TEMPSI where IFIRMCOL1=@FIRM1";
                cmd = new SqlCommand(st, con);
                cmd.Parameters.AddWithValue("@FIRM1", cmpnm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // The second delete catches rows whose right column is this firm but whose left
                // column belongs to another firm. If the first delete throws, this one is skipped
                // and the catch reports the error.
                string stA = "delete from APOS_TEMPSI where IFIRMCOL2=@FIRM2";
                cmd = new SqlCommand(stA, con);
                cmd.Parameters.AddWithValue("@FIRM2", cmpnm);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

            }

            catch (SqlException sqlError)
            {
                MessageBox.Show(sqlError.ToString());
            }
            catch (Exception generalEx)
            {
                MessageBox.Show(generalEx.ToString());
            }
            finally
            {
                con.Close();
            }

        }



    }//class
}//namespace
