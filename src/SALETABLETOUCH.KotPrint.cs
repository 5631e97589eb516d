/*
 * Prints kitchen order tickets for the touch sale form and fetches the form's current order
 * number. PRINTKOT sends a text file to the KOT printer through a PrintDocument. Its PrintPage
 * handler reads lines from the shared reader field using the shared font field, so both fields
 * must be set before Print is called. btnFKOT_Click checks that the typed order exists and, when
 * order printing is on, loads the order lines into a DataTable and prints a Crystal report once
 * per copy. GETCURRODER asks a stored procedure for the order number and prefix, and all database
 * work shares the form's con and cmd fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;

namespace POS
{
    public partial class SALETABLETOUCH : Form
    {
        /// <summary>
        /// Reads the fixed KOT text file. The reader is closed after printing and again in finally,
        /// so it is released even when Print throws. Any error is shown in a message box.
        /// </summary>
        private void PRINTKOT()
        {
            try
            {

                string printerName = kotprntname;
                string fileName = "C:\\JALNOREX\\KOT.txt";

                // reader and verdana10Font are form fields, not locals, because
                // PrintTextFileHandler reads them on every page.
                reader = new StreamReader(fileName);
                verdana10Font = new Font("Verdana", 7);

                PrintDocument toPrint = new PrintDocument();
                toPrint.PrinterSettings.PrinterName = printerName;

                // Print raises PrintPage until the handler sets HasMorePages to false. The reader
                // keeps its position between calls, so each page continues where the last one
                // stopped.
                toPrint.PrintPage += PrintTextFileHandler;
                toPrint.Print();

                if (reader != null)
                {
                    reader.Close();
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

        }

        /// <summary>
        /// Draws as many file lines as fit in the margin height, starting at a fixed top offset of
        /// 5 rather than MarginBounds.Top. For example, a margin height of 1000 and a font height
        /// of 12 give 83.33. count then runs from 0 to 83, so up to 84 lines are drawn.
        /// </summary>
        private void PrintTextFileHandler(Object sender, PrintPageEventArgs ppeArgs)
        {
            try
            {
                Graphics g = ppeArgs.Graphics;
                float linesPerPage = 0;
                float yPos = 0;
                int count = 0;
                float leftMargin = 2;
                float topMargin = 5;
                string line = null;
                linesPerPage = ppeArgs.MarginBounds.Height / verdana10Font.GetHeight(g);

                // The count test comes first, so once the page is full no further line is read and
                // lost. The last read result stays in line.
                while (count < linesPerPage && ((line = reader.ReadLine()) != null))
                {
                    yPos = topMargin + (count * verdana10Font.GetHeight(g));
                    g.DrawString(line, verdana10Font, Brushes.Black, leftMargin, yPos, new StringFormat());
                    count++;
                }

                // line is non-null only when the loop stopped because the page was full; null
                // means the file ended.
                if (line != null)
                    ppeArgs.HasMorePages = true;
                else
                    ppeArgs.HasMorePages = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void SALETABLETOUCH_FormClosed(object sender, FormClosedEventArgs e)
        {

        }


        private void btnFKOT_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtOrderNo.Text.Trim()))
                {
                    MessageBox.Show("ORDER NO. SHOULDN'T EMPTY", "EMPTY", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // This first query only tests whether the order exists for this POS, firm and
                // session; SubTotal itself is never read.
                con.Open();

                String que = "select SubTotal from APOS_OrderPrint where POS_Code=@POS_Code and Order_No=@Order_No and Firm=@Firm and Session=@Session";
                cmd = new SqlCommand(que, con);

                cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                cmd.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                cmd.Parameters.AddWithValue("@Session", session);
                cmd.Parameters.AddWithValue("@Firm", firm);

                readKOTORDER = cmd.ExecuteReader();
                if (readKOTORDER != null && readKOTORDER.HasRows)
                {
                    // The connection is closed here because SqlDataAdapter.Fill opens and closes a
                    // closed connection by itself.
                    con.Close();

                    // When orderprint is anything but "Y", the order is found but nothing prints
                    // and no message appears.
                    if (orderprint == "Y")
                    {

                        OrderKotTypeConfigure();

                        // Booking lines are joined to the print header on order number and
                        // session. @Date is converted with style 103, day/month/year. This query
                        // filters POS by cmbPOS.Text, while the existence check uses getposcode.
                        String qu = @"SELECT APOS_OrderBooking.Order_No, APOS_OrderBooking.Item_Code, APOS_OrderBooking.Item_Description, APOS_OrderBooking.Quantity, APOS_OrderBooking.Rate, APOS_OrderBooking.NetAmount, APOS_OrderBooking.Date, APOS_OrderBooking.POS_Code,APOS_OrderBooking.OItemNote,APOS_OrderBooking.OWeightType, APOS_OrderPrint.Discount,APOS_OrderBooking.TableNo,APOS_OrderBooking.KOTQTY, APOS_OrderPrint.Order_Type, APOS_OrderPrint.Firm FROM APOS_OrderBooking  INNER JOIN APOS_OrderPrint on APOS_OrderBooking.Order_No=APOS_OrderPrint.Order_No and APOS_OrderBooking.Session=APOS_OrderPrint.Session  where APOS_OrderBooking.POS_Code=@POS_Code and APOS_OrderBooking.Order_No=@Order_No and APOS_OrderBooking.Date=Convert(DateTime,@Date,103) and APOS_OrderBooking.Firm=@Firm and APOS_OrderBooking.Session=@Session";

                        da = new SqlDataAdapter(qu, con);
                        da.SelectCommand.Parameters.AddWithValue("@POS_Code", cmbPOS.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Order_No", txtOrderNo.Text.Trim());
                        da.SelectCommand.Parameters.AddWithValue("@Date", date ?? string.Empty);
                        da.SelectCommand.Parameters.AddWithValue("@Firm", firm ?? string.Empty);
                        da.SelectCommand.Parameters.AddWithValue("@Session", session ?? string.Empty);
                        dt = new DataTable();
                        da.Fill(dt);

                        if (dt.Rows.Count > 0)
                        {
                            // One report is loaded, printed and disposed per copy. With ocopies 2
                            // that happens twice; with zero or less, nothing prints.
                            for (int i = 0; i < ocopies; i++)
                            {

                                ReportDocument crp = new ReportDocument();
                              

                                // The report file name is optype followed by "F.rpt" in the fixed
                                // folder.
                                crp.Load("C:\\JALNOREX\\" + optype + "F.rpt");
                                crp.SetDataSource(dt);
                                    crp.SetParameterValue("SNO", sno);

                                    crp.PrintOptions.PrinterName = kotprntname;
                                    // Prints one collated copy; the two zero page numbers mean
                                    // every page.
                                    crp.PrintToPrinter(1, true, 0, 0);
                                    crp.Close();
                                 
                                    crp.Dispose();
                            }
                        }
                    }

                }
                else
                {
                    MessageBox.Show("Order No. Not Found");
                    return;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "ERROR 9592", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR 9596", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every path, including the early returns from the catch blocks, so the
                // connection is never left open.
                con.Close();
            }
        }

        private void GETCURRODER()
        {

            try
            {


                if (sbs == "Y")
                {
                    cmd = new SqlCommand("GETCURRORDER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@OrderBill", "O-Order");
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@SBS", "Y");
                    cmd.Parameters.AddWithValue("@Type", "1");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // The output parameters are VarChar(30) and are read only after
                    // ExecuteNonQuery. If the procedure returns NULL, ToString gives an empty
                    // order number.
                    cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@Prefix", SqlDbType.VarChar, 30);
                    cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@Prefix"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    txtOrderNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                    sertknprefix = cmd.Parameters["@Prefix"].Value.ToString();
                }
                else
                {
                    cmd = new SqlCommand("GETCURRORDER", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@OrderBill", "O-Order");
                    cmd.Parameters.AddWithValue("@POS_Code", getposcode);
                    cmd.Parameters.AddWithValue("@SBS", "N");
                    cmd.Parameters.AddWithValue("@Type", "0");
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add("@CurrNo", SqlDbType.VarChar, 30);
                    cmd.Parameters.Add("@Prefix", SqlDbType.VarChar, 30);
                    cmd.Parameters["@CurrNo"].Direction = ParameterDirection.Output;
                    cmd.Parameters["@Prefix"].Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                    txtOrderNo.Text = cmd.Parameters["@CurrNo"].Value.ToString();
                    sertknprefix = cmd.Parameters["@Prefix"].Value.ToString();
                }
            }


            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "Error 9651", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error 9655", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Closes the connection even when ExecuteNonQuery throws after con.Open, which
                // skips the close inside the branch.
                con.Close();
            }
        }
    }
}
