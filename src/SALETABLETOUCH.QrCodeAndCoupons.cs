using System;


using System.Linq;


using System.Data;


using System.Drawing;


using System.Windows.Forms;

using System.Speech.Synthesis;


using System.Data.SqlClient;



using System.Net.Mail;

using CrystalDecisions.CrystalReports.Engine;

using CrystalDecisions.Shared;

using CrystalDecisions.Windows.Forms;

using ClosedXML.Excel;


using ExcelDataReader;


using Zen.Barcode;

using OpenQA.Selenium.Chrome;

using OpenQA.Selenium;


namespace POS

{
    public partial class SALETABLETOUCH : Form

    {

        #region"common"



        /// <summary>
        /// Builds the payment link by concatenating the form's account fields, the net amount text
        /// and tranremark as they stand, with the currency fixed to INR.
        /// </summary>
        void GENERATEQRCODE()

        {

            try

            {

                // The comparison is exact and case-sensitive. Any other defqr value takes the
                // UPI-id branch.
                if (defqr.Equals("ACCOUNT QR"))

                {

                       // With no account number, nothing is drawn or saved.
                       if (!String.IsNullOrEmpty(accountno))

                        {

                            Image qr = qrcode.Draw("upi://pay?pa=" + accountno + "@" + ifsccode + ".ifsc.npci" + "&pn=" + accountname + "&am=" + txtNAmount.Text.Trim() + "&tn=" + tranremark + "&cu=INR", 70);

                            // The file name is path + POS text + "-" + the bill number after
                            // GetReplaceValue + "-" + session + "PQR.jpg", so path must already
                            // end with a separator. A later call for the same POS, bill and
                            // session writes to the same name.
                            qr.Save(path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR" + ".jpg");

                        }

                }

                else

                {

                        if (!String.IsNullOrEmpty(accountupi))

                        {

                            // Here accountupi is used whole as the payee address, with no IFSC
                            // part added.
                            Image qr = qrcode.Draw("upi://pay?pa=" + accountupi + "&pn=" + accountname + "&am=" + txtNAmount.Text.Trim() + "&tn=" + tranremark + "&cu=INR", 70);

                            qr.Save(path + cmbPOS.Text.Trim() + "-" + POS.Class.REPLACEPATTERN.GetReplaceValue(txtBillNo.Text.Trim()) + "-" + session + "PQR" + ".jpg");

                        }

                }



            }

            catch (Exception ex)

            {

                // Any failure, including a bad path, is only shown in a message box and the caller
                // carries on.
                MessageBox.Show(ex.Message);

            }

        }



        /// <summary>
        /// Issues coupons for the bill. When coupnval is "A", the amount tested and stored is
        /// txtNAmount; for any other value it is txtTAXAMT. Both branches are otherwise the same.
        /// </summary>
        void GENERATECOUPON()

        {

            try

            {



                if (coupnval == "A")

                {

                    // EndDate must be strictly after the bill date, so a range ending on the bill
                    // date itself is skipped.
                    string s = "select MinAmount,MaxAmount from AUTO_COUPONRANGE where Active='Y' and EndDate>@EndDate";

                    da = new SqlDataAdapter(s, con);

                    da.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(date));

                    dt = new DataTable();

                    da.Fill(dt);

                    // Every listed range is tested. If ranges overlap, each one that matches
                    // inserts its own row, and all those rows carry the same coupon number.
                    foreach (DataRow dr in dt.AsEnumerable())

                    {

                        couminvalue = dr["MinAmount"].ToString();

                        coumaxvalue = dr["MaxAmount"].ToString();



                        // Both bounds are inclusive: an amount of 500 matches 500–999 and also
                        // 100–500. Non-numeric text throws here and lands in the general catch.
                        if (Convert.ToDouble(txtNAmount.Text.Trim()) >= Convert.ToDouble(couminvalue) && Convert.ToDouble(txtNAmount.Text.Trim()) <= Convert.ToDouble(coumaxvalue))

                        {

                            // Looks the range up again by its min/max pair to fetch the coupon
                            // amount and validity dates. Only the first returned row is used.
                            string s1 = "select CouAmount,FromDate,ToDate from AUTO_COUPONRANGE where MinAmount=@MinAmount and MaxAmount=@MaxAmount and Active='Y' and EndDate>@EndDate";

                            da = new SqlDataAdapter(s1, con);

                            da.SelectCommand.Parameters.AddWithValue("@MinAmount", dr["MinAmount"].ToString());

                            da.SelectCommand.Parameters.AddWithValue("@MaxAmount", dr["MaxAmount"].ToString());

                            da.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(date));

                            ds = new DataSet();

                            da.Fill(ds, "AUTO_COUPONRANGE");

                            if (ds.Tables["AUTO_COUPONRANGE"].Rows.Count > 0)

                            {

                                // These fields keep the last matched range's values after the
                                // method returns. If no range matches at all, percouamt keeps
                                // whatever it held before.
                                percouamt = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["couAmount"].ToString();

                                actcoufdate = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["FromDate"].ToString();

                                actcoutdate = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["ToDate"].ToString();

                                string i = "insert into AUTO_COUPON(Cust_Code,POS_Code,DPOS,CouponNo,BarCouponNo,BillNo,BillAmount,BillActAmount,CouponAmt,CouDate,ActFromDate,ActToDate,GU,Session,Firm)values(@Cust_Code,@POS_Code,@DPOS,@CouponNo,@BarCouponNo,@BillNo,@BillAmount,@BillActAmount,@CouponAmt,@CouDate,@ActFromDate,@ActToDate,@GU,@Session,@Firm)";

                                cmd = new SqlCommand(i, con);

                                cmd.Parameters.AddWithValue("@Cust_Code", billcustcode);

                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);

                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());

                                // The coupon number is the bill number plus the customer code
                                // after its first "G". Bill "105" with code "CG0042" gives
                                // "1050042". With no "G", IndexOf gives -1 and the whole code is
                                // appended.
                                cmd.Parameters.AddWithValue("@CouponNo", txtBillNo.Text.Trim() + billcustcode.Substring(billcustcode.IndexOf("G") + 1));

                                // Holds the same number wrapped in asterisks.
                                cmd.Parameters.AddWithValue("@BarCouponNo", "*" + txtBillNo.Text.Trim() + billcustcode.Substring(billcustcode.IndexOf("G") + 1) + "*");

                                cmd.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());

                                cmd.Parameters.AddWithValue("@BillAmount", txtNAmount.Text.Trim());

                                cmd.Parameters.AddWithValue("@BillActAmount", gactamt);

                                cmd.Parameters.AddWithValue("@CouponAmt", percouamt);

                                cmd.Parameters.AddWithValue("@CouDate", Convert.ToDateTime(date));

                                cmd.Parameters.AddWithValue("@ActFromDate", Convert.ToDateTime(actcoufdate));

                                cmd.Parameters.AddWithValue("@ActToDate", Convert.ToDateTime(actcoutdate));

                                // GU starts as "N"; UPDATECOUSTATUS sets it to "Y" on redemption.
                                cmd.Parameters.AddWithValue("@GU", "N");

                                cmd.Parameters.AddWithValue("@Session", session);

                                cmd.Parameters.AddWithValue("@Firm", firm);

                                // The connection is opened only for the insert, since Fill opens
                                // and closes it by itself. An exception before Close is covered by
                                // the finally block.
                                con.Open();

                                cmd.ExecuteNonQuery();

                                con.Close();

                            }

                            else

                            {

                                // Reached only when the second lookup finds nothing for a pair the
                                // first query returned.
                                percouamt = "0.00";

                            }



                        }



                    }





                }

                else

                {

                    string s = "select MinAmount,MaxAmount from AUTO_COUPONRANGE where Active='Y' and EndDate>@EndDate";

                    da = new SqlDataAdapter(s, con);

                    da.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(date));

                    dt = new DataTable();

                    da.Fill(dt);

                    foreach (DataRow dr in dt.AsEnumerable())

                    {

                        couminvalue = dr["MinAmount"].ToString();

                        coumaxvalue = dr["MaxAmount"].ToString();

                        // Same range test as the other branch, but against the taxable amount.
                        if (Convert.ToDouble(txtTAXAMT.Text.Trim()) >= Convert.ToDouble(couminvalue) && Convert.ToDouble(txtTAXAMT.Text.Trim()) <= Convert.ToDouble(coumaxvalue))

                        {

                            string s1 = "select CouAmount,FromDate,ToDate from AUTO_COUPONRANGE where MinAmount=@MinAmount and MaxAmount=@MaxAmount and Active='Y' and EndDate>@EndDate";

                            da = new SqlDataAdapter(s1, con);

                            da.SelectCommand.Parameters.AddWithValue("@MinAmount", dr["MinAmount"].ToString());

                            da.SelectCommand.Parameters.AddWithValue("@MaxAmount", dr["MaxAmount"].ToString());

                            da.SelectCommand.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(date));

                            ds = new DataSet();

                            da.Fill(ds, "AUTO_COUPONRANGE");

                            if (ds.Tables["AUTO_COUPONRANGE"].Rows.Count > 0)

                            {

                                percouamt = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["couAmount"].ToString();

                                actcoufdate = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["FromDate"].ToString();

                                actcoutdate = ds.Tables["AUTO_COUPONRANGE"].Rows[0]["ToDate"].ToString();

                                string i = "insert into AUTO_COUPON(Cust_Code,POS_Code,DPOS,CouponNo,BarCouponNo,BillNo,BillAmount,BillActAmount,CouponAmt,CouDate,ActFromDate,ActToDate,GU,Session,Firm)values(@Cust_Code,@POS_Code,@DPOS,@CouponNo,@BarCouponNo,@BillNo,@BillAmount,@BillActAmount,@CouponAmt,@CouDate,@ActFromDate,@ActToDate,@GU,@Session,@Firm)";

                                cmd = new SqlCommand(i, con);

                                cmd.Parameters.AddWithValue("@Cust_Code", billcustcode);

                                cmd.Parameters.AddWithValue("@POS_Code", getposcode);

                                cmd.Parameters.AddWithValue("@DPOS", cmbPOS.Text.Trim());

                                cmd.Parameters.AddWithValue("@CouponNo", txtBillNo.Text.Trim() + billcustcode.Substring(billcustcode.IndexOf("G") + 1));

                                cmd.Parameters.AddWithValue("@BarCouponNo", "*" + txtBillNo.Text.Trim() + billcustcode.Substring(billcustcode.IndexOf("G") + 1) + "*");

                                cmd.Parameters.AddWithValue("@BillNo", txtBillNo.Text.Trim());

                                // In this branch BillAmount records the taxable amount, not the
                                // net amount.
                                cmd.Parameters.AddWithValue("@BillAmount", txtTAXAMT.Text.Trim());

                                cmd.Parameters.AddWithValue("@BillActAmount", gactamt);

                                cmd.Parameters.AddWithValue("@CouponAmt", percouamt);

                                cmd.Parameters.AddWithValue("@CouDate", Convert.ToDateTime(date));

                                cmd.Parameters.AddWithValue("@ActFromDate", Convert.ToDateTime(actcoufdate));

                                cmd.Parameters.AddWithValue("@ActToDate", Convert.ToDateTime(actcoutdate));

                                cmd.Parameters.AddWithValue("@GU", "N");

                                cmd.Parameters.AddWithValue("@Session", session);

                                cmd.Parameters.AddWithValue("@Firm", firm);

                                con.Open();

                                cmd.ExecuteNonQuery();

                                con.Close();

                            }

                            else

                            {

                                percouamt = "0.00";

                            }

                        }

                    }



                }



            }

            catch (SqlException ex)

            {

                // SQL errors and all other errors are only displayed. Rows already inserted for
                // earlier ranges stay in place.
                MessageBox.Show(ex.Message);

            }

            catch (Exception ex)

            {

                MessageBox.Show(ex.Message);

            }

            finally

            {

                // Closing here keeps con closed whichever way the try block ends, so the next Open
                // does not fail on an open connection.
                con.Close();

            }

        }



        /// <summary>
        /// Redeems the coupon in gcoucode against the current bill, recording the bill number and
        /// date on the coupon row.
        /// </summary>
        void UPDATECOUSTATUS()

        {

            try

            {

                // An empty or null coupon code makes the method do nothing.
                if (!String.IsNullOrEmpty(gcoucode))

                {

                    string i2;

                    // The row is found by coupon number, session and firm only. GU is not tested,
                    // so running this again overwrites ABillNo and ABillDate with the later bill.
                    i2 = "update AUTO_COUPON set GU='Y',ABillNo=@ABillNo,ABillDate=@ABillDate where CouponNo=@CouponNo and Session=@Session and Firm=@Firm";

                    // With appcpncc "Y", only the customer who was issued the coupon can redeem
                    // it. Under any other value, any customer's bill can redeem it.
                    if (appcpncc == "Y")

                    {

                        i2 += " and Cust_Code=@Cust_Code";

                    }

                    cmd = new SqlCommand(i2, con);

                    cmd.Parameters.AddWithValue("@ABillNo", txtBillNo.Text.Trim());

                    cmd.Parameters.AddWithValue("@ABillDate", Convert.ToDateTime(date));

                    cmd.Parameters.AddWithValue("@CouponNo", gcoucode);

                    if (appcpncc == "Y")

                    {

                        // This parameter is added under the same condition as the clause above, so
                        // the SQL text and the parameter list always agree.
                        cmd.Parameters.AddWithValue("@Cust_Code", billcustcode);

                    }

                    cmd.Parameters.AddWithValue("@Session", session);

                    cmd.Parameters.AddWithValue("@Firm", firm);

                    con.Open();

                    cmd.ExecuteNonQuery();

                    // The number of rows updated is not checked, so a code that matches no row
                    // passes silently.
                    con.Close();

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

        #endregion

    }

}
