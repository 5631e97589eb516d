using System;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>The category-wise sale menu item: the same filter as CategorySale.</summary>
    public class CategoryWiseSaleReport : CategorySale
    {
    }
}
