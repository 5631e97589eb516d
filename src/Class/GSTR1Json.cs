/*
 * Plain data holders with no logic. FlatInvoiceRow carries one item per row, with its invoice and
 * filer fields repeated on every row. B2BEntry nests the same fields: gstin and fp, then one
 * CTINGroup per ctin, each holding Invoice objects whose itms list holds Item and ItemDetails.
 * Grouping flat rows by ctin and then by inum rebuilds that tree, with item_num becoming Item.num
 * and the six amount fields becoming ItemDetails. B2CSEntry and HsnEntryFormatted hold flat rows
 * with no further nesting.
 */
using System.Collections.Generic;

namespace POS.Class
{
    // Rows of the cleaned GSTR-1 CSV files (GSTOUTPUTREPORT.B2BCleaned.cs to GSTOUTPUTREPORT.HsnTypeCleanedAndJson.cs) and the JSON they become.
    public class FlatInvoiceRow
    {
        public string gstin { get; set; }
        public string fp { get; set; }
        public string ctin { get; set; }
        public string inum { get; set; }
        public string idt { get; set; }
        public double val { get; set; }
        public string pos { get; set; }
        public string rchrg { get; set; }
        public string inv_typ { get; set; }
        /// <summary>
        /// Rows of one invoice repeat the invoice fields above and differ only in this number and
        /// the amounts below, so it tells the items of one inum apart.
        /// </summary>
        public int item_num { get; set; }
        public double txval { get; set; }
        public double rt { get; set; }
        public double iamt { get; set; }
        public double camt { get; set; }
        public double samt { get; set; }
        public double csamt { get; set; }
    }

    public class B2BEntry
    {
        public string gstin { get; set; }
        public string fp { get; set; }
        /// <summary>
        /// No constructor creates these lists, so b2b, inv, itms and b2cs stay null until a caller
        /// assigns them.
        /// </summary>
        public List<CTINGroup> b2b { get; set; }
    }

    public class CTINGroup
    {
        public string ctin { get; set; }
        public List<Invoice> inv { get; set; }
    }

    public class Invoice
    {
        public string inum { get; set; }
        public string idt { get; set; }
        public double val { get; set; }
        public string pos { get; set; }
        public string rchrg { get; set; }
        public string inv_typ { get; set; }
        public List<Item> itms { get; set; }
    }

    public class Item
    {
        public int num { get; set; }
        /// <summary>
        /// Holds the rate and amounts of one item; the invoice total sits in Invoice.val instead.
        /// </summary>
        public ItemDetails itm_det { get; set; }
    }

    public class ItemDetails
    {
        public double txval { get; set; }
        public double rt { get; set; }
        public double iamt { get; set; }
        public double camt { get; set; }
        public double samt { get; set; }
        public double csamt { get; set; }
    }

    public class B2CSEntry
    {
        public string gstin { get; set; }
        public string fp { get; set; }
        public List<B2CSItemDetails> b2cs { get; set; }
    }

    public class B2CSItemDetails
    {
        public string typ { get; set; }
        public string sply_ty { get; set; }
        public double rt { get; set; }
        public string pos { get; set; }
        public double txval { get; set; }
        public double camt { get; set; }
        public double samt { get; set; }
        public double csamt { get; set; }
    }

    /// <summary>
    /// Unlike the other entries, this type has no gstin or fp, so each object is a single HSN line.
    /// </summary>
    public class HsnEntryFormatted
    {
        public int num { get; set; }
        public string hsn_sc { get; set; }
        public double txval { get; set; }
        public double iamt { get; set; }
        public double camt { get; set; }
        public double samt { get; set; }
        public double csamt { get; set; }
        public string desc { get; set; }
        public string uqc { get; set; }
        public double qty { get; set; }
        public double rt { get; set; }
    }
}
