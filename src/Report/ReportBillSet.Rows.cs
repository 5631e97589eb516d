// Joins the row class, row events and column fields to the typed DataSet in ReportBillSet.Designer.cs.
namespace POS.Report {

    public partial class ReportBillSet {

        /// <summary>
        /// Typed signature for the four row events below. The arguments carry the affected
        /// DataTable1Row and its DataRowAction.
        /// </summary>
        public delegate void DataTable1RowChangeEventHandler(object sender, DataTable1RowChangeEvent e);

        public partial class DataTable1DataTable {

            /// <summary>
            /// Private references to each of DataTable1's columns: bill, item, tax, settlement,
            /// customer, delivery and print fields. Being private, they are reachable only inside
            /// DataTable1DataTable across its partial parts.
            /// </summary>
            private global::System.Data.DataColumn columnBill_No, columnDate, columnPOS_Code, columnItem_Code, columnItem_Description, columnQuantity, columnRate, columnNetAmount, columnSale_Person, columnDiscount, columnCompany_Name, columnCompany_Code, columnBill_Header, columnSubTotal, columnVAT, columnBill_Footer, columnCust_Name, columnDiscount_Percentage, columnExpr1, columnVAT_Percentage, columnExpr2, columnTaxable_Amt, columnAmount, columnSett_Mode, columnSett_BillAmt, columnUOM, columnExpr3, columnBilling_Time, columnExpr4, columnTax_Code, columnExpr5, columnItem_Rate, columnOther_Info, columnExpr6, columnNonTax_Amt, columnService_ChargeAmt, columnService_ChargePer, columnFirm, columnSession, columnVT, columnVT_Value, columnST, columnST_Value, columnRound_Value, columnCust_Code, columnCust_Identifier, columnCust_Address, columnCust_City, columnCust_State, columnCust_Country, columnCust_Locality, columnCashier, columnMRP, columnSpecial_Discount, columnSpecial_DiscAmt, columnPointAmt_Discount, columnCommPer, columnCommAmt, columnBarCodeBill, columnTender_Amt, columnBal_Amt, columnCust_TINNO, columnTitle, columnCust_MobileNo, columnHSN, columnCategory, columnItem_Group, columnBTableNo, columnOrderNo, columnCessPer, columnCessAmt, columnTRDDISCPER, columnTRDDISCAMT, columnPDISCPER, columnPDISCAMT, columnOLDPOINT, columnBOrderType, columnBPOrderType, columnCash, columnCredit_Card, columnCust_Credit, columnPaytm, columnUPI, columnLoyality_Card, columnTransfer_Amt, columnCheque, columnSwiggy, columnZomato, columnIType, columnBackground_Image, columnBItemNote, columnCOUDISCPER, columnGPay, columnPhonePe, columnBDPCode, columnBDeliveryPerson, columnBDPMobileNo, columnCouCode, columnCouAmt, columnCard_No, columnLCard_No, columnCheque_No, columnDCCardType, columnCOUDISCAMT, columnPrintImage, columnCust_PMBNo, columnBWeightType, columnBTableType, columnBFloor, columnPrintPaymentQR, columnItem_PrintName, columnItem_PrintDescription, columnService_ChargeRoundAmt;

            /// <summary>
            /// All four events use the typed handler, so subscribers receive a DataTable1Row rather
            /// than a plain DataRow and need no cast.
            /// </summary>
            public event DataTable1RowChangeEventHandler DataTable1RowChanging;
            public event DataTable1RowChangeEventHandler DataTable1RowChanged;
            public event DataTable1RowChangeEventHandler DataTable1RowDeleting;
            public event DataTable1RowChangeEventHandler DataTable1RowDeleted;

            /// <summary>
            /// The table name is set before InitClass runs, so whatever InitClass builds already
            /// belongs to a table named DataTable1.
            /// </summary>
            public DataTable1DataTable() {
                this.TableName = "DataTable1";
                this.InitClass();
            }
        }

        public partial class DataTable1Row : global::System.Data.DataRow {

            /// <summary>
            /// DataRow cannot be built without the DataRowBuilder a DataTable supplies, so typed
            /// rows come from the table's row-creation path rather than from callers. internal
            /// keeps this constructor inside the assembly.
            /// </summary>
            internal DataTable1Row(global::System.Data.DataRowBuilder rb) :
                    base(rb) {
            }
        }

        /// <summary>
        /// Event data for the typed row events. Row and action are fixed at construction and
        /// exposed read-only, so a handler cannot replace either.
        /// </summary>
        public class DataTable1RowChangeEvent : global::System.EventArgs {

            private DataTable1Row eventRow;

            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Stores both values as given. Action carries the standard DataRowAction value, such
            /// as Add, Change or Delete.
            /// </summary>
            public DataTable1RowChangeEvent(DataTable1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DataTable1Row Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
