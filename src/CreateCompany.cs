using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace POS
{
    public partial class CreateCompany : Form
    {
        /// <summary>
        /// Seeds the tax-structure table with thirteen rows: one non-taxable row, four
        /// state/central pairs, and four inter-state rows. Each row gets a fixed S_No from 1 to 13.
        /// Running it twice inserts the set twice unless the table rejects duplicates.
        /// </summary>
        private void TAXSTRUCTUREDETAIL()
        {
            try
            {
                // This row alone carries a fixed effective date string and the "Extra" STax
                // setting. Every other row is dated today and marked "Inclusive".
                SqlCommand NT = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'NT', N'INTRA', 0, 1, N'NT', N'N-NonTaxable', N'NT', N'A-Active', N'Percentage', N'0', N'Extra', N'N', N'On Discounted Value', N'N', N'09/10/2021', NULL, NULL, NULL)", con);
                // The CGST rows are stored inactive with Tax_Serial_No 0. They exist to be
                // referenced by the following GST row rather than to be picked on their own.
                SqlCommand CGST2_5 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'CGST2.5', N'INTRA', 0, 2, N'CGST2.5', N'T-Taxable', N'CGST2.5', N'I-InActive', N'Percentage', N'2.5', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                // Tax_Serial_No here is 2, which matches the S_No of the CGST2.5 row above it. The
                // same holds for each GST row: 4, 6 and 8 match the S_No of the CGST row just
                // before it. This row keeps the state part as its Tax_Code and computes on the tax
                // value. Renumbering S_No means updating these links too.
                SqlCommand GST5 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'GST5', N'INTRA', 2, 3, N'SGST2.5', N'T-Taxable', N'GST5', N'A-Active', N'Percentage', N'2.5', N'Inclusive', N'Tax Value', N'On Tax', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand CGST6 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'CGST6', N'INTRA', 0, 4, N'CGST6', N'T-Taxable', N'CGST6', N'I-InActive', N'Percentage', N'6', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand GST12 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'GST12', N'INTRA', 4, 5, N'SGST6', N'T-Taxable', N'GST12', N'A-Active', N'Percentage', N'6', N'Inclusive', N'Tax Value', N'On Tax', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand CGST9 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'CGST9', N'INTRA', 0, 6, N'CGST9', N'T-Taxable', N'CGST9', N'I-InActive', N'Percentage', N'9', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand GST18 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'GST18', N'INTRA', 6, 7, N'SGST9', N'T-Taxable', N'GST18', N'A-Active', N'Percentage', N'9', N'Inclusive', N'Tax Value', N'On Tax', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand CGST14 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'CGST14', N'INTRA', 0, 8, N'CGST14', N'T-Taxable', N'CGST14', N'I-InActive', N'Percentage', N'14', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand GST28 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'GST28', N'INTRA', 8, 9, N'SGST14', N'T-Taxable', N'GST28', N'A-Active', N'Percentage', N'14', N'Inclusive', N'Tax Value', N'On Tax', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                // Inter-state rows use the full rate in one active row with no linked companion.
                // For example, IGST12 has a factor of 12, while GST12 is built from 6 plus the
                // linked 6.
                SqlCommand IGST5 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'IGST5', N'INTER', 0, 10, N'IGST5', N'T-Taxable', N'IGST5', N'A-Active', N'Percentage', N'5', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand IGST12 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'IGST12', N'INTER', 0, 11, N'IGST12', N'T-Taxable', N'IGST12', N'A-Active', N'Percentage', N'12', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand IGST18 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'IGST18', N'INTER', 0, 12, N'IGST18', N'T-Taxable', N'IGST18', N'A-Active', N'Percentage', N'18', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                SqlCommand IGST28 = new SqlCommand("INSERT[dbo].[APOS_Tax_Structure]([Tax_Structure_Code], [STType], [Tax_Serial_No], [S_No], [Tax_Code], [Tax_Type], [Description], [Status], [Cummulative_Type], [Factor], [STax], [CalculatedOn], [TaxOn], [TaxOnDiscount], [Effective_Date], [Location], [Firm], [Session]) VALUES(N'IGST28', N'INTER', 0, 13, N'IGST28', N'T-Taxable', N'IGST28', N'A-Active', N'Percentage', N'28', N'Inclusive', N'N', N'On Discounted Value', N'N', '" + DateTime.Now.ToString("dd/MM/yyyy") + "', NULL, NULL, NULL)", con);
                // All thirteen commands share the one connection, so it is opened once here before
                // any insert runs.
                con.Open();
                // Inserts run in S_No order, so each CGST row exists before the GST row that
                // points to it. Each insert commits on its own. If one throws, the rows already
                // written stay and the rest are skipped.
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
                // The two captions let the user tell a database error apart from any other
                // failure.
                MessageBox.Show(err.Message, "ERROR 2108", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "ERROR 2112", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // This runs on success and after either catch. Closing a connection that is
                // already closed does nothing, so the earlier Close does no harm.
                con.Close();
            }
        }

    }


}
