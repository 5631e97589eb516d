using System.Windows.Forms;
using System.Data.SqlClient;
using System;
namespace POS
{
	public partial class ListofUser : Form
	{
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    if (Text == "Customer Profile" || Text == "Supplier Code Help for AR Settlement" || Text == "Customer Code Help for AR Settlement" || Text == "Customer Code for Bill Cancellation" || Text == "Customer Code help for Undo Bill" || Text == "From Customer Help" || Text == "To Customer Help" || Text == "Customer Ledger Help" || Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC" ||Text == "Cust Code Help For FCUSTAMT" || Text == "Cust Code Help For TCUSTAMT")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "POS Billing" || Text == "POS Billing Touch" || Text == "SALE NC Touch" || Text == "PARTY LEDGER HELP" || Text == "Customer Code for Bill Modify" || Text == "Customer Code for Bill Operation" || Text == "Help for Reference No" || Text == "SR CUST")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Order Booking" || Text == "From Code Help for Stock Item" || Text == "To Code Help for Stock Item")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Code" || Text == "Item Code" || Text == "QE Item Code" || Text == "Item Code Help" || Text == "Item Code Help Combo" || Text == "Help on Settlement Mode" || Text == "Item Code for Bill Modify" || Text == "Item Code for Bill Refund" || Text == "Help for Change Item Code" || Text == "Help for From Item" || Text == "Help for To Item" || Text == "Help for Physical Stock" || Text == "Help for MRN" || Text == "Help for Gate Entry" || Text == "Help for Wastage" || Text == "Help for Return" || Text == "Help for From Item Code" || Text == "Help for To Item Code" || Text == "Help for From OT Item Code" || Text == "Help for To OT Item Code" || Text == "Help Purchase From Item Code" || Text == "Help Purchase To Item Code" || Text == "Help RI From Item Code" || Text == "Help RI To Item Code" || Text == "Help for Bar Printing" || Text == "Help for Transfer Internal" || Text == "Help for Transfer Receipt" || Text == "Help for Transfer Issue" || Text == "Item Help for Purchase Order" || Text == "Item Help for Purchase Demand" || Text == "Item Help for Purchase Entry" || Text == "From Item Help for Stock Status" || Text == "To Item Help for Stock Status" || Text == "From Code Help for Quantity on Hand" || Text == "To Code Help for Quantity on Hand" || Text == "From Code Help for Stock Status" || Text == "To Code Help for Stock Status" || Text == "From Code Help for Stock Register" || Text == "To Code Help for Stock Register" || Text == "From Item Code Help For Sale/Purchase" || Text == "To Item Code Help For Sale/Purchase" || Text == "From Item Code Help For CheckList" || Text == "To Item Code Help For CheckList" || Text == "From Code Help for Item Wise Ledger" || Text == "To Code Help for Item Wise Ledger" || Text == "From Code Help for Stock Status on Date" || Text == "To Code Help for Stock Status on Date" || Text == "From Item Help for Item Quantity" || Text == "To Item Help for Item Quantity" || Text == "Help on From Item Supplier Wise Code" || Text == "Help on To Item Supplier Wise Code" || Text == "ICODE HELP" || Text == "IMCODE HELP" || Text == "SR Code" || Text == "Help for Bar Print From Code" || Text == "Help for Bar Print To Code" || Text == "Help on From Item Purchase Entry Code" || Text == "Help on To Item Purchase Entry Code")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Category" || Text == "Help on Category Code" || Text == "Help on UOM Code" || Text == "Help for Category Code" || Text == "Help on Supplier Code" || Text == "Help for Supplier" || Text == "Supplier Help for Purchase Order" || Text == "Supplier Help for Purchase Demand" || Text == "Supplier Help for Purchase Entry" || Text == "Supplier Code on Item Master" || Text == "From Supplier Code Help For CheckList" || Text == "To Supplier Code Help For CheckList" || Text == "Help on From Supplier Code" || Text == "Help on To Supplier Code" || Text == "Help on From Supplier Wise Code" || Text == "Help on To Supplier Wise Code" || Text == "Help on From Goods Return Supplier Code" || Text == "Help on To Goods Return Supplier Code")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Help for Employee" || Text == "Employee Help for Purchase Order" || Text == "Employee Help for Purchase Demand" || Text == "Employee Help for Purchase Entry" || Text == "Received Help for Transfer Internal" || Text == "Employee Id help for EmpAtt" || Text == "Employee Id help for From EmpSalary" || Text == "Employee Id help for To EmpSalary" || Text == "Employee Id help for From EmpAtt" || Text == "Employee Id help for To EmpAtt")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Purchase Entry" || Text == "Reference No Help for Purchase Entry Report")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Purchase Order" || Text == "Reference No Help for Purchase Demand" || Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        id = cell1;
                        nm = cell2;
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        id = cell1;
                        nm = cell2;
                    }

                    if (Text == "Customer Profile")
                    {
                        ownerForm.PassValue(id);
                        Owner.Enabled = true;
                        ownerForm.cmbCustCode.Focus();
                        this.Close();
                    }
                    if (Text == "POS Billing")
                    {
                        ownerForm1.PassValue(id);
                        Owner.Enabled = true;
                        ownerForm1.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "PARTY LEDGER HELP")
                    {
                        ownerForm48.PassValue(id,nm);
                        Owner.Enabled = true;
                        ownerForm48.txtPARTY.Focus();
                        this.Close();
                    }
                    if (Text == "POS Billing Touch")
                    {
                        ownerForm46.PassValue(id);
                        Owner.Enabled = true;
                        ownerForm46.txtCustomer.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Modify")
                    {
                        ownerForm9.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm9.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Order Booking")
                    {
                        ownerForm2.PassValue(id);
                        Owner.Enabled = true;
                        ownerForm2.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Code")
                    {
                        ownerForm1.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm1.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Change Item Code")
                    {
                        ownerForm12.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm12.cmbICode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code")
                    {
                        ownerForm2.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm2.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code for Bill Modify")
                    {
                        ownerForm9.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm9.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code Help")
                    {
                        ownerForm3.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm3.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Code on Item Master")
                    {
                        ownerForm3.PassValue3(id, nm);
                        ownerForm3.txtSUPPCODE.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Item Supplier Wise Code")
                    {
                        ownerForm42.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Item Supplier Wise Code")
                    {
                        ownerForm42.PassValue4(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        this.Close();
                    }
                    if (Text == "Item Code Help Combo")
                    {
                        ownerForm4.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm4.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Category")
                    {
                        ownerForm3.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm3.cmbICategory.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Settlement Mode")
                    {
                        ownerForm5.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm5.txtSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Category Code")
                    {
                        ownerForm6.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm6.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on UOM Code")
                    {
                        ownerForm7.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm7.cmbUOMCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Category Code")
                    {
                        ownerForm8.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm8.txtItemCategory.Focus();
                        this.Close();
                    }
                    if (Text == "Help on Supplier Code")
                    {
                        ownerForm8.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm8.cmbSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Operation")
                    {
                        ownerForm10.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm10.cmbCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code for Bill Cancellation")
                    {
                        ownerForm10.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm10.txtBCId.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code help for Undo Bill")
                    {
                        ownerForm10.PassCustCode(id, nm);
                        Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "Item Code for Bill Refund")
                    {
                        ownerForm11.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm11.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Reference No")
                    {
                        ownerForm13.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm13.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Code Help for AR Settlement")
                    {
                        ownerForm14.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm14.txtSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Code Help for AR Settlement")
                    {
                        ownerForm14.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm14.txtCCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for From Item Code")
                    {
                        ownerForm20.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm20.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for To Item Code")
                    {
                        ownerForm20.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm20.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Physical Stock")
                    {
                        ownerForm15.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm15.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Wastage")
                    {
                        ownerForm18.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm18.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        ownerForm18.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm18.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Return")
                    {
                        ownerForm19.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm19.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Employee")
                    {
                        ownerForm18.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm18.cmbECode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Supplier")
                    {
                        ownerForm19.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm19.cmbSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        ownerForm19.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm19.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Bar Printing")
                    {
                        ownerForm21.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm21.textBox1.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Internal")
                    {
                        ownerForm22.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm22.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Received Help for Transfer Internal")
                    {
                        ownerForm22.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm22.txtReceived.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        ownerForm22.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm22.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Receipt")
                    {
                        ownerForm23.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm23.txtICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        ownerForm23.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm23.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Transfer Issue")
                    {
                        ownerForm24.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm24.numericUpDown1.Focus();
                        this.Close();
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        ownerForm24.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm24.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "From Customer Help")
                    {
                        ownerForm25.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm25.txtFCust.Focus();
                        this.Close();
                    }
                    if (Text == "To Customer Help")
                    {
                        ownerForm25.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm25.txtTCust.Focus();
                        this.Close();
                    }
                    if (Text == "Customer Ledger Help")
                    {
                        ownerForm26.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm26.txtCustCode.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Help for Purchase Order")
                    {
                        ownerForm27.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm27.txtSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Help for Purchase Demand")
                    {
                        ownerForm52.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm52.txtSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Help for Purchase Order")
                    {
                        ownerForm27.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm27.txtEmpCode.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Help for Purchase Demand")
                    {
                        ownerForm52.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm52.txtEmpCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Order")
                    {
                        ownerForm27.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm27.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Demand")
                    {
                        ownerForm52.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm52.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        ownerForm27.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm27.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Demand")
                    {
                        ownerForm52.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm52.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        ownerForm28.PassValue4(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtPONO.Focus();
                        this.Close();
                    }
                    if (Text == "Supplier Help for Purchase Entry")
                    {
                        ownerForm28.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtSupCode.Focus();
                        this.Close();
                    }
                    if (Text == "Item Help for Purchase Entry")
                    {
                        ownerForm28.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtRate.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        ownerForm28.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm28.txtRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        ownerForm50.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm50.cmbRefNo.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            ownerForm29.PassValue1(id, nm);
                            Owner.Enabled = true;
                            ownerForm29.cmbFrmCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            ownerForm43.PassValue1(id, nm);
                            Owner.Enabled = true;
                            ownerForm43.cmbFrmCode.Focus();
                            this.Close();
                        }
                    }
                    if (Text == "To Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            ownerForm29.PassValue2(id, nm);
                            Owner.Enabled = true;
                            ownerForm29.cmbtoCode.Focus();
                            this.Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            ownerForm43.PassValue2(id, nm);
                            Owner.Enabled = true;
                            ownerForm43.cmbtoCode.Focus();
                            this.Close();
                        }
                    }
                    if (Text == "From Code Help for Quantity on Hand")
                    {
                        ownerForm30.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm30.cmbfrmcode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Quantity on Hand")
                    {
                        ownerForm30.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm30.cmbtocode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Item")
                    {
                        ownerForm31.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm31.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Item")
                    {
                        ownerForm31.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm31.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Register")
                    {
                        ownerForm32.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm32.cmbfrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Register")
                    {
                        ownerForm32.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm32.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Code Help For Sale/Purchase")
                    {
                        ownerForm33.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm33.cmbfrmitem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Code Help For Sale/Purchase")
                    {
                        ownerForm33.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm33.cmbtoitem.Focus();
                        this.Close();
                    }
                    if (Text == "From Supplier Code Help For CheckList")
                    {
                        ownerForm34.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txtfrmsupplier.Focus();
                        this.Close();
                    }
                    if (Text == "To Supplier Code Help For CheckList")
                    {
                        ownerForm34.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txttoSupplier.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Code Help For CheckList")
                    {
                        ownerForm34.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txtfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Code Help For CheckList")
                    {
                        ownerForm34.PassValue3(id, nm);
                        Owner.Enabled = true;
                        ownerForm34.txttoItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Supplier Code")
                    {
                        ownerForm35.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm35.txtFSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Supplier Wise Code")
                    {
                        ownerForm42.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Supplier Wise Code")
                    {
                        ownerForm42.PassValue5(id, nm);
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Supplier Code")
                    {
                        ownerForm35.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm35.txtTSCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Item Wise Ledger")
                    {
                        ownerForm36.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm36.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Item Wise Ledger")
                    {
                        ownerForm36.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm36.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "From Code Help for Stock Status on Date")
                    {
                        ownerForm37.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm37.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "To Code Help for Stock Status on Date")
                    {
                        ownerForm37.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm37.cmbtoCode.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For GC")
                    {
                        ownerForm38.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm38.cmbCustomer.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For ToGC")
                    {
                        ownerForm38.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm38.cmbToCust.Focus();
                        this.Close();
                    }
                    if (Text == "From Item Help for Item Quantity")
                    {
                        ownerForm39.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm39.cmbToItem.Focus();
                        this.Close();
                    }
                    if (Text == "To Item Help for Item Quantity")
                    {
                        ownerForm39.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm39.cmbToItem.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For FCUSTAMT")
                    {
                        ownerForm40.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm40.cmbFrmCust.Focus();
                        this.Close();
                    }
                    if (Text == "Cust Code Help For TCUSTAMT")
                    {
                        ownerForm40.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm40.cmbToCust.Focus();
                        this.Close();
                    }
                    if (Text == "Help Purchase From Item Code")
                    {
                        ownerForm44.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm44.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help Purchase To Item Code")
                    {
                        ownerForm44.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm44.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help RI From Item Code")
                    {
                        ownerForm45.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm45.cmbfrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help RI To Item Code")
                    {
                        ownerForm45.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm45.cmbtoItem.Focus();
                        this.Close();
                    }
                    if (Text == "ICODE HELP")
                    {
                        ownerForm47.PassValue(id,nm);
                        Owner.Enabled = true;
                        this.Close();
                    }
                    if (Text == "IMCODE HELP")
                    {
                        ownerForm47.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm47.txtIMCODE.Focus();
                        this.Close();
                    }
                    if (Text == "SR CUST")
                    {
                        ownerForm49.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm49.txtCustomer.Focus();
                        this.Close();
                    }
                    if (Text == "SR Code")
                    {
                        ownerForm49.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm49.txtCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Bar Print From Code")
                    {
                        ownerForm53.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm53.txtFCODE.Focus();
                        this.Close();
                    }
                    if (Text == "Help for Bar Print To Code")
                    {
                        ownerForm53.PassValue2(id, nm);
                        Owner.Enabled = true;
                        ownerForm53.txtTCODE.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Id help for EmpAtt")
                    {
                        ownerForm54.PassEmpId(id, nm);
                        Owner.Enabled = true;
                        ownerForm54.txtEMPID.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Id help for From EmpSalary")
                    {
                        ownerForm55.PassFrmEmpId(id, nm);
                        Owner.Enabled = true;
                        ownerForm55.txtfrmEMP.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Id help for To EmpSalary")
                    {
                        ownerForm55.PassToEmpId(id, nm);
                        Owner.Enabled = true;
                        ownerForm55.txttoEMP.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Id help for From EmpAtt")
                    {
                        ownerForm56.PassFrmEmpId(id, nm);
                        Owner.Enabled = true;
                        ownerForm56.cmbFrmCode.Focus();
                        this.Close();
                    }
                    if (Text == "Employee Id help for To EmpAtt")
                    {
                        ownerForm56.PassToEmpId(id, nm);
                        Owner.Enabled = true;
                        ownerForm56.cmbToCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for From OT Item Code")
                    {
                        ownerForm57.PassValue(id, nm);
                        Owner.Enabled = true;
                        ownerForm57.cmbFICode.Focus();
                        this.Close();
                    }
                    if (Text == "Help for To OT Item Code")
                    {
                        ownerForm57.PassValue1(id, nm);
                        Owner.Enabled = true;
                        ownerForm57.cmbTICode.Focus();
                        this.Close();
                    }
                    if (Text == "SALE NC Touch")
                    {
                        ownerForm58.PassCustCode(id);
                        Owner.Enabled = true;
                        ownerForm58.txtDescription.Focus();
                        this.Close();
                    }
                    if (Text == "QE Item Code")
                    {
                        quotationEstimate.PassValue1(id, nm);
                        Owner.Enabled = true;
                        quotationEstimate.numericUpDown3.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Goods Return Supplier Code")
                    {
                        goodsReturnSupplierWise.PassValue1(id, nm);
                        goodsReturnSupplierWise.txtFSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Goods Return Supplier Code")
                    {
                        goodsReturnSupplierWise.PassValue2(id, nm);
                        goodsReturnSupplierWise.txtTSCode.Focus();
                        this.Close();
                    }
                    if (Text == "Help on From Item Purchase Entry Code")
                    {
                        itemWisePurchaseEntry.PassValue1(id, nm);
                        itemWisePurchaseEntry.cmbFrmItem.Focus();
                        this.Close();
                    }
                    if (Text == "Help on To Item Purchase Entry Code")
                    {
                        itemWisePurchaseEntry.PassValue2(id, nm);
                        itemWisePurchaseEntry.cmbToItem.Focus();
                        this.Close();
                    }
                }
            }
            
            catch (SqlException ex)
            {
                ex.ToString();
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
    }
}
