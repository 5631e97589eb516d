/*
 * Sets which menu entries this form shows after sign-in, using the userlevel value and the
 * APOS_ActiveFeature table. It first starts the clock and form timers. For any user other than
 * "Admin" it runs one query per module name, sets each entry from the Active value of the first
 * returned row, and hides the entry when no row comes back. For userlevel exactly "Admin" it
 * switches entries on in bulk, with no queries, and calls KEYASSIGN. Every lookup reuses the
 * form's shared con, da and ds fields, so the lookups run one after another on a single
 * connection, and the first failure stops the rest.
 */
using System;
using System.Data;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Management;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.Sockets;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using CrystalDecisions.CrystalReports.Engine;
using Newtonsoft.Json;
using CrystalDecisions.Shared;
using EMailAddress = System.Net.Mail.MailAddress;
using Microsoft.VisualBasic;
using System.Net.Mail;
using Microsoft.VisualBasic.CompilerServices;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System.Web;
using Keys = System.Windows.Forms.Keys;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        /// <summary>
        /// Runs after sign-in. It starts the clock timers, then sets which menu entries are visible
        /// based on userlevel. Non-admins get one lookup per module in APOS_ActiveFeature. Admins
        /// get every entry switched on and their shortcut keys assigned. Any exception skips the
        /// remaining menu settings and is shown to the user; timer4 still starts, and the
        /// connection is still closed in finally.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // A Windows Forms timer raises Tick through the UI message loop, so neither timer1 nor
            // tmrClock can tick until this handler returns; the 10 millisecond interval only takes
            // effect after that. These timer steps come before the try, so an exception here
            // leaves the handler without reaching the finally that closes con.
            timer1.Interval = 10;
            timer1.Enabled = true;
            // tmrClock is enabled together with its separator label, so the separator becomes
            // visible only once a user has reached this handler.
            tmrClock.Enabled = true;
            tslblClockSeparator.Visible = true;
            // Calling the tick handler directly runs its work once now, so what it updates is
            // current before the first tmrClock interval passes. It receives null for both the
            // sender and the event arguments, so that handler must accept nulls.
            tmrClock_Tick(null, null);

            // Everything from the userlevel test to timer4.Start is inside this try, so one
            // failing lookup ends the whole sequence. Entries set before the failure keep their
            // new visibility, and entries after it keep whatever visibility they had before the
            // handler ran.
            try
            {
                // The comparison is ordinal and case-sensitive. "admin" or "ADMIN" therefore take
                // this per-module path, and so does a null userlevel, because null != "Admin" is
                // true.
                if (userlevel != "Admin")
                {
                    // Each lookup builds its SQL from a fixed literal with '=' on Module_Name. The
                    // text must match the stored row as the column's collation compares it, and
                    // any difference in spelling or spacing returns no rows, which hides the
                    // entry.
                    string selecttr = "select Active from APOS_ActiveFeature where Module_Name='Wastage'";
                    // da and ds are form fields that are replaced on every lookup. Fill opens con
                    // itself when it is closed and closes it again afterwards, but it leaves an
                    // already open connection open, so the finally block still closes con.
                    da = new SqlDataAdapter(selecttr, con);
                    ds = new DataSet();
                    // "APOS_ActiveFeature" here names the DataTable inside the new DataSet, not
                    // only the SQL table. The ds.Tables lookups below must use the same string;
                    // otherwise they return null and the Rows access throws
                    // NullReferenceException, which goes to the general catch.
                    da.Fill(ds, "APOS_ActiveFeature");
                    // The row count guards the Rows[0] access, which would otherwise throw
                    // IndexOutOfRangeException when the module has no row. If several rows share
                    // one Module_Name, only Rows[0] is read, and without ORDER BY the server
                    // decides which row comes first.
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        // Active is read as text, lowercased and parsed. A bit value of true gives
                        // "True", then "true", which parses to true. A NULL column gives an empty
                        // string, and that, like "1" or "yes", makes Convert.ToBoolean throw
                        // FormatException, which ends every later lookup.
                        goodsWastageToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        goodsWastageToolStripMenuItem.Visible = false;
                        // Only in this no-row case is the Wastage shortcut cleared. When a row
                        // exists with Active false, the entry is hidden but its ShortcutKeys value
                        // stays as it was.
                        goodsWastageToolStripMenuItem.ShortcutKeys = Keys.None;
                    }

                    // 'Manage Sale' drives manageSaleToolStripMenuItem. Its no-row branch only
                    // hides the entry and, unlike the Wastage block, leaves its shortcut keys
                    // alone.
                    string selecttr16 = "select Active from APOS_ActiveFeature where Module_Name='Manage Sale'";
                    da = new SqlDataAdapter(selecttr16, con);
                    // The DataSet is rebuilt for each lookup so the table holds only this query's
                    // rows. If the earlier DataSet were reused, Fill would append to the same
                    // table, and Rows[0] would still be the Wastage row.
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        // Example: a 'Manage Sale' row with Active = 0 in a bit column gives
                        // "False", then "false", so the entry is hidden. The Wastage entry keeps
                        // the value it was just given, because each block writes only its own
                        // item.
                        manageSaleToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        manageSaleToolStripMenuItem.Visible = false;
                    }

                    // 'Sale Register' and 'Sale Register(Time Wise)' are separate rows with
                    // separate items, so one can be shown to a non-admin while the other is
                    // hidden.
                    string selecttr15 = "select Active from APOS_ActiveFeature where Module_Name='Sale Register'";
                    da = new SqlDataAdapter(selecttr15, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        // If this conversion throws, the Manage Sale and Wastage entries already
                        // hold their new visibility, while 'Purchase Register' and every lookup
                        // after it are never run.
                        saleRegisterToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        saleRegisterToolStripMenuItem.Visible = false;
                    }

                    // 'Purchase Register' has its own row, so a purchase register can be enabled
                    // without the sale register, and the other way round.
                    string selecttr14 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Register'";
                    da = new SqlDataAdapter(selecttr14, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        purchaseRegisterToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        purchaseRegisterToolStripMenuItem.Visible = false;
                    }

                    // The row for 'Sale Purchase Tax' drives only
                    // salePurchaseTaxToolStripMenuItem. It does not affect the later 'Sale
                    // Purchase Consolidated' entry, which has its own lookup.
                    string selecttr28 = "select Active from APOS_ActiveFeature where Module_Name='Sale Purchase Tax'";
                    da = new SqlDataAdapter(selecttr28, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        salePurchaseTaxToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        salePurchaseTaxToolStripMenuItem.Visible = false;
                    }

                    // The module text 'VAT & SAT OUTPUT' controls gSTOutputToolStripMenuItem, so
                    // the row name and the field name do not match. Inside a SQL string literal
                    // compared with '=', the '&' is an ordinary character.
                    string selecttr27 = "select Active from APOS_ActiveFeature where Module_Name='VAT & SAT OUTPUT'";
                    da = new SqlDataAdapter(selecttr27, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        gSTOutputToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        gSTOutputToolStripMenuItem.Visible = false;
                    }

                    // 'Category Wise Sale Report' is a different row from 'Category/Sale Report'
                    // further down. Each controls its own item, so renaming one row in the table
                    // affects only one entry.
                    string selecttr01 = "select Active from APOS_ActiveFeature where Module_Name='Category Wise Sale Report'";
                    da = new SqlDataAdapter(selecttr01, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        // An Active value with surrounding spaces, such as ' true ', still parses
                        // to true, because the string parse behind Convert.ToBoolean trims
                        // whitespace. A value of 't' throws instead.
                        categoryWiseSaleReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        categoryWiseSaleReportToolStripMenuItem.Visible = false;
                    }


                    // 'Item Sales Report' drives itemSalesReportToolStripMenuItem. A missing row
                    // hides it, as in every block that has an explicit else.
                    string selecttr02 = "select Active from APOS_ActiveFeature where Module_Name='Item Sales Report'";
                    da = new SqlDataAdapter(selecttr02, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        itemSalesReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        itemSalesReportToolStripMenuItem.Visible = false;
                    }


                    // The '/' in 'Top/Bottom Item Sale Report' has no special meaning in an '='
                    // comparison, so the row must contain that exact text, slash included.
                    string selecttr03 = "select Active from APOS_ActiveFeature where Module_Name='Top/Bottom Item Sale Report'";
                    da = new SqlDataAdapter(selecttr03, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        topBottomItemSalesReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        topBottomItemSalesReportToolStripMenuItem.Visible = false;
                    }


                    // The lookup text 'Category Wise Item Sale with Tax & Discount' must match the
                    // stored name in full. A row stored under a shorter name would return nothing
                    // here and hide the entry.
                    string selecttr04 = "select Active from APOS_ActiveFeature where Module_Name='Category Wise Item Sale with Tax & Discount'";
                    da = new SqlDataAdapter(selecttr04, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.Visible = false;
                    }


                    // 'Daily Group Wise Item Sale Report' controls
                    // dailyGroupWiseItemSalesReportToolStripMenuItem. The field name says "Sales"
                    // while the module text says "Sale", so searches for one may not find the
                    // other.
                    string selecttr05 = "select Active from APOS_ActiveFeature where Module_Name='Daily Group Wise Item Sale Report'";
                    da = new SqlDataAdapter(selecttr05, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        dailyGroupWiseItemSalesReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        dailyGroupWiseItemSalesReportToolStripMenuItem.Visible = false;
                    }


                    // The 'Item/Size Stock Report' row decides
                    // itemSizeStockReportToolStripMenuItem only. Stock entries further down each
                    // have their own rows.
                    string selecttr06 = "select Active from APOS_ActiveFeature where Module_Name='Item/Size Stock Report'";
                    da = new SqlDataAdapter(selecttr06, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        itemSizeStockReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        itemSizeStockReportToolStripMenuItem.Visible = false;
                    }


                    // 'Item Wise Margin Report' is separate from the later 'Bill Wise Margin
                    // Report' and 'Bill Wise Lot Margin Report' rows, so each margin report can be
                    // shown on its own.
                    string selecttr07 = "select Active from APOS_ActiveFeature where Module_Name='Item Wise Margin Report'";
                    da = new SqlDataAdapter(selecttr07, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        itemWiseMarginReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        itemWiseMarginReportToolStripMenuItem.Visible = false;
                    }


                    // 'Sale Report' sets salesReportToolStripMenuItem1. The numeric suffix is part
                    // of the field name, so writing to the form's other similarly named item would
                    // change a different menu entry. 'Sale Report(Monthly)' is its own row further
                    // down.
                    string selecttr08 = "select Active from APOS_ActiveFeature where Module_Name='Sale Report'";
                    da = new SqlDataAdapter(selecttr08, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        salesReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        salesReportToolStripMenuItem1.Visible = false;
                    }


                    // The 'Wallet' row controls walletPlusToolStripMenuItem. The wallet
                    // sub-entries such as 'Wallet Add Value' are looked up one by one later, so
                    // hiding this entry does not change their Visible values.
                    string selecttr09 = "select Active from APOS_ActiveFeature where Module_Name='Wallet'";
                    da = new SqlDataAdapter(selecttr09, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        walletPlusToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        walletPlusToolStripMenuItem.Visible = false;
                    }


                    // 'Employee' drives employeePlusToolStripMenuItem. Each lookup is a separate
                    // round trip to the server, so this handler's total time grows with the number
                    // of modules checked.
                    string selecttr10 = "select Active from APOS_ActiveFeature where Module_Name='Employee'";
                    da = new SqlDataAdapter(selecttr10, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        employeePlusToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        employeePlusToolStripMenuItem.Visible = false;
                    }


                    // 'Cash/Credit Sale Report' sets cashCreditSaleReportToolStripMenuItem; the
                    // slash is part of the literal row name.
                    string selecttr00 = "select Active from APOS_ActiveFeature where Module_Name='Cash/Credit Sale Report'";
                    da = new SqlDataAdapter(selecttr00, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        cashCreditSaleReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        cashCreditSaleReportToolStripMenuItem.Visible = false;
                    }


                    // 'Sale Return Report' and 'Sale Return Cancel Report' below, and 'Sale
                    // Return' much later, are three rows driving three items, so enabling returns
                    // does not enable the return reports.
                    string selecttr11 = "select Active from APOS_ActiveFeature where Module_Name='Sale Return Report'";
                    da = new SqlDataAdapter(selecttr11, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        salesReturnReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        salesReturnReportToolStripMenuItem.Visible = false;
                    }


                    // If the 'Sale Return Cancel Report' row holds a NULL Active value, ToString
                    // gives an empty string and the conversion throws, so all lookups from 'Sale
                    // Person Wise Sales' onward are not run on this sign-in.
                    string selecttr21 = "select Active from APOS_ActiveFeature where Module_Name='Sale Return Cancel Report'";
                    da = new SqlDataAdapter(selecttr21, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        salesReturnCancelReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        salesReturnCancelReportToolStripMenuItem.Visible = false;
                    }


                    // 'Sale Person Wise Sales' drives salePersonWiseSalesToolStripMenuItem1,
                    // another field whose trailing digit must be kept when editing.
                    string selecttr12 = "select Active from APOS_ActiveFeature where Module_Name='Sale Person Wise Sales'";
                    da = new SqlDataAdapter(selecttr12, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        salePersonWiseSalesToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        salePersonWiseSalesToolStripMenuItem1.Visible = false;
                    }


                    // The 'Discount Register' row is separate from 'Discount Master' further down,
                    // which controls the discount setup entry rather than this register.
                    string selecttr13 = "select Active from APOS_ActiveFeature where Module_Name='Discount Register'";
                    da = new SqlDataAdapter(selecttr13, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        discountRegisterToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        discountRegisterToolStripMenuItem1.Visible = false;
                    }


                    // 'Tax Collection Report' controls taxCollectionReportToolStripMenuItem1
                    // independently of 'Tax Computation' and the GST rows.
                    string selecttr17 = "select Active from APOS_ActiveFeature where Module_Name='Tax Collection Report'";
                    da = new SqlDataAdapter(selecttr17, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        taxCollectionReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        taxCollectionReportToolStripMenuItem1.Visible = false;
                    }
                    // 'Sale Register(Time Wise)' contains parentheses with no spaces around them;
                    // the stored Module_Name must match that exact form.
                    string selecttr18 = "select Active from APOS_ActiveFeature where Module_Name='Sale Register(Time Wise)'";
                    da = new SqlDataAdapter(selecttr18, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        salesRegisterTimeWiseToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        salesRegisterTimeWiseToolStripMenuItem1.Visible = false;
                    }


                    // 'Cashier Collection Summary' sets
                    // cashierCollectionSummaryToolStripMenuItem1. A false or missing row hides the
                    // entry for every non-admin user, because the query does not filter by user.
                    string selecttr23 = "select Active from APOS_ActiveFeature where Module_Name='Cashier Collection Summary'";
                    da = new SqlDataAdapter(selecttr23, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        cashierCollectionSummaryToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        cashierCollectionSummaryToolStripMenuItem1.Visible = false;
                    }
                    // 'Cancelled Bill Report' is looked up after 'Cashier Collection Summary' in
                    // this order. The order does not change the outcome unless a lookup fails, in
                    // which case only the entries before the failure are updated.
                    string selecttr22 = "select Active from APOS_ActiveFeature where Module_Name='Cancelled Bill Report'";
                    da = new SqlDataAdapter(selecttr22, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        cancelledBillReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        cancelledBillReportToolStripMenuItem.Visible = false;
                    }



                    // The first 'Bill Operation' lookup sets billOperationToolStripMenuItem5. The
                    // same module name is queried again later for billOperationToolStripMenuItem4,
                    // so both entries follow one row.
                    string selecttr24 = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                    da = new SqlDataAdapter(selecttr24, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        billOperationToolStripMenuItem5.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        billOperationToolStripMenuItem5.Visible = false;
                    }



                    // 'Bill Modified Report' is a report entry, separate from the later 'Bill
                    // Modification' row that controls billModifyToolStripMenuItem.
                    string selecttr19 = "select Active from APOS_ActiveFeature where Module_Name='Bill Modified Report'";
                    da = new SqlDataAdapter(selecttr19, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        billModifiedReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        billModifiedReportToolStripMenuItem.Visible = false;
                    }


                    // 'Group/Sale Report', 'Category/Sale Report', 'Group Report', 'Brand/Group
                    // Report' and 'Brand/Sale Report' follow in a run. Each reads its own row, so
                    // any one can be hidden while the others stay visible.
                    string selecttr30 = "select Active from APOS_ActiveFeature where Module_Name='Group/Sale Report'";
                    da = new SqlDataAdapter(selecttr30, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        groupSaleReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        groupSaleReportToolStripMenuItem1.Visible = false;
                    }
                    // 'Category/Sale Report' sets categorySaleReportToolStripMenuItem1, which is
                    // distinct from categoryWiseSaleReportToolStripMenuItem set earlier from
                    // 'Category Wise Sale Report'.
                    string selecttr31 = "select Active from APOS_ActiveFeature where Module_Name='Category/Sale Report'";
                    da = new SqlDataAdapter(selecttr31, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        categorySaleReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        categorySaleReportToolStripMenuItem1.Visible = false;
                    }
                    // 'Group Report' with no suffix matches only a row with exactly that text; it
                    // does not match 'Group/Sale Report' or 'Brand/Group Report'.
                    string selecttr32 = "select Active from APOS_ActiveFeature where Module_Name='Group Report'";
                    da = new SqlDataAdapter(selecttr32, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        groupReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        groupReportToolStripMenuItem1.Visible = false;
                    }
                    // 'Brand/Group Report' controls brandGroupReportToolStripMenuItem1. A missing
                    // row hides the entry rather than leaving the designer default.
                    string selecttr33 = "select Active from APOS_ActiveFeature where Module_Name='Brand/Group Report'";
                    da = new SqlDataAdapter(selecttr33, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        brandGroupReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        brandGroupReportToolStripMenuItem1.Visible = false;
                    }
                    // 'Brand/Sale Report' drives brandSaleReportToolStripMenuItem1 on its own row.
                    string selecttr34 = "select Active from APOS_ActiveFeature where Module_Name='Brand/Sale Report'";
                    da = new SqlDataAdapter(selecttr34, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        brandSaleReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        brandSaleReportToolStripMenuItem1.Visible = false;
                    }
                    // 'Item Utilization Report' sets itemUtilizationReportToolStripMenuItem1,
                    // another field whose numeric suffix is part of its name.
                    string selecttr35 = "select Active from APOS_ActiveFeature where Module_Name='Item Utilization Report'";
                    da = new SqlDataAdapter(selecttr35, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        itemUtilizationReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        itemUtilizationReportToolStripMenuItem1.Visible = false;
                    }

                    // 'BarCode Printing' controls printBarCodeToolStripMenuItem, while 'Barcode
                    // Print Report', queried later with different capitalisation, controls the
                    // barcode report entry.
                    string selecttr36 = "select Active from APOS_ActiveFeature where Module_Name='BarCode Printing'";
                    da = new SqlDataAdapter(selecttr36, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        printBarCodeToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        printBarCodeToolStripMenuItem.Visible = false;
                    }


                    // The 'Data Initialization' row decides initializationToolStripMenuItem. A
                    // non-admin sees this entry only when the table explicitly marks it active.
                    string selecttr37 = "select Active from APOS_ActiveFeature where Module_Name='Data Initialization'";
                    da = new SqlDataAdapter(selecttr37, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        initializationToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        initializationToolStripMenuItem.Visible = false;
                    }


                    // The module text 'Operator Set' drives operationSetToolStripMenuItem1, so the
                    // row name and the field name differ.
                    string selecttr38 = "select Active from APOS_ActiveFeature where Module_Name='Operator Set'";
                    da = new SqlDataAdapter(selecttr38, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        operationSetToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        operationSetToolStripMenuItem1.Visible = false;
                    }

                    // 'Import Sale(Tally)' sets importSaleToolStripMenuItem. Its purchase
                    // counterpart below uses a different field from the plain 'Import Purchase'
                    // lookup much later.
                    string selecttr39 = "select Active from APOS_ActiveFeature where Module_Name='Import Sale(Tally)'";
                    da = new SqlDataAdapter(selecttr39, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        importSaleToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        importSaleToolStripMenuItem.Visible = false;
                    }

                    // 'Import Purchase(Tally)' drives importPurchaseToolStripMenuItem1, while
                    // 'Import Purchase' later drives importPurchaseToolStripMenuItem without the
                    // suffix. The two rows and the two items must not be swapped.
                    string selecttr49 = "select Active from APOS_ActiveFeature where Module_Name='Import Purchase(Tally)'";
                    da = new SqlDataAdapter(selecttr49, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        importPurchaseToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        importPurchaseToolStripMenuItem1.Visible = false;
                    }

                    // One 'Sale Graph' row controls two entries, the date-wise and the month-wise
                    // sale graphs, so they are always shown or hidden together for non-admins.
                    string selecttr51 = "select Active from APOS_ActiveFeature where Module_Name='Sale Graph'";
                    da = new SqlDataAdapter(selecttr51, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        sALEGRAPHDATEWISEToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                        // The same Rows[0] value is converted a second time for the month-wise
                        // entry. If it cannot be parsed, the first conversion already throws, and
                        // neither graph entry changes.
                        sALEGRAPHMONTHWISEToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        // With no 'Sale Graph' row, both graph entries are hidden together, which
                        // keeps the pair in step with the row-present branch.
                        sALEGRAPHDATEWISEToolStripMenuItem.Visible = false;
                        sALEGRAPHMONTHWISEToolStripMenuItem.Visible = false;
                    }
                    // 'Purchase Graph' works the same way as 'Sale Graph': one row sets both the
                    // date-wise and month-wise purchase graph entries.
                    string selecttr52 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Graph'";
                    da = new SqlDataAdapter(selecttr52, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        pURCHASEGRAPHDATEWISEToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                        // Both purchase graph entries read the same cell, so a true value shows
                        // both and a false value hides both.
                        pURCHASEGRAPHMONTHWISEToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        pURCHASEGRAPHDATEWISEToolStripMenuItem.Visible = false;
                        pURCHASEGRAPHMONTHWISEToolStripMenuItem.Visible = false;
                    }
                    // The 'Tax Computation' row drives taxComputationToolStripMenuItem only.
                    string selecttr53 = "select Active from APOS_ActiveFeature where Module_Name='Tax Computation'";
                    da = new SqlDataAdapter(selecttr53, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        taxComputationToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        taxComputationToolStripMenuItem.Visible = false;
                    }
                    // The module text 'GST REPORT' is upper case and sets
                    // gSTOutwardReportToolStripMenuItem. Whether it matches a row stored in
                    // another case depends on the column's collation.
                    string selecttr59 = "select Active from APOS_ActiveFeature where Module_Name='GST REPORT'";
                    da = new SqlDataAdapter(selecttr59, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        gSTOutwardReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        gSTOutwardReportToolStripMenuItem.Visible = false;
                    }
                    // The 'POS BILLING' row controls saleDashboardToolStripMenuItem, so the entry
                    // named as a dashboard follows the billing module's flag.
                    string selecttr60 = "select Active from APOS_ActiveFeature where Module_Name='POS BILLING'";
                    da = new SqlDataAdapter(selecttr60, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        saleDashboardToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        saleDashboardToolStripMenuItem.Visible = false;
                    }
                    // 'DELETE BILL' sets dELETEBILLToolStripMenuItem. For non-admins, this entry
                    // is shown only when the row exists and parses to true.
                    string selecttr61 = "select Active from APOS_ActiveFeature where Module_Name='DELETE BILL'";
                    da = new SqlDataAdapter(selecttr61, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        dELETEBILLToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        dELETEBILLToolStripMenuItem.Visible = false;
                    }
                    // 'Create Recipe' drives createMenuRecipeToolStripMenuItem, whose field name
                    // has the extra word "Menu" that the module text lacks.
                    string selecttr62 = "select Active from APOS_ActiveFeature where Module_Name='Create Recipe'";
                    da = new SqlDataAdapter(selecttr62, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        createMenuRecipeToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        createMenuRecipeToolStripMenuItem.Visible = false;
                    }
                    // The accounting entries start with 'Balance Sheet'. Each of 'BANK ENTRY',
                    // 'Party Ledger', 'PROFIT LOSS ACCOUNT', 'Trading Account' and 'Account Group'
                    // below has its own row.
                    string selecttr63 = "select Active from APOS_ActiveFeature where Module_Name='Balance Sheet'";
                    da = new SqlDataAdapter(selecttr63, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        balanceSheetToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        balanceSheetToolStripMenuItem.Visible = false;
                    }
                    // 'BANK ENTRY' is written in upper case, like several other module names here,
                    // and must match the stored text under the column's collation.
                    string selecttr64 = "select Active from APOS_ActiveFeature where Module_Name='BANK ENTRY'";
                    da = new SqlDataAdapter(selecttr64, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        bankEntryToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        bankEntryToolStripMenuItem.Visible = false;
                    }
                    // The module text 'Party Ledger' sets partLedgerToolStripMenuItem; the field
                    // name drops letters from "Party".
                    string selecttr65 = "select Active from APOS_ActiveFeature where Module_Name='Party Ledger'";
                    da = new SqlDataAdapter(selecttr65, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        partLedgerToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        partLedgerToolStripMenuItem.Visible = false;
                    }
                    // 'PROFIT LOSS ACCOUNT' drives profitLossAccountToolStripMenuItem. A row
                    // stored with an ampersand or slash between the words would not match.
                    string selecttr66 = "select Active from APOS_ActiveFeature where Module_Name='PROFIT LOSS ACCOUNT'";
                    da = new SqlDataAdapter(selecttr66, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        profitLossAccountToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        profitLossAccountToolStripMenuItem.Visible = false;
                    }
                    // 'Trading Account' matches only that exact text. The later 'Trading
                    // Account(Order Type)' row controls a separate entry.
                    string selecttr67 = "select Active from APOS_ActiveFeature where Module_Name='Trading Account'";
                    da = new SqlDataAdapter(selecttr67, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        tradingAccountToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        tradingAccountToolStripMenuItem.Visible = false;
                    }
                    // 'Account Group' controls createAccountGroupToolStripMenuItem.
                    string selecttr68 = "select Active from APOS_ActiveFeature where Module_Name='Account Group'";
                    da = new SqlDataAdapter(selecttr68, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        createAccountGroupToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        createAccountGroupToolStripMenuItem.Visible = false;
                    }
                    // 'GST INPUT Report' sets gSTInwardReportToolStripMenuItem, the inward
                    // counterpart of the 'GST REPORT' entry set earlier.
                    string selecttr69 = "select Active from APOS_ActiveFeature where Module_Name='GST INPUT Report'";
                    da = new SqlDataAdapter(selecttr69, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        gSTInwardReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        gSTInwardReportToolStripMenuItem.Visible = false;
                    }
                    // 'GSTR3B' drives gSTR3BToolStripMenuItem from its own row.
                    string selecttr70 = "select Active from APOS_ActiveFeature where Module_Name='GSTR3B'";
                    da = new SqlDataAdapter(selecttr70, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        gSTR3BToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        gSTR3BToolStripMenuItem.Visible = false;
                    }
                    // The 'Sale Return' row controls the sale return entry, separate from the
                    // 'Sale Return Report' and 'Sale Return Cancel Report' entries set earlier.
                    string selecttr71 = "select Active from APOS_ActiveFeature where Module_Name='Sale Return'";
                    da = new SqlDataAdapter(selecttr71, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        saleReturnToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        saleReturnToolStripMenuItem.Visible = false;
                    }

                    // The wallet sub-entries start here. 'Wallet AD Card' sets
                    // activateDeActivateCardToolStripMenuItem, and its module text is used exactly
                    // as written.
                    string selecttr75 = "select Active from APOS_ActiveFeature where Module_Name='Wallet AD Card'";
                    da = new SqlDataAdapter(selecttr75, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        activateDeActivateCardToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        activateDeActivateCardToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Add Value' controls addValueToolStripMenuItem independently of the
                    // top-level 'Wallet' row, so a non-admin can see this sub-entry even when the
                    // wallet entry itself is hidden.
                    string selecttr76 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Add Value'";
                    da = new SqlDataAdapter(selecttr76, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        addValueToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        addValueToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Assign Gift' sets assignGiftToolStripMenuItem.
                    string selecttr77 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Assign Gift'";
                    da = new SqlDataAdapter(selecttr77, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        assignGiftToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        assignGiftToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Card Type' drives cardTypeToolStripMenuItem.
                    string selecttr78 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Card Type'";
                    da = new SqlDataAdapter(selecttr78, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        cardTypeToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        cardTypeToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Gift Master' controls giftMasterToolStripMenuItem.
                    string selecttr79 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Gift Master'";
                    da = new SqlDataAdapter(selecttr79, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        giftMasterToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        giftMasterToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Point as Discount' uses the singular "Point", while the next row,
                    // 'Wallet Points Calculation', uses the plural; each must match its stored
                    // name.
                    string selecttr80 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Point as Discount'";
                    da = new SqlDataAdapter(selecttr80, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        pointAsDiscountToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        pointAsDiscountToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Points Calculation' sets pointsCalculationToolStripMenuItem.
                    string selecttr81 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Points Calculation'";
                    da = new SqlDataAdapter(selecttr81, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        pointsCalculationToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        pointsCalculationToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Send Email' and 'Wallet Send SMS' are separate rows, so email and
                    // SMS sending can be enabled independently.
                    string selecttr82 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Send Email'";
                    da = new SqlDataAdapter(selecttr82, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        sendEmailToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        sendEmailToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Send SMS' drives sendSMSToolStripMenuItem.
                    string selecttr83 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Send SMS'";
                    da = new SqlDataAdapter(selecttr83, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        sendSMSToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        sendSMSToolStripMenuItem.Visible = false;
                    }

                    // 'Wallet Set SMS/Email' is a single row for both message kinds and controls
                    // setSMSEMAILMessageToolStripMenuItem.
                    string selecttr84 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Set SMS/Email'";
                    da = new SqlDataAdapter(selecttr84, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        setSMSEMAILMessageToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        setSMSEMAILMessageToolStripMenuItem.Visible = false;
                    }

                    // The module text 'Wallet Update Card' sets
                    // updateCustomeCardToolStripMenuItem, whose field name is spelled as it stands
                    // here.
                    string selecttr85 = "select Active from APOS_ActiveFeature where Module_Name='Wallet Update Card'";
                    da = new SqlDataAdapter(selecttr85, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        updateCustomeCardToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        updateCustomeCardToolStripMenuItem.Visible = false;
                    }



                    // 'OrderType Master' is written without a space, while the later 'Order Type
                    // Item Sale Report' has one; each lookup must match its own stored spelling.
                    string selecttr87 = "select Active from APOS_ActiveFeature where Module_Name='OrderType Master'";
                    da = new SqlDataAdapter(selecttr87, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        orderTypeMasterToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        orderTypeMasterToolStripMenuItem.Visible = false;
                    }

                    // 'OrderType Sale' drives orderTypeSaleReportToolStripMenuItem, the report
                    // entry, even though the module text does not include "Report".
                    string selecttr88 = "select Active from APOS_ActiveFeature where Module_Name='OrderType Sale'";
                    da = new SqlDataAdapter(selecttr88, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        orderTypeSaleReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        orderTypeSaleReportToolStripMenuItem.Visible = false;
                    }



                    // 'Transfer Issue Report' and 'Transfer Receipt Report' control the report
                    // entries, while 'Transfer Issue' and 'Transfer Receipt' further down control
                    // the transaction entries.
                    string selecttr91 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue Report'";
                    da = new SqlDataAdapter(selecttr91, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        transferIssueReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        transferIssueReportToolStripMenuItem.Visible = false;
                    }

                    // 'Transfer Receipt Report' sets transferReceiptReportToolStripMenuItem.
                    string selecttr92 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt Report'";
                    da = new SqlDataAdapter(selecttr92, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        transferReceiptReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        transferReceiptReportToolStripMenuItem.Visible = false;
                    }

                    // The module text 'Reference No' drives referenceNoSetupToolStripMenuItem.
                    string selecttr94 = "select Active from APOS_ActiveFeature where Module_Name='Reference No'";
                    da = new SqlDataAdapter(selecttr94, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        referenceNoSetupToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        referenceNoSetupToolStripMenuItem.Visible = false;
                    }



                    // 'Series Master' controls createSeriesToolStripMenuItem.
                    string selecttr96 = "select Active from APOS_ActiveFeature where Module_Name='Series Master'";
                    da = new SqlDataAdapter(selecttr96, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        createSeriesToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        createSeriesToolStripMenuItem.Visible = false;
                    }

                    // 'Customer' matches only that exact text, not 'Customer Profile', 'Customer
                    // Balance' or the other customer rows below, so it drives
                    // customerToolStripMenuItem1 alone.
                    string selecttr97 = "select Active from APOS_ActiveFeature where Module_Name='Customer'";
                    da = new SqlDataAdapter(selecttr97, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        customerToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        customerToolStripMenuItem1.Visible = false;
                    }

                    // This is the second query for 'Bill Operation', now setting
                    // billOperationToolStripMenuItem4. Both bill operation entries end up with the
                    // same visibility unless the row changes between the two queries.
                    string selecttr98 = "select Active from APOS_ActiveFeature where Module_Name='Bill Operation'";
                    da = new SqlDataAdapter(selecttr98, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        billOperationToolStripMenuItem4.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        billOperationToolStripMenuItem4.Visible = false;
                    }

                    // 'Barcode Print Report' differs only in capitalisation and wording from
                    // 'BarCode Printing'. It controls the report entry rather than the printing
                    // entry.
                    string selecttr100 = "select Active from APOS_ActiveFeature where Module_Name='Barcode Print Report'";
                    da = new SqlDataAdapter(selecttr100, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        barcodePrintReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        barcodePrintReportToolStripMenuItem.Visible = false;
                    }

                    // 'Configure Sms API' and 'Configure Sms Text', queried later, are separate
                    // rows for separate entries.
                    string selecttr71s = "select Active from APOS_ActiveFeature where Module_Name='Configure Sms API'";
                    da = new SqlDataAdapter(selecttr71s, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        configureSmsAPIToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        configureSmsAPIToolStripMenuItem.Visible = false;
                    }

                    // 'Change Item Tax Structure' sets changeItemTaxStructureToolStripMenuItem1.
                    string selecttr101 = "select Active from APOS_ActiveFeature where Module_Name='Change Item Tax Structure'";
                    da = new SqlDataAdapter(selecttr101, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        changeItemTaxStructureToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        changeItemTaxStructureToolStripMenuItem1.Visible = false;
                    }

                    // 'Change Item Code' drives changeItemCodeToolStripMenuItem1 from its own row.
                    string selecttr102 = "select Active from APOS_ActiveFeature where Module_Name='Change Item Code'";
                    da = new SqlDataAdapter(selecttr102, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        changeItemCodeToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        changeItemCodeToolStripMenuItem1.Visible = false;
                    }

                    // 'Bill Printer Setup' and 'Report Printer Setup' are looked up separately, so
                    // either printer setup entry can be offered alone.
                    string selecttr103 = "select Active from APOS_ActiveFeature where Module_Name='Bill Printer Setup'";
                    da = new SqlDataAdapter(selecttr103, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        billPrinterSetupToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        billPrinterSetupToolStripMenuItem.Visible = false;
                    }

                    // 'Report Printer Setup' sets reportPrinterSetupToolStripMenuItem1.
                    string selecttr104 = "select Active from APOS_ActiveFeature where Module_Name='Report Printer Setup'";
                    da = new SqlDataAdapter(selecttr104, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        reportPrinterSetupToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        reportPrinterSetupToolStripMenuItem1.Visible = false;
                    }

                    // 'Create/Alter Query' controls createAlterQueryToolStripMenuItem; the slash
                    // is part of the stored name.
                    string selecttr105 = "select Active from APOS_ActiveFeature where Module_Name='Create/Alter Query'";
                    da = new SqlDataAdapter(selecttr105, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        createAlterQueryToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        createAlterQueryToolStripMenuItem.Visible = false;
                    }

                    // The 'Customer Profile' row drives createCustomerToolStripMenuItem1, which is
                    // separate from customerToolStripMenuItem1 set from the plain 'Customer' row.
                    string selecttr106 = "select Active from APOS_ActiveFeature where Module_Name='Customer Profile'";
                    da = new SqlDataAdapter(selecttr106, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        createCustomerToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        createCustomerToolStripMenuItem1.Visible = false;
                    }

                    // 'Reprint Bill' sets reprintBillToolStripMenuItem.
                    string selecttr107 = "select Active from APOS_ActiveFeature where Module_Name='Reprint Bill'";
                    da = new SqlDataAdapter(selecttr107, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        reprintBillToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        reprintBillToolStripMenuItem.Visible = false;
                    }

                    // The module text 'Day End(Selected Date)' controls
                    // dateChangeToolStripMenuItem1, so the field is named after the date change
                    // while the row is named after the day end.
                    string selecttr109 = "select Active from APOS_ActiveFeature where Module_Name='Day End(Selected Date)'";
                    da = new SqlDataAdapter(selecttr109, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        dateChangeToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        dateChangeToolStripMenuItem1.Visible = false;
                    }


                    // 'Create Session' drives sESSIONToolStripMenuItem.
                    string selecttr131 = "select Active from APOS_ActiveFeature where Module_Name='Create Session'";
                    da = new SqlDataAdapter(selecttr131, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        sESSIONToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        sESSIONToolStripMenuItem.Visible = false;
                    }
                    // 'Configure Sms Text' sets configureSmsTextToolStripMenuItem. It comes after
                    // 'Create Session' in this order even though it pairs with 'Configure Sms
                    // API'; the order matters only when a lookup fails.
                    string selecttr72 = "select Active from APOS_ActiveFeature where Module_Name='Configure Sms Text'";
                    da = new SqlDataAdapter(selecttr72, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        configureSmsTextToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        configureSmsTextToolStripMenuItem.Visible = false;
                    }


                    // 'External Device' controls externalDeviceToolStripMenuItem1.
                    string selecttr132 = "select Active from APOS_ActiveFeature where Module_Name='External Device'";
                    da = new SqlDataAdapter(selecttr132, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        externalDeviceToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        externalDeviceToolStripMenuItem1.Visible = false;
                    }




                    // The module text 'Table Wise Bill Report' drives
                    // tableBillReportToolStripMenuItem.
                    string selecttr136 = "select Active from APOS_ActiveFeature where Module_Name='Table Wise Bill Report'";
                    da = new SqlDataAdapter(selecttr136, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        tableBillReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        tableBillReportToolStripMenuItem.Visible = false;
                    }


                    // 'Order Type Item Sale Report' has a space in "Order Type", unlike 'OrderType
                    // Master' and 'OrderType Sale' above.
                    string selecttr139 = "select Active from APOS_ActiveFeature where Module_Name='Order Type Item Sale Report'";
                    da = new SqlDataAdapter(selecttr139, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        orderTypeItemSaleReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        orderTypeItemSaleReportToolStripMenuItem.Visible = false;
                    }


                    // 'Trading Account(Order Type)' controls
                    // tradingAccountOrderTypeToolStripMenuItem, separate from the plain trading
                    // account entry.
                    string selecttr140 = "select Active from APOS_ActiveFeature where Module_Name='Trading Account(Order Type)'";
                    da = new SqlDataAdapter(selecttr140, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        tradingAccountOrderTypeToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        tradingAccountOrderTypeToolStripMenuItem.Visible = false;
                    }



                    // 'Bulk Edit(Product)' and 'Bulk Edit(Product Menu)' are two rows for two
                    // entries, so bulk editing of products and of product menus is enabled
                    // separately.
                    string selecttr170 = "select Active from APOS_ActiveFeature where Module_Name='Bulk Edit(Product)'";
                    da = new SqlDataAdapter(selecttr170, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        editBulkProductToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        editBulkProductToolStripMenuItem.Visible = false;
                    }

                    // 'Bulk Edit(Product Menu)' sets editBulkProductMenuToolStripMenuItem.
                    string selecttr171 = "select Active from APOS_ActiveFeature where Module_Name='Bulk Edit(Product Menu)'";
                    da = new SqlDataAdapter(selecttr171, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        editBulkProductMenuToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        editBulkProductMenuToolStripMenuItem.Visible = false;
                    }

                    // The 'Customer Balance' row drives customerDebtorBalanceToolStripMenuItem.
                    string selecttr185 = "select Active from APOS_ActiveFeature where Module_Name='Customer Balance'";
                    da = new SqlDataAdapter(selecttr185, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        customerDebtorBalanceToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        customerDebtorBalanceToolStripMenuItem.Visible = false;
                    }

                    // 'Edit All Report Header' controls editAllReportHeaderToolStripMenuItem.
                    string selecttr186 = "select Active from APOS_ActiveFeature where Module_Name='Edit All Report Header'";
                    da = new SqlDataAdapter(selecttr186, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        editAllReportHeaderToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        editAllReportHeaderToolStripMenuItem.Visible = false;
                    }

                    // 'BackDate Utility' sets backDateUtilityToolStripMenuItem; the capital D
                    // inside "BackDate" is part of the literal.
                    string selecttr187 = "select Active from APOS_ActiveFeature where Module_Name='BackDate Utility'";
                    da = new SqlDataAdapter(selecttr187, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        backDateUtilityToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        backDateUtilityToolStripMenuItem.Visible = false;
                    }

                    // 'Database Backup' and 'Database Restore' have their own rows, so a non-admin
                    // can be allowed to back up without being allowed to restore.
                    string selecttr188 = "select Active from APOS_ActiveFeature where Module_Name='Database Backup'";
                    da = new SqlDataAdapter(selecttr188, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        databaseBackupToolStripMenuItem2.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        databaseBackupToolStripMenuItem2.Visible = false;
                    }

                    // 'Database Restore' drives databaseRestoreToolStripMenuItem.
                    string selecttr189 = "select Active from APOS_ActiveFeature where Module_Name='Database Restore'";
                    da = new SqlDataAdapter(selecttr189, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        databaseRestoreToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        databaseRestoreToolStripMenuItem.Visible = false;
                    }

                    // The module text 'Import Particulars' controls
                    // importMenuItemsToolStripMenuItem. It matches only that exact text, not
                    // 'Import Particulars Opening Balance', which follows.
                    string selecttr190 = "select Active from APOS_ActiveFeature where Module_Name='Import Particulars'";
                    da = new SqlDataAdapter(selecttr190, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        importMenuItemsToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        importMenuItemsToolStripMenuItem.Visible = false;
                    }

                    // 'Import Particulars Opening Balance' sets
                    // importParticularOpeningBalanceToolStripMenuItem.
                    string selecttr191 = "select Active from APOS_ActiveFeature where Module_Name='Import Particulars Opening Balance'";
                    da = new SqlDataAdapter(selecttr191, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        importParticularOpeningBalanceToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        importParticularOpeningBalanceToolStripMenuItem.Visible = false;
                    }

                    // 'Import Customer' and 'Import Customer Credit Limit' are separate rows; '='
                    // matches whole values, so the shorter name does not also match the longer
                    // row.
                    string selecttr192 = "select Active from APOS_ActiveFeature where Module_Name='Import Customer'";
                    da = new SqlDataAdapter(selecttr192, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        importCustomerToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        importCustomerToolStripMenuItem.Visible = false;
                    }

                    // 'Import Customer Credit Limit' drives
                    // importCustomerCreditLimitToolStripMenuItem1.
                    string selecttr193 = "select Active from APOS_ActiveFeature where Module_Name='Import Customer Credit Limit'";
                    da = new SqlDataAdapter(selecttr193, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        importCustomerCreditLimitToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        importCustomerCreditLimitToolStripMenuItem1.Visible = false;
                    }

                    // This plain 'Import Purchase' row sets importPurchaseToolStripMenuItem,
                    // without the numeric suffix; the Tally variant set earlier uses the field
                    // that ends in 1.
                    string selecttr194 = "select Active from APOS_ActiveFeature where Module_Name='Import Purchase'";
                    da = new SqlDataAdapter(selecttr194, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        importPurchaseToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        importPurchaseToolStripMenuItem.Visible = false;
                    }

                    // 'WhatsApp Automation' controls initializeWhatsAppToolStripMenuItem.
                    string selecttr195 = "select Active from APOS_ActiveFeature where Module_Name='WhatsApp Automation'";
                    da = new SqlDataAdapter(selecttr195, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        initializeWhatsAppToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        initializeWhatsAppToolStripMenuItem.Visible = false;
                    }

                    // The stock report lookups start here. Each stock entry from 'Stock Ledger'
                    // onward reads its own row.
                    string selecttr196 = "select Active from APOS_ActiveFeature where Module_Name='Stock Ledger'";
                    da = new SqlDataAdapter(selecttr196, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        stockLedgerToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        stockLedgerToolStripMenuItem1.Visible = false;
                    }

                    // 'Quantity On Hand' sets quantityOnHandToolStripMenuItem1.
                    string selecttr197 = "select Active from APOS_ActiveFeature where Module_Name='Quantity On Hand'";
                    da = new SqlDataAdapter(selecttr197, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        quantityOnHandToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        quantityOnHandToolStripMenuItem1.Visible = false;
                    }

                    // 'QOH with Different Purchase Cost' drives
                    // qOHWithDifferentPurchaseCostToolStripMenuItem, with the abbreviation kept
                    // exactly as in the row name.
                    string selecttr198 = "select Active from APOS_ActiveFeature where Module_Name='QOH with Different Purchase Cost'";
                    da = new SqlDataAdapter(selecttr198, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = false;
                    }

                    // 'Stock Item Check List' controls stockItemCheckListToolStripMenuItem1;
                    // "Check List" has a space here, unlike the later 'Transaction CheckList'.
                    string selecttr199 = "select Active from APOS_ActiveFeature where Module_Name='Stock Item Check List'";
                    da = new SqlDataAdapter(selecttr199, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        stockItemCheckListToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        stockItemCheckListToolStripMenuItem1.Visible = false;
                    }

                    // 'Stock Status with Purchase Rate on Date' is one of four 'Stock Status'
                    // rows, and each sets a different entry.
                    string selecttr200 = "select Active from APOS_ActiveFeature where Module_Name='Stock Status with Purchase Rate on Date'";
                    da = new SqlDataAdapter(selecttr200, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        stockStatusWithPurchaseRateOnDateToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        stockStatusWithPurchaseRateOnDateToolStripMenuItem.Visible = false;
                    }

                    // 'Physical Stock' sets physicalStockToolStripMenuItem2, whose suffix is 2.
                    string selecttr201 = "select Active from APOS_ActiveFeature where Module_Name='Physical Stock'";
                    da = new SqlDataAdapter(selecttr201, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        physicalStockToolStripMenuItem2.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        physicalStockToolStripMenuItem2.Visible = false;
                    }

                    // 'Stock Register' drives stockRegisterToolStripMenuItem1.
                    string selecttr202 = "select Active from APOS_ActiveFeature where Module_Name='Stock Register'";
                    da = new SqlDataAdapter(selecttr202, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        stockRegisterToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        stockRegisterToolStripMenuItem1.Visible = false;
                    }

                    // 'Days Stock' controls daysStockToolStripMenuItem1.
                    string selecttr203 = "select Active from APOS_ActiveFeature where Module_Name='Days Stock'";
                    da = new SqlDataAdapter(selecttr203, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        daysStockToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        daysStockToolStripMenuItem1.Visible = false;
                    }

                    // 'Receipt Issue Summary' sets receiptIssueSummaryToolStripMenuItem1.
                    string selecttr204 = "select Active from APOS_ActiveFeature where Module_Name='Receipt Issue Summary'";
                    da = new SqlDataAdapter(selecttr204, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        receiptIssueSummaryToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        receiptIssueSummaryToolStripMenuItem1.Visible = false;
                    }

                    // 'Stock Status on Date' matches only that exact text, not the longer 'Stock
                    // Status ... on Date' rows around it.
                    string selecttr205 = "select Active from APOS_ActiveFeature where Module_Name='Stock Status on Date'";
                    da = new SqlDataAdapter(selecttr205, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        stockStatusOnDateToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        stockStatusOnDateToolStripMenuItem1.Visible = false;
                    }

                    // 'Sale Purchase Consolidated' drives
                    // salePurchaseConsolidatedToolStripMenuItem1.
                    string selecttr206 = "select Active from APOS_ActiveFeature where Module_Name='Sale Purchase Consolidated'";
                    da = new SqlDataAdapter(selecttr206, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        salePurchaseConsolidatedToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        salePurchaseConsolidatedToolStripMenuItem1.Visible = false;
                    }

                    // 'Purchase Supplier Wise' and 'Supplier wise Item Purchase', further down,
                    // are different rows with different word order and capitalisation.
                    string selecttr207 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Supplier Wise'";
                    da = new SqlDataAdapter(selecttr207, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        purchaseSupplierWiseToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        purchaseSupplierWiseToolStripMenuItem1.Visible = false;
                    }

                    // 'Transaction CheckList' controls transactionCheckListToolStripMenuItem1.
                    string selecttr208 = "select Active from APOS_ActiveFeature where Module_Name='Transaction CheckList'";
                    da = new SqlDataAdapter(selecttr208, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        transactionCheckListToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        transactionCheckListToolStripMenuItem1.Visible = false;
                    }

                    // The module text 'Lots Reports' is plural in both words and sets
                    // lotsReportToolStripMenuItem1.
                    string selecttr209 = "select Active from APOS_ActiveFeature where Module_Name='Lots Reports'";
                    da = new SqlDataAdapter(selecttr209, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        lotsReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        lotsReportToolStripMenuItem1.Visible = false;
                    }

                    // 'Transaction Register' drives transactionRegisterToolStripMenuItem1, which
                    // is separate from the 'Transaction' menu row queried near the end.
                    string selecttr210 = "select Active from APOS_ActiveFeature where Module_Name='Transaction Register'";
                    da = new SqlDataAdapter(selecttr210, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        transactionRegisterToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        transactionRegisterToolStripMenuItem1.Visible = false;
                    }

                    // 'Item QOH Below ReOrder Level' controls
                    // itemQOHBelowReorderLevelToolStripMenuItem.
                    string selecttr211 = "select Active from APOS_ActiveFeature where Module_Name='Item QOH Below ReOrder Level'";
                    da = new SqlDataAdapter(selecttr211, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        itemQOHBelowReorderLevelToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        itemQOHBelowReorderLevelToolStripMenuItem.Visible = false;
                    }

                    // 'Stock Status with Item Sale' sets
                    // stockStatusWithItemSaleToolStripMenuItem1.
                    string selecttr212 = "select Active from APOS_ActiveFeature where Module_Name='Stock Status with Item Sale'";
                    da = new SqlDataAdapter(selecttr212, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        stockStatusWithItemSaleToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        stockStatusWithItemSaleToolStripMenuItem1.Visible = false;
                    }

                    // 'Supplier wise Item Purchase' uses a lower-case "wise", unlike most other
                    // module names here.
                    string selecttr214 = "select Active from APOS_ActiveFeature where Module_Name='Supplier wise Item Purchase'";
                    da = new SqlDataAdapter(selecttr214, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        supplierWiseItemPurchaseToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        supplierWiseItemPurchaseToolStripMenuItem.Visible = false;
                    }

                    // 'Stock Status on Sale Rate on Date' drives
                    // stockStatusOnSaleRateOnDateToolStripMenuItem on this path.
                    string selecttr215 = "select Active from APOS_ActiveFeature where Module_Name='Stock Status on Sale Rate on Date'";
                    da = new SqlDataAdapter(selecttr215, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        stockStatusOnSaleRateOnDateToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        stockStatusOnSaleRateOnDateToolStripMenuItem.Visible = false;
                    }

                    // The customer reports start with 'Customer Wise Sale Report', which sets
                    // customerWiseSaleReportToolStripMenuItem1.
                    string selecttr216 = "select Active from APOS_ActiveFeature where Module_Name='Customer Wise Sale Report'";
                    da = new SqlDataAdapter(selecttr216, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        customerWiseSaleReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        customerWiseSaleReportToolStripMenuItem1.Visible = false;
                    }

                    // 'Bill Wise Margin Report' and the next 'Bill Wise Lot Margin Report' are
                    // separate rows; only the exact text is matched.
                    string selecttr217 = "select Active from APOS_ActiveFeature where Module_Name='Bill Wise Margin Report'";
                    da = new SqlDataAdapter(selecttr217, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        billWiseMarginReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        billWiseMarginReportToolStripMenuItem.Visible = false;
                    }

                    // 'Bill Wise Lot Margin Report' controls
                    // billWiseLOTMarginReportToolStripMenuItem.
                    string selecttr220 = "select Active from APOS_ActiveFeature where Module_Name='Bill Wise Lot Margin Report'";
                    da = new SqlDataAdapter(selecttr220, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        billWiseLOTMarginReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        billWiseLOTMarginReportToolStripMenuItem.Visible = false;
                    }

                    // 'Customer Ledger' sets customerLedgerToolStripMenuItem1. It is separate from
                    // 'Party Ledger' in the accounting group.
                    string selecttr221 = "select Active from APOS_ActiveFeature where Module_Name='Customer Ledger'";
                    da = new SqlDataAdapter(selecttr221, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        customerLedgerToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        customerLedgerToolStripMenuItem1.Visible = false;
                    }



                    // 'Customer Group/Category Report' drives
                    // customerGroupCategoryReportToolStripMenuItem1; the slash is part of the
                    // name.
                    string selecttr222 = "select Active from APOS_ActiveFeature where Module_Name='Customer Group/Category Report'";
                    da = new SqlDataAdapter(selecttr222, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        customerGroupCategoryReportToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        customerGroupCategoryReportToolStripMenuItem1.Visible = false;
                    }


                    // 'Customer Amount Report' controls customerAmountReportToolStripMenuItem.
                    string selecttr223 = "select Active from APOS_ActiveFeature where Module_Name='Customer Amount Report'";
                    da = new SqlDataAdapter(selecttr223, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        customerAmountReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        customerAmountReportToolStripMenuItem.Visible = false;
                    }


                    // 'Discount Master' sets discountMasterToolStripMenuItem.
                    string selecttr224 = "select Active from APOS_ActiveFeature where Module_Name='Discount Master'";
                    da = new SqlDataAdapter(selecttr224, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        discountMasterToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        discountMasterToolStripMenuItem.Visible = false;
                    }



                    // The transaction entries follow, starting with 'Goods Order'. A failure in
                    // any of them leaves the later transaction and utility entries with their
                    // visibility from before sign-in.
                    string selecttr225 = "select Active from APOS_ActiveFeature where Module_Name='Goods Order'";
                    da = new SqlDataAdapter(selecttr225, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        goodsOrderToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        goodsOrderToolStripMenuItem.Visible = false;
                    }

                    // The 'Bill Modification' row controls billModifyToolStripMenuItem.
                    string selecttr226 = "select Active from APOS_ActiveFeature where Module_Name='Bill Modification'";
                    da = new SqlDataAdapter(selecttr226, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        billModifyToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        billModifyToolStripMenuItem.Visible = false;
                    }

                    // The query for 'Bill Refund' still runs, so a database failure here still
                    // stops the later lookups, but Active is never read.
                    string selecttr227 = "select Active from APOS_ActiveFeature where Module_Name='Bill Refund'";
                    da = new SqlDataAdapter(selecttr227, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        // Both branches hide the refund entry, so for non-admins it is hidden
                        // whether or not the row exists or is active. The admin block also hides
                        // it.
                        billRefundToolStripMenuItem2.Visible = false;
                    }
                    else
                    {
                        billRefundToolStripMenuItem2.Visible = false;
                    }

                    // 'Bill Split' follows the same pattern as 'Bill Refund': the row is fetched,
                    // but its Active value is not used.
                    string selecttr228 = "select Active from APOS_ActiveFeature where Module_Name='Bill Split'";
                    da = new SqlDataAdapter(selecttr228, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        // When a 'Bill Split' row exists, the entry is hidden but its shortcut
                        // keys are left as they were.
                        billSplitToolStripMenuItem3.Visible = false;
                    }
                    else
                    {
                        billSplitToolStripMenuItem3.Visible = false;
                        // With no 'Bill Split' row, the shortcut is also cleared. Apart from
                        // Wastage, this is the only place here that changes ShortcutKeys.
                        billSplitToolStripMenuItem3.ShortcutKeys = Keys.None;
                    }


                    // The module text 'Supplier Balance' sets suppOpnBalToolStripMenuItem.
                    string selecttr229 = "select Active from APOS_ActiveFeature where Module_Name='Supplier Balance'";
                    da = new SqlDataAdapter(selecttr229, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        suppOpnBalToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        suppOpnBalToolStripMenuItem.Visible = false;
                    }

                    // 'DayBook Management' drives dbManagementToolStripMenuItem1.
                    string selecttr230 = "select Active from APOS_ActiveFeature where Module_Name='DayBook Management'";
                    da = new SqlDataAdapter(selecttr230, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        dbManagementToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        dbManagementToolStripMenuItem1.Visible = false;
                    }

                    // 'AR Receipt' controls arReceiptToolStripMenuItem.
                    string selecttr231 = "select Active from APOS_ActiveFeature where Module_Name='AR Receipt'";
                    da = new SqlDataAdapter(selecttr231, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        arReceiptToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        arReceiptToolStripMenuItem.Visible = false;
                    }




                    // The module text 'Purchase Order' sets goodsPurchaseOrderToolStripMenuItem.
                    string selecttr233 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Order'";
                    da = new SqlDataAdapter(selecttr233, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        goodsPurchaseOrderToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        goodsPurchaseOrderToolStripMenuItem.Visible = false;
                    }

                    // 'Return' matches only that single word, not 'Sale Return' or the other
                    // return rows, and drives goodsReturnToolStripMenuItem1.
                    string selecttr234 = "select Active from APOS_ActiveFeature where Module_Name='Return'";
                    da = new SqlDataAdapter(selecttr234, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        goodsReturnToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        goodsReturnToolStripMenuItem1.Visible = false;
                    }

                    // 'Transfer Internal', 'Transfer Receipt' and 'Transfer Issue' set the
                    // transaction entries, whose fields end in 3, 1 and 2 respectively.
                    string selecttr235 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Internal'";
                    da = new SqlDataAdapter(selecttr235, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        transferInternalToolStripMenuItem3.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        transferInternalToolStripMenuItem3.Visible = false;
                    }

                    // 'Transfer Receipt' controls transferReceiptToolStripMenuItem1, not the
                    // 'Transfer Receipt Report' entry.
                    string selecttr236 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Receipt'";
                    da = new SqlDataAdapter(selecttr236, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        transferReceiptToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        transferReceiptToolStripMenuItem1.Visible = false;
                    }

                    // 'Transfer Issue' sets transferIssueToolStripMenuItem2.
                    string selecttr237 = "select Active from APOS_ActiveFeature where Module_Name='Transfer Issue'";
                    da = new SqlDataAdapter(selecttr237, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        transferIssueToolStripMenuItem2.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        transferIssueToolStripMenuItem2.Visible = false;
                    }



                    // The setup entries start here with 'Database Setting'. As with every other
                    // entry on this path, a missing row hides the entry rather than keeping the
                    // designer's default.
                    string selecttr238 = "select Active from APOS_ActiveFeature where Module_Name='Database Setting'";
                    da = new SqlDataAdapter(selecttr238, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        databaseSettingToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        databaseSettingToolStripMenuItem.Visible = false;
                    }

                    // 'Master Utility' controls masterUtilityToolStripMenuItem.
                    string selecttr239 = "select Active from APOS_ActiveFeature where Module_Name='Master Utility'";
                    da = new SqlDataAdapter(selecttr239, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        masterUtilityToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        masterUtilityToolStripMenuItem.Visible = false;
                    }

                    // 'Create Location' drives createLocationToolStripMenuItem.
                    string selecttr240 = "select Active from APOS_ActiveFeature where Module_Name='Create Location'";
                    da = new SqlDataAdapter(selecttr240, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        createLocationToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        createLocationToolStripMenuItem.Visible = false;
                    }

                    // 'Configure Membership' sets configureMembershipToolStripMenuItem.
                    string selecttr241 = "select Active from APOS_ActiveFeature where Module_Name='Configure Membership'";
                    da = new SqlDataAdapter(selecttr241, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        configureMembershipToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        configureMembershipToolStripMenuItem.Visible = false;
                    }

                    // 'Attributes' controls attributesToolStripMenuItem1.
                    string selecttr242 = "select Active from APOS_ActiveFeature where Module_Name='Attributes'";
                    da = new SqlDataAdapter(selecttr242, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        attributesToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        attributesToolStripMenuItem1.Visible = false;
                    }

                    // The 'Inventory' row sets inventoryToolStripMenuItem on this path.
                    string selecttr243 = "select Active from APOS_ActiveFeature where Module_Name='Inventory'";
                    da = new SqlDataAdapter(selecttr243, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        inventoryToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        inventoryToolStripMenuItem.Visible = false;
                    }

                    // 'Transaction' matches only that single word and controls
                    // transactionToolStripMenuItem1.
                    string selecttr244 = "select Active from APOS_ActiveFeature where Module_Name='Transaction'";
                    da = new SqlDataAdapter(selecttr244, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        transactionToolStripMenuItem1.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        transactionToolStripMenuItem1.Visible = false;
                    }

                    // The module text 'Purchase Demand' drives
                    // goodPurchaseDemandToolStripMenuItem.
                    string selecttr245 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Demand'";
                    da = new SqlDataAdapter(selecttr245, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        goodPurchaseDemandToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        goodPurchaseDemandToolStripMenuItem.Visible = false;
                    }

                    // The module text 'Sale NC' sets saleOfNCToolStripMenuItem.
                    string selecttr246 = "select Active from APOS_ActiveFeature where Module_Name='Sale NC'";
                    da = new SqlDataAdapter(selecttr246, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        saleOfNCToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        saleOfNCToolStripMenuItem.Visible = false;
                    }

                    // 'Hold Modified Report' and 'KOT Modified Report' are separate rows for two
                    // modification reports.
                    string selecttr247 = "select Active from APOS_ActiveFeature where Module_Name='Hold Modified Report'";
                    da = new SqlDataAdapter(selecttr247, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        holdModifiedReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        holdModifiedReportToolStripMenuItem.Visible = false;
                    }

                    // 'KOT Modified Report' controls kOTModifiedReportToolStripMenuItem.
                    string selecttr248 = "select Active from APOS_ActiveFeature where Module_Name='KOT Modified Report'";
                    da = new SqlDataAdapter(selecttr248, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        kOTModifiedReportToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        kOTModifiedReportToolStripMenuItem.Visible = false;
                    }

                    // The module text 'Change Bill Date' drives billDateChangeToolStripMenuItem.
                    string selecttr249 = "select Active from APOS_ActiveFeature where Module_Name='Change Bill Date'";
                    da = new SqlDataAdapter(selecttr249, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        billDateChangeToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        billDateChangeToolStripMenuItem.Visible = false;
                    }

                    // The monthly reports start with 'Sale Report(Monthly)', which is separate
                    // from the plain 'Sale Report' row.
                    string selecttr250 = "select Active from APOS_ActiveFeature where Module_Name='Sale Report(Monthly)'";
                    da = new SqlDataAdapter(selecttr250, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        saleReportMonthWiseToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        saleReportMonthWiseToolStripMenuItem.Visible = false;
                    }

                    // 'Credit Note Report(Monthly)' sets
                    // saleReturnCreditNoteReportMonthWiseToolStripMenuItem.
                    string selecttr251 = "select Active from APOS_ActiveFeature where Module_Name='Credit Note Report(Monthly)'";
                    da = new SqlDataAdapter(selecttr251, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        saleReturnCreditNoteReportMonthWiseToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        saleReturnCreditNoteReportMonthWiseToolStripMenuItem.Visible = false;
                    }

                    // 'Purchase Report(Monthly)' controls
                    // purchaseReportMonthWiseToolStripMenuItem.
                    string selecttr252 = "select Active from APOS_ActiveFeature where Module_Name='Purchase Report(Monthly)'";
                    da = new SqlDataAdapter(selecttr252, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        purchaseReportMonthWiseToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        purchaseReportMonthWiseToolStripMenuItem.Visible = false;
                    }

                    // 'Debit Note Report(Monthly)' drives
                    // purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem.
                    string selecttr253 = "select Active from APOS_ActiveFeature where Module_Name='Debit Note Report(Monthly)'";
                    da = new SqlDataAdapter(selecttr253, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem.Visible = false;
                    }

                    // The row 'SCPD Report(Monthly)' sets
                    // saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem.
                    string selecttr254 = "select Active from APOS_ActiveFeature where Module_Name='SCPD Report(Monthly)'";
                    da = new SqlDataAdapter(selecttr254, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem.Visible = false;
                    }

                    // 'Return/Debit Note Supplier Wise' is the last lookup. After a successful run
                    // on this path, da and ds still hold this query's adapter and result, and any
                    // later code reading those fields sees it.
                    string selecttr955 = "select Active from APOS_ActiveFeature where Module_Name='Return/Debit Note Supplier Wise'";
                    da = new SqlDataAdapter(selecttr955, con);
                    ds = new DataSet();
                    da.Fill(ds, "APOS_ActiveFeature");
                    if (ds.Tables["APOS_ActiveFeature"].Rows.Count > 0)
                    {
                        returnDebitNoteSupplierWiseToolStripMenuItem.Visible = Convert.ToBoolean(ds.Tables["APOS_ActiveFeature"].Rows[0]["Active"].ToString().ToLower());
                    }
                    else
                    {
                        returnDebitNoteSupplierWiseToolStripMenuItem.Visible = false;
                    }


                    // These entries have no feature row and are hidden for every non-admin
                    // whatever the table holds. They run only when every lookup above succeeded,
                    // because a failure jumps straight to a catch.
                    billTypeMasterToolStripMenuItem.Visible = false;
                    sETLOCALDBToolStripMenuItem.Visible = false;
                    sETPOSMACHINEWISEToolStripMenuItem.Visible = false;
                    billMismatchToolStripMenuItem.Visible = false;
                    billFoundNotFoundToolStripMenuItem.Visible = false;
                }


                // This repeats the earlier comparison, so for a given userlevel exactly one of the
                // two blocks runs. The admin block runs no queries, so APOS_ActiveFeature has no
                // effect on an "Admin" user's menu.
                if (userlevel == "Admin")
                {
                    // createUserToolStripMenuItem is set only here; on the non-admin path it keeps
                    // the visibility it had before sign-in.
                    stockLedgerToolStripMenuItem1.Visible = true;
                    createUserToolStripMenuItem.Visible = true;
                    quantityOnHandToolStripMenuItem1.Visible = true;
                    qOHWithDifferentPurchaseCostToolStripMenuItem.Visible = true;
                    stockItemCheckListToolStripMenuItem1.Visible = true;
                    stockStatusWithPurchaseRateOnDateToolStripMenuItem.Visible = true;
                    physicalStockToolStripMenuItem2.Visible = true;
                    stockRegisterToolStripMenuItem1.Visible = true;
                    daysStockToolStripMenuItem1.Visible = true;
                    receiptIssueSummaryToolStripMenuItem1.Visible = true;
                    stockStatusOnDateToolStripMenuItem1.Visible = true;
                    salePurchaseConsolidatedToolStripMenuItem1.Visible = true;
                    purchaseSupplierWiseToolStripMenuItem1.Visible = true;
                    transactionCheckListToolStripMenuItem1.Visible = true;
                    lotsReportToolStripMenuItem1.Visible = true;
                    transactionRegisterToolStripMenuItem1.Visible = true;
                    itemQOHBelowReorderLevelToolStripMenuItem.Visible = true;
                    stockStatusWithItemSaleToolStripMenuItem1.Visible = true;
                    supplierWiseItemPurchaseToolStripMenuItem.Visible = true;
                    stockStatusOnSaleRateOnDateToolStripMenuItem1.Visible = true;
                    customerWiseSaleReportToolStripMenuItem1.Visible = true;
                    billWiseMarginReportToolStripMenuItem.Visible = true;
                    billWiseLOTMarginReportToolStripMenuItem.Visible = true;
                    customerLedgerToolStripMenuItem1.Visible = true;
                    customerGroupCategoryReportToolStripMenuItem1.Visible = true;
                    customerAmountReportToolStripMenuItem.Visible = true;
                    discountMasterToolStripMenuItem.Visible = true;
                    goodsOrderToolStripMenuItem.Visible = true;
                    billModifyToolStripMenuItem.Visible = true;
                    // Even for admins, the refund and split entries are hidden, so no path in this
                    // handler shows either one.
                    billRefundToolStripMenuItem2.Visible = false;
                    billSplitToolStripMenuItem3.Visible = false;
                    suppOpnBalToolStripMenuItem.Visible = true;
                    customerDebtorBalanceToolStripMenuItem.Visible = true;
                    dbManagementToolStripMenuItem1.Visible = true;
                    arReceiptToolStripMenuItem.Visible = true;
                    goodsPurchaseOrderToolStripMenuItem.Visible = true;
                    goodsReturnToolStripMenuItem1.Visible = true;
                    transferInternalToolStripMenuItem3.Visible = true;
                    transferReceiptToolStripMenuItem1.Visible = true;
                    transferIssueToolStripMenuItem2.Visible = true;
                    databaseSettingToolStripMenuItem.Visible = true;
                    masterUtilityToolStripMenuItem.Visible = true;
                    createLocationToolStripMenuItem.Visible = true;
                    configureMembershipToolStripMenuItem.Visible = true;
                    attributesToolStripMenuItem1.Visible = true;
                    // From here the admin block switches on the entries that the non-admin path
                    // sets one by one, in a different order. Order does not matter here, because
                    // these plain assignments do not depend on each other.
                    goodsWastageToolStripMenuItem.Visible = true;
                    manageSaleToolStripMenuItem.Visible = true;
                    categoryWiseSaleReportToolStripMenuItem.Visible = true;
                    itemSalesReportToolStripMenuItem.Visible = true;
                    topBottomItemSalesReportToolStripMenuItem.Visible = true;
                    categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.Visible = true;
                    dailyGroupWiseItemSalesReportToolStripMenuItem.Visible = true;
                    itemSizeStockReportToolStripMenuItem.Visible = true;
                    itemWiseMarginReportToolStripMenuItem.Visible = true;
                    salesReportToolStripMenuItem1.Visible = true;
                    cashCreditSaleReportToolStripMenuItem.Visible = true;
                    salesReturnReportToolStripMenuItem.Visible = true;
                    salesReturnCancelReportToolStripMenuItem.Visible = true;
                    salePersonWiseSalesToolStripMenuItem1.Visible = true;
                    discountRegisterToolStripMenuItem1.Visible = true;
                    taxCollectionReportToolStripMenuItem1.Visible = true;
                    salesRegisterTimeWiseToolStripMenuItem1.Visible = true;
                    cashierCollectionSummaryToolStripMenuItem1.Visible = true;
                    cancelledBillReportToolStripMenuItem.Visible = true;
                    billOperationToolStripMenuItem5.Visible = true;
                    billModifiedReportToolStripMenuItem.Visible = true;
                    groupSaleReportToolStripMenuItem1.Visible = true;
                    categorySaleReportToolStripMenuItem1.Visible = true;
                    groupReportToolStripMenuItem1.Visible = true;
                    brandGroupReportToolStripMenuItem1.Visible = true;
                    brandSaleReportToolStripMenuItem1.Visible = true;
                    itemUtilizationReportToolStripMenuItem1.Visible = true;
                    printBarCodeToolStripMenuItem.Visible = true;
                    initializationToolStripMenuItem.Visible = true;
                    operationSetToolStripMenuItem1.Visible = true;
                    saleRegisterToolStripMenuItem.Visible = true;
                    purchaseRegisterToolStripMenuItem.Visible = true;
                    salePurchaseTaxToolStripMenuItem.Visible = true;
                    gSTOutputToolStripMenuItem.Visible = true;
                    walletPlusToolStripMenuItem.Visible = true;
                    importSaleToolStripMenuItem.Visible = true;
                    importPurchaseToolStripMenuItem1.Visible = true;
                    // All four graph entries are switched on individually here, whereas the
                    // non-admin path ties each pair to one row.
                    sALEGRAPHDATEWISEToolStripMenuItem.Visible = true;
                    sALEGRAPHMONTHWISEToolStripMenuItem.Visible = true;
                    pURCHASEGRAPHDATEWISEToolStripMenuItem.Visible = true;
                    pURCHASEGRAPHMONTHWISEToolStripMenuItem.Visible = true;
                    taxComputationToolStripMenuItem.Visible = true;
                    gSTOutwardReportToolStripMenuItem.Visible = true;
                    saleDashboardToolStripMenuItem.Visible = true;
                    inventoryReportsToolStripMenuItem.Visible = true;
                    transactionToolStripMenuItem1.Visible = true;
                    dELETEBILLToolStripMenuItem.Visible = true;
                    createMenuRecipeToolStripMenuItem.Visible = true;
                    balanceSheetToolStripMenuItem.Visible = true;
                    bankEntryToolStripMenuItem.Visible = true;
                    partLedgerToolStripMenuItem.Visible = true;
                    profitLossAccountToolStripMenuItem.Visible = true;
                    tradingAccountToolStripMenuItem.Visible = true;
                    createAccountGroupToolStripMenuItem.Visible = true;
                    gSTInwardReportToolStripMenuItem.Visible = true;
                    gSTR3BToolStripMenuItem.Visible = true;
                    saleReturnToolStripMenuItem.Visible = true;
                    activateDeActivateCardToolStripMenuItem.Visible = true;

                    addValueToolStripMenuItem.Visible = true;

                    assignGiftToolStripMenuItem.Visible = true;
                    cardTypeToolStripMenuItem.Visible = true;
                    cardTypeToolStripMenuItem.Visible = true;

                    giftMasterToolStripMenuItem.Visible = true;
                    pointAsDiscountToolStripMenuItem.Visible = true;
                    pointsCalculationToolStripMenuItem.Visible = true;
                    sendEmailToolStripMenuItem.Visible = true;
                    sendSMSToolStripMenuItem.Visible = true;
                    setSMSEMAILMessageToolStripMenuItem.Visible = true;
                    updateCustomeCardToolStripMenuItem.Visible = true;
                    orderTypeMasterToolStripMenuItem.Visible = true;
                    orderTypeSaleReportToolStripMenuItem.Visible = true;
                    // billTypeMasterToolStripMenuItem, together with sETLOCALDB,
                    // sETPOSMACHINEWISE, billMismatch and billFoundNotFound below, is visible only
                    // on this admin path, because the non-admin path always hides them.
                    billTypeMasterToolStripMenuItem.Visible = true;

                    goodPurchaseDemandToolStripMenuItem.Visible = true;
                    transferIssueReportToolStripMenuItem.Visible = true;

                    transferReceiptReportToolStripMenuItem.Visible = true;
                    saleOfNCToolStripMenuItem.Visible = true;
                    sETLOCALDBToolStripMenuItem.Visible = true;
                    referenceNoSetupToolStripMenuItem.Visible = true;
                    createSeriesToolStripMenuItem.Visible = true;
                    customerToolStripMenuItem1.Visible = true;
                    // Both bill operation entries are switched on here, matching the non-admin
                    // path, where both follow the same row.
                    billOperationToolStripMenuItem4.Visible = true;
                    barcodePrintReportToolStripMenuItem.Visible = true;

                    configureSmsAPIToolStripMenuItem.Visible = true;
                    changeItemTaxStructureToolStripMenuItem1.Visible = true;
                    changeItemCodeToolStripMenuItem1.Visible = true;
                    billPrinterSetupToolStripMenuItem.Visible = true;
                    reportPrinterSetupToolStripMenuItem1.Visible = true;
                    createAlterQueryToolStripMenuItem.Visible = true;
                    createCustomerToolStripMenuItem1.Visible = true;
                    reprintBillToolStripMenuItem.Visible = true;
                    dateChangeToolStripMenuItem1.Visible = true;
                    sESSIONToolStripMenuItem.Visible = true;
                    configureSmsTextToolStripMenuItem.Visible = true;
                    externalDeviceToolStripMenuItem1.Visible = true;

                    tableBillReportToolStripMenuItem.Visible = true;
                    orderTypeItemSaleReportToolStripMenuItem.Visible = true;
                    tradingAccountOrderTypeToolStripMenuItem.Visible = true;
                    editBulkProductToolStripMenuItem.Visible = true;
                    editBulkProductMenuToolStripMenuItem.Visible = true;
                    editAllReportHeaderToolStripMenuItem.Visible = true;
                    backDateUtilityToolStripMenuItem.Visible = true;
                    databaseBackupToolStripMenuItem2.Visible = true;
                    databaseRestoreToolStripMenuItem.Visible = true;
                    importMenuItemsToolStripMenuItem.Visible = true;
                    importParticularOpeningBalanceToolStripMenuItem.Visible = true;
                    importCustomerToolStripMenuItem.Visible = true;
                    importCustomerCreditLimitToolStripMenuItem1.Visible = true;
                    importPurchaseToolStripMenuItem.Visible = true;
                    initializeWhatsAppToolStripMenuItem.Visible = true;

                    holdModifiedReportToolStripMenuItem.Visible = true;
                    kOTModifiedReportToolStripMenuItem.Visible = true;
                    billDateChangeToolStripMenuItem.Visible = true;
                    saleReportMonthWiseToolStripMenuItem.Visible = true;
                    saleReturnCreditNoteReportMonthWiseToolStripMenuItem.Visible = true;
                    purchaseReportMonthWiseToolStripMenuItem.Visible = true;
                    purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem.Visible = true;
                    saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem.Visible = true;
                    returnDebitNoteSupplierWiseToolStripMenuItem.Visible = true;

                    // These last three entries have no feature row, so admins see them and every
                    // other user level does not.
                    sETPOSMACHINEWISEToolStripMenuItem.Visible = true;
                    billMismatchToolStripMenuItem.Visible = true;
                    billFoundNotFoundToolStripMenuItem.Visible = true;
                    // KEYASSIGN runs only for admins, after every visibility assignment above. If
                    // it throws, the general catch shows the message and starts timer4, and all
                    // admin visibility changes already made stay in place.
                    KEYASSIGN();
                }

                // timer4 starts here when every step above completed. After an exception in any
                // lookup or conversion it is started from the catch blocks instead.
                timer4.Start();
            }
            catch (SqlException ex)
            {
                // Exceptions are caught and the method returns normally. The menu is left partly
                // set, and the error is shown to the user.
                MessageBox.Show(ex.Message);
                // This catch takes database errors raised by Fill, such as a failed connection or
                // a missing table. It must come before the general catch, because C# rejects a
                // general catch that precedes a more specific one.
                timer4.Start();
            }
            catch (Exception ex)
            {
                // The general catch receives FormatException from an unparsable Active value,
                // NullReferenceException from a missing DataTable, and anything thrown by
                // KEYASSIGN. Only the exception's Message text is shown.
                MessageBox.Show(ex.Message);
                timer4.Start();
            }
            finally
            {
                // Close has no effect on a connection that is already closed, so it is harmless on
                // the admin path and after lookups where Fill closed con itself. It also runs
                // after either catch block.
                con.Close();
            }
        }
    }
}
