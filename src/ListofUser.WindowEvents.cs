/*
 * Keeps this list window fixed on screen, gives control back to the owner form when it closes, and
 * handles the keys that drive it. WndProc drops the system Move command. Enter steps to the next
 * control, and F1 or F2 checks a radio button and moves to the search box. Escape matches the
 * window's title against a long set of fixed strings, plus the pos field in two cases, to pick the
 * owner control that gets focus back before the window closes. The same window therefore serves as
 * a lookup for many screens, and its Text is what tells it which screen opened it.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Sees every window message before the default handler, so one kind of message can be
        /// dropped here. All other messages, including other system commands such as minimise or
        /// close, go on to base.WndProc unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                //WM_SYSCOMMAND with SC_MOVE:
                case 274:
                    // WParam holds the system command id. Its four low bits are used internally by
                    // Windows, so they are masked off before the compare with 0xF010, the SC_MOVE
                    // command. For example, 0xF012 & 0xFFF0 gives 0xF010, so that value is dropped
                    // as well.
                    if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                    {

                        // Returning without calling base.WndProc swallows the command, so the
                        // window cannot be moved by dragging it or through the system menu.
                        return;
                    }
                    // System commands that are not a move leave the switch here and reach the
                    // default processing below.
                    break;

            }
            // Every message not swallowed above must reach the base handler. Without this call the
            // form would stop painting, sizing and closing normally.
            base.WndProc(ref m);
        }
        /// <summary>
        /// Runs however the window closes, whether from the title-bar close button or from any
        /// Close() call in the Escape handler below.
        /// </summary>
        private void ListofUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Owner is dereferenced without a check, so this relies on the window having been
            // shown with an owner set.
            Owner.Enabled = true;
        }
        /// <summary>
        /// Form-level key handler. Keys typed into child controls reach it only when the form's
        /// KeyPreview is on. The key tests are separate ifs, but each key press carries one
        /// KeyCode, so only one block acts on it.
        /// </summary>
        private void ListofUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps the Enter from also being passed on to the
                // focused control as a keystroke.
                e.SuppressKeyPress = true;
                // The arguments mean forward, tab stops only, include nested containers, and wrap
                // from the last control back to the first. Together they make Enter behave like
                // Tab.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // Escape cancels the lookup without a choice. Each branch below enables the owner,
            // puts focus back on the owner control that the lookup belongs to, then closes this
            // window.
            if (e.KeyCode == Keys.Escape)
            {
                // Any exception raised in the branches, such as a null owner reference, is caught
                // below and discarded.
                try
                {
                    // Titles are compared with ==, which is exact and case-sensitive. A window
                    // whose Text differs by even one character matches no branch and stays open on
                    // Escape.
                    if (Text == "Customer Profile")
                    {
                        // The owner is enabled before Focus is called, because a control on a
                        // disabled form cannot take focus. Swapping these two lines would leave
                        // the owner's field unfocused.
                        Owner.Enabled = true;
                        ownerForm.cmbCustCode.Focus();
                        // Close comes last. The remaining ifs are still evaluated after it, but
                        // Text has not changed, so each of them compares the same title again.
                        Close();
                    }
                    // POS Billing, and the plain title Code just below, both lead back to txtCode
                    // on ownerForm1. Two differently titled openings therefore share one return
                    // field.
                    if (Text == "POS Billing")
                    {
                        Owner.Enabled = true;
                        ownerForm1.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Code")
                    {
                        Owner.Enabled = true;
                        ownerForm1.txtCode.Focus();
                        Close();
                    }
                    // Item Code and Order Booking both return focus to txtCode on ownerForm2.
                    if (Text == "Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm2.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Order Booking")
                    {
                        Owner.Enabled = true;
                        ownerForm2.txtCode.Focus();
                        Close();
                    }
                    // ownerForm3 opens this list under three titles, one per field: txtICode here,
                    // then cmbICategory for Category and txtSUPPCODE for Supplier Code on Item
                    // Master.
                    if (Text == "Item Code Help")
                    {
                        Owner.Enabled = true;
                        ownerForm3.txtICode.Focus();
                        Close();
                    }
                    if (Text == "Category")
                    {
                        Owner.Enabled = true;
                        ownerForm3.cmbICategory.Focus();
                        Close();
                    }
                    if (Text == "Supplier Code on Item Master")
                    {
                        Owner.Enabled = true;
                        ownerForm3.txtSUPPCODE.Focus();
                        Close();
                    }
                    if (Text == "Help on Settlement Mode")
                    {
                        Owner.Enabled = true;
                        ownerForm5.txtSCode.Focus();
                        Close();
                    }
                    // This title is all upper case. Because the compare is case-sensitive, the
                    // opener must set the title with exactly this casing.
                    if (Text == "PARTY LEDGER HELP")
                    {
                        Owner.Enabled = true;
                        ownerForm48.txtPARTY.Focus();
                        Close();
                    }

                    if (Text == "POS Billing Touch")
                    {
                        Owner.Enabled = true;
                        ownerForm46.txtCustomer.Focus();
                        Close();
                    }
                    // Both bill-modify titles, the customer one and the item one, return to the
                    // same txtCode on ownerForm9.
                    if (Text == "Customer Code for Bill Modify")
                    {
                        Owner.Enabled = true;
                        ownerForm9.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Item Code for Bill Modify")
                    {
                        Owner.Enabled = true;
                        ownerForm9.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Help for Change Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm12.cmbICode.Focus();
                        Close();
                    }
                    // The four supplier-wise titles for ownerForm42 lead to only two controls.
                    // Both item titles here go to txtFItem, and both supplier titles further down
                    // go to cmbFSupp.
                    if (Text == "Help on From Item Supplier Wise Code")
                    {
                        Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        Close();
                    }
                    if (Text == "Help on To Item Supplier Wise Code")
                    {
                        Owner.Enabled = true;
                        ownerForm42.txtFItem.Focus();
                        Close();
                    }
                    // Help on Category Code targets ownerForm6, while Help for Category Code below
                    // targets ownerForm8. Only the words on and for tell the two titles apart.
                    if (Text == "Help on Category Code")
                    {
                        Owner.Enabled = true;
                        ownerForm6.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Help on UOM Code")
                    {
                        Owner.Enabled = true;
                        ownerForm7.cmbUOMCode.Focus();
                        Close();
                    }
                    if (Text == "Help for Category Code")
                    {
                        Owner.Enabled = true;
                        ownerForm8.txtItemCategory.Focus();
                        Close();
                    }
                    if (Text == "Help on Supplier Code")
                    {
                        Owner.Enabled = true;
                        ownerForm8.cmbSCode.Focus();
                        Close();
                    }
                    // ownerForm10 uses two titles for two fields: Bill Operation returns to
                    // cmbCCode and Bill Cancellation to txtBCId.
                    if (Text == "Customer Code for Bill Operation")
                    {
                        Owner.Enabled = true;
                        ownerForm10.cmbCCode.Focus();
                        Close();
                    }
                    if (Text == "Customer Code for Bill Cancellation")
                    {
                        Owner.Enabled = true;
                        ownerForm10.txtBCId.Focus();
                        Close();
                    }
                    // This title, like Help for MRN and Help for Gate Entry further down, only
                    // enables the owner and closes. No owner control is focused for it.
                    if (Text == "Customer Code help for Undo Bill")
                    {
                        Owner.Enabled = true;
                        Close();
                    }
                    if (Text == "Item Code for Bill Refund")
                    {
                        Owner.Enabled = true;
                        ownerForm11.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Help for Reference No")
                    {
                        Owner.Enabled = true;
                        ownerForm13.txtRefNo.Focus();
                        Close();
                    }
                    // The two AR Settlement titles split ownerForm14 into its supplier box and its
                    // customer box.
                    if (Text == "Supplier Code Help for AR Settlement")
                    {
                        Owner.Enabled = true;
                        ownerForm14.txtSCode.Focus();
                        Close();
                    }
                    if (Text == "Customer Code Help for AR Settlement")
                    {
                        Owner.Enabled = true;
                        ownerForm14.txtCCode.Focus();
                        Close();
                    }
                    // From and To pairs like this let one screen open the same list for each end
                    // of a range. The title tells which end gets focus back.
                    if (Text == "Help for From Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm20.cmbFICode.Focus();
                        Close();
                    }
                    if (Text == "Help for To Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm20.cmbTICode.Focus();
                        Close();
                    }
                    if (Text == "Help for Physical Stock")
                    {
                        Owner.Enabled = true;
                        ownerForm15.txtCode.Focus();
                        Close();
                    }
                    // Like Undo Bill above, MRN and Gate Entry close without refocusing any owner
                    // field.
                    if (Text == "Help for MRN")
                    {
                        Owner.Enabled = true;
                        Close();
                    }
                    if (Text == "Help for Gate Entry")
                    {
                        Owner.Enabled = true;
                        Close();
                    }
                    // ownerForm18 is reached by three titles that are not next to each other:
                    // Wastage, Reference No for Wastage, and Help for Employee after the Return
                    // entries. Order does not matter, because each if is checked on its own.
                    if (Text == "Help for Wastage")
                    {
                        Owner.Enabled = true;
                        ownerForm18.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Reference No Help for Wastage")
                    {
                        Owner.Enabled = true;
                        ownerForm18.txtRefNo.Focus();
                        Close();
                    }
                    // ownerForm19 likewise has three titles, for txtCode, cmbSCode and txtRefNo,
                    // spread over this and the following branches.
                    if (Text == "Help for Return")
                    {
                        Owner.Enabled = true;
                        ownerForm19.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Help for Employee")
                    {
                        Owner.Enabled = true;
                        ownerForm18.cmbECode.Focus();
                        Close();
                    }
                    if (Text == "Help for Supplier")
                    {
                        Owner.Enabled = true;
                        ownerForm19.cmbSCode.Focus();
                        Close();
                    }
                    if (Text == "Reference No Help for Return")
                    {
                        Owner.Enabled = true;
                        ownerForm19.txtRefNo.Focus();
                        Close();
                    }
                    if (Text == "Help for Bar Printing")
                    {
                        Owner.Enabled = true;
                        ownerForm21.textBox1.Focus();
                        Close();
                    }
                    // ownerForm22 has three titles, for the item code, received and reference
                    // number fields.
                    if (Text == "Help for Transfer Internal")
                    {
                        Owner.Enabled = true;
                        ownerForm22.txtICode.Focus();
                        Close();
                    }
                    if (Text == "Received Help for Transfer Internal")
                    {
                        Owner.Enabled = true;
                        ownerForm22.txtReceived.Focus();
                        Close();
                    }
                    if (Text == "Reference No Help for Transfer Internal")
                    {
                        Owner.Enabled = true;
                        ownerForm22.txtRefNo.Focus();
                        Close();
                    }
                    // ownerForm23 and ownerForm24 each pair an item-code title with a
                    // reference-number title.
                    if (Text == "Help for Transfer Receipt")
                    {
                        Owner.Enabled = true;
                        ownerForm23.txtICode.Focus();
                        Close();
                    }
                    if (Text == "Help Ref No for Transfer Receipt")
                    {
                        Owner.Enabled = true;
                        ownerForm23.txtRefNo.Focus();
                        Close();
                    }
                    if (Text == "Help for Transfer Issue")
                    {
                        Owner.Enabled = true;
                        ownerForm24.txtICode.Focus();
                        Close();
                    }
                    if (Text == "Help Ref No for Transfer Issue")
                    {
                        Owner.Enabled = true;
                        ownerForm24.txtRefNo.Focus();
                        Close();
                    }
                    if (Text == "From Customer Help")
                    {
                        Owner.Enabled = true;
                        ownerForm25.txtFCust.Focus();
                        Close();
                    }
                    if (Text == "To Customer Help")
                    {
                        Owner.Enabled = true;
                        ownerForm25.txtTCust.Focus();
                        Close();
                    }
                    if (Text == "Customer Ledger Help")
                    {
                        Owner.Enabled = true;
                        ownerForm26.txtCustCode.Focus();
                        Close();
                    }
                    // Purchase Order on ownerForm27 and Purchase Demand on ownerForm52 are
                    // interleaved in pairs. Supplier, employee, item and reference number each go
                    // to the same-named control on the matching form.
                    if (Text == "Supplier Help for Purchase Order")
                    {
                        Owner.Enabled = true;
                        ownerForm27.txtSupplier.Focus();
                        Close();
                    }
                    if (Text == "Supplier Help for Purchase Demand")
                    {
                        Owner.Enabled = true;
                        ownerForm52.txtSupplier.Focus();
                        Close();
                    }
                    if (Text == "Employee Help for Purchase Order")
                    {
                        Owner.Enabled = true;
                        ownerForm27.txtEmpCode.Focus();
                        Close();
                    }
                    if(Text == "Employee Help for Purchase Demand")
                    {
                        Owner.Enabled = true;
                        ownerForm52.txtEmpCode.Focus();
                        Close();
                    }
                    if (Text == "Item Help for Purchase Order")
                    {
                        Owner.Enabled = true;
                        ownerForm27.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Item Help for Purchase Demand")
                    {
                        Owner.Enabled = true;
                        ownerForm52.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Reference No Help for Purchase Order")
                    {
                        Owner.Enabled = true;
                        ownerForm27.txtRefNo.Focus();
                        Close();
                    }
                    if (Text == "Reference No Help for Purchase Demand")
                    {
                        Owner.Enabled = true;
                        ownerForm52.txtRefNo.Focus();
                        Close();
                    }
                    // This title sends focus to txtPONO on ownerForm28, not to txtRefNo. That
                    // field is used by Reference No Help for Purchase Entry below, so the two
                    // similar titles serve different fields of one form.
                    if (Text == "Reference No Help for Purchase Order in Purchase Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm28.txtPONO.Focus();
                        Close();
                    }
                    if (Text == "Supplier Help for Purchase Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm28.txtSupCode.Focus();
                        Close();
                    }
                    if (Text == "Item Help for Purchase Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm28.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry")
                    {
                        Owner.Enabled = true;
                        ownerForm28.txtRefNo.Focus();
                        Close();
                    }
                    if (Text == "Reference No Help for Purchase Entry Report")
                    {
                        Owner.Enabled = true;
                        ownerForm50.cmbRefNo.Focus();
                        Close();
                    }
                    // The Stock Status titles are shared by two reports, so pos picks the owner:
                    // Stock Status leads to ownerForm29 and Stock Status On Sale Rate to
                    // ownerForm43. If pos holds neither string, nothing runs and the window stays
                    // open.
                    if (Text == "From Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            Owner.Enabled = true;
                            ownerForm29.cmbFrmCode.Focus();
                            Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            Owner.Enabled = true;
                            ownerForm43.cmbFrmCode.Focus();
                            Close();
                        }

                    }
                    // The To title mirrors the From one, sending focus to cmbtoCode on whichever
                    // form pos names.
                    if (Text == "To Item Help for Stock Status")
                    {
                        if (pos == "Stock Status")
                        {
                            Owner.Enabled = true;
                            ownerForm29.cmbtoCode.Focus();
                            Close();
                        }
                        if (pos == "Stock Status On Sale Rate")
                        {
                            Owner.Enabled = true;
                            ownerForm43.cmbtoCode.Focus();
                            Close();
                        }
                    }
                    // From here on most reports pair a From and a To title on one owner form, for
                    // example Quantity on Hand on ownerForm30 and Stock Item on ownerForm31.
                    if (Text == "From Code Help for Quantity on Hand")
                    {
                        Owner.Enabled = true;
                        ownerForm30.cmbfrmcode.Focus();
                        Close();
                    }
                    if (Text == "To Code Help for Quantity on Hand")
                    {
                        Owner.Enabled = true;
                        ownerForm30.cmbtocode.Focus();
                        Close();
                    }
                    if (Text == "From Code Help for Stock Item")
                    {
                        Owner.Enabled = true;
                        ownerForm31.cmbfrmCode.Focus();
                        Close();
                    }
                    if (Text == "To Code Help for Stock Item")
                    {
                        Owner.Enabled = true;
                        ownerForm31.cmbtoCode.Focus();
                        Close();
                    }
                    if (Text == "From Code Help for Stock Register")
                    {
                        Owner.Enabled = true;
                        ownerForm32.cmbfrmCode.Focus();
                        Close();
                    }
                    if (Text == "To Code Help for Stock Register")
                    {
                        Owner.Enabled = true;
                        ownerForm32.cmbtoCode.Focus();
                        Close();
                    }
                    if (Text == "From Item Code Help For Sale/Purchase")
                    {
                        Owner.Enabled = true;
                        ownerForm33.cmbfrmitem.Focus();
                        Close();
                    }
                    if (Text == "To Item Code Help For Sale/Purchase")
                    {
                        Owner.Enabled = true;
                        ownerForm33.cmbtoitem.Focus();
                        Close();
                    }
                    // ownerForm34 takes four titles: From and To for suppliers, then From and To
                    // for items.
                    if (Text == "From Supplier Code Help For CheckList")
                    {
                        Owner.Enabled = true;
                        ownerForm34.txtfrmsupplier.Focus();
                        Close();
                    }
                    if (Text == "To Supplier Code Help For CheckList")
                    {
                        Owner.Enabled = true;
                        ownerForm34.txttoSupplier.Focus();
                        Close();
                    }
                    if (Text == "From Item Code Help For CheckList")
                    {
                        Owner.Enabled = true;
                        ownerForm34.txtfrmItem.Focus();
                        Close();
                    }
                    if (Text == "To Item Code Help For CheckList")
                    {
                        Owner.Enabled = true;
                        ownerForm34.txttoItem.Focus();
                        Close();
                    }
                    // ownerForm35's From and To supplier titles are split by the two ownerForm42
                    // supplier-wise entries. This has no effect on matching, since every title is
                    // distinct text.
                    if (Text == "Help on From Supplier Code")
                    {
                        Owner.Enabled = true;
                        ownerForm35.txtFSCode.Focus();
                        Close();
                    }
                    if (Text == "Help on From Supplier Wise Code")
                    {
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        Close();
                    }
                    if (Text == "Help on To Supplier Wise Code")
                    {
                        Owner.Enabled = true;
                        ownerForm42.cmbFSupp.Focus();
                        Close();
                    }
                    if (Text == "Help on To Supplier Code")
                    {
                        Owner.Enabled = true;
                        ownerForm35.txtTSCode.Focus();
                        Close();
                    }
                    if (Text == "From Code Help for Item Wise Ledger")
                    {
                        Owner.Enabled = true;
                        ownerForm36.cmbFrmCode.Focus();
                        Close();
                    }
                    if (Text == "To Code Help for Item Wise Ledger")
                    {
                        Owner.Enabled = true;
                        ownerForm36.cmbtoCode.Focus();
                        Close();
                    }
                    if (Text == "From Code Help for Stock Status on Date")
                    {
                        Owner.Enabled = true;
                        ownerForm37.cmbFrmCode.Focus();
                        Close();
                    }
                    if (Text == "To Code Help for Stock Status on Date")
                    {
                        Owner.Enabled = true;
                        ownerForm37.cmbtoCode.Focus();
                        Close();
                    }
                    // Either customer title for ownerForm38 returns to the single cmbCustomer
                    // control, so the GC and ToGC openings land on the same field.
                    if (Text == "Cust Code Help For GC" || Text == "Cust Code Help For ToGC")
                    {
                        Owner.Enabled = true;
                        ownerForm38.cmbCustomer.Focus();
                        Close();
                    }
                    if (Text == "From Item Help for Item Quantity")
                    {
                        Owner.Enabled = true;
                        ownerForm39.cmbFrmItem.Focus();
                        Close();
                    }
                    if (Text == "To Item Help for Item Quantity")
                    {
                        Owner.Enabled = true;
                        ownerForm39.cmbToItem.Focus();
                        Close();
                    }
                    // ownerForm40 splits its two customer titles, FCUSTAMT and TCUSTAMT, between
                    // cmbFrmCust and cmbToCust.
                    if (Text == "Cust Code Help For FCUSTAMT")
                    {
                        Owner.Enabled = true;
                        ownerForm40.cmbFrmCust.Focus();
                        Close();
                    }
                    if (Text == "Cust Code Help For TCUSTAMT")
                    {
                        Owner.Enabled = true;
                        ownerForm40.cmbToCust.Focus();
                        Close();
                    }
                    if (Text == "Help Purchase From Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm44.cmbFICode.Focus();
                        Close();
                    }
                    if (Text == "Help Purchase To Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm44.cmbTICode.Focus();
                        Close();
                    }
                    if (Text == "Help RI From Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm45.cmbfrmItem.Focus();
                        Close();
                    }
                    if (Text == "Help RI To Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm45.cmbtoItem.Focus();
                        Close();
                    }
                    // ICODE HELP and IMCODE HELP both belong to ownerForm47 and differ by one
                    // letter, which the exact compare is enough to tell apart.
                    if (Text == "ICODE HELP")
                    {
                        Owner.Enabled = true;
                        ownerForm47.txtICODE.Focus();
                        Close();
                    }
                    if (Text == "IMCODE HELP")
                    {
                        Owner.Enabled = true;
                        ownerForm47.txtIMCODE.Focus();
                        Close();
                    }
                    if (Text == "Help for Bar Print From Code")
                    {
                        Owner.Enabled = true;
                        ownerForm53.txtFCODE.Focus();
                        Close();
                    }
                    if (Text == "Help for Bar Print To Code")
                    {
                        Owner.Enabled = true;
                        ownerForm53.txtTCODE.Focus();
                        Close();
                    }
                    // Employee titles cover three owners. ownerForm54 has one field, while
                    // ownerForm55 and ownerForm56 each have a From and a To field.
                    if (Text == "Employee Id help for EmpAtt")
                    {
                        Owner.Enabled = true;
                        ownerForm54.txtEMPID.Focus();
                        Close();
                    }
                    if (Text == "Employee Id help for From EmpSalary")
                    {
                        Owner.Enabled = true;
                        ownerForm55.txtfrmEMP.Focus();
                        Close();
                    }
                    if (Text == "Employee Id help for To EmpSalary")
                    {
                        Owner.Enabled = true;
                        ownerForm55.txttoEMP.Focus();
                        Close();
                    }
                    if (Text == "Employee Id help for From EmpAtt")
                    {
                        Owner.Enabled = true;
                        ownerForm56.cmbFrmCode.Focus();
                        Close();
                    }
                    if (Text == "Employee Id help for To EmpAtt")
                    {
                        Owner.Enabled = true;
                        ownerForm56.cmbToCode.Focus();
                        Close();
                    }
                    if (Text == "Help for From OT Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm57.cmbFICode.Focus();
                        Close();
                    }
                    if (Text == "Help for To OT Item Code")
                    {
                        Owner.Enabled = true;
                        ownerForm57.cmbTICode.Focus();
                        Close();
                    }
                    // Unlike most branches, this one returns focus to a description box,
                    // txtDescription, rather than a code box.
                    if (Text == "SALE NC Touch")
                    {
                        Owner.Enabled = true;
                        ownerForm58.txtDescription.Focus();
                        Close();
                    }
                    // The last entries use descriptively named owner references instead of
                    // numbered ones, but follow the same steps: enable, focus, close.
                    if (Text == "QE Item Code")
                    {
                        Owner.Enabled = true;
                        quotationEstimate.txtCode.Focus();
                        Close();
                    }
                    if (Text == "Help on From Goods Return Supplier Code")
                    {
                        Owner.Enabled = true;
                        goodsReturnSupplierWise.txtFSCode.Focus();
                        Close();
                    }
                    if (Text == "Help on To Goods Return Supplier Code")
                    {
                        Owner.Enabled = true;
                        goodsReturnSupplierWise.txtTSCode.Focus();
                        Close();
                    }
                    if (Text == "Help on From Item Purchase Entry Code")
                    {
                        Owner.Enabled = true;
                        itemWisePurchaseEntry.cmbFrmItem.Focus();
                        Close();
                    }
                    if (Text == "Help on To Item Purchase Entry Code")
                    {
                        Owner.Enabled = true;
                        itemWisePurchaseEntry.cmbToItem.Focus();
                        Close();
                    }

                }
                catch (SqlException se)
                {
                    // SqlException is caught before Exception because the more specific type must
                    // come first. In both handlers the ToString result is thrown away, so a
                    // failure ends the Escape handling silently. If Focus throws, the owner is
                    // already enabled but this window stays open.
                    se.ToString();
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a null owner reference, is swallowed in the same
                    // way.
                    ex.ToString();
                }
            }
            // F1 checks rbtnCode and moves focus to txtSearch, so the user can type at once with
            // that option chosen.
            if (e.KeyCode == Keys.F1)
            {
                rbtnCode.Checked = true;
                txtSearch.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                // F2 does the same with rbtnDesc, so the two keys switch between the two radio
                // options without using the mouse.
                rbtnDesc.Checked = true;
                txtSearch.Focus();
            }


        }
    }
}
