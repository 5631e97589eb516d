using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using POS.Report;

namespace POS
{
    /// <summary>The stock status filter with a separate lookup for each code.</summary>
    public class StockStatus : StockStatusOnDate
    {
        public void PassValue2(string id, string nm)
        {
            cmbtoCode.Text = id;
        }
    }
}
