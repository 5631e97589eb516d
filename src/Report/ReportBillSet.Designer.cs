#pragma warning disable 1591

namespace POS.Report {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ReportBillSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class ReportBillSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class DataTable1DataTable : global::System.Data.TypedTableBase<DataTable1Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            private void InitClass() {
                this.columnBill_No = new global::System.Data.DataColumn("Bill_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No);
                this.columnDate = new global::System.Data.DataColumn("Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnPOS_Code = new global::System.Data.DataColumn("POS_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOS_Code);
                this.columnItem_Code = new global::System.Data.DataColumn("Item_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Code);
                this.columnItem_Description = new global::System.Data.DataColumn("Item_Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Description);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnRate = new global::System.Data.DataColumn("Rate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRate);
                this.columnNetAmount = new global::System.Data.DataColumn("NetAmount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetAmount);
                this.columnSale_Person = new global::System.Data.DataColumn("Sale_Person", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSale_Person);
                this.columnDiscount = new global::System.Data.DataColumn("Discount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                this.columnCompany_Name = new global::System.Data.DataColumn("Company_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany_Name);
                this.columnCompany_Code = new global::System.Data.DataColumn("Company_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany_Code);
                this.columnBill_Header = new global::System.Data.DataColumn("Bill_Header", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_Header);
                this.columnSubTotal = new global::System.Data.DataColumn("SubTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubTotal);
                this.columnVAT = new global::System.Data.DataColumn("VAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAT);
                this.columnBill_Footer = new global::System.Data.DataColumn("Bill_Footer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_Footer);
                this.columnCust_Name = new global::System.Data.DataColumn("Cust_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_Name);
                this.columnDiscount_Percentage = new global::System.Data.DataColumn("Discount_Percentage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount_Percentage);
                this.columnExpr1 = new global::System.Data.DataColumn("Expr1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr1);
                this.columnVAT_Percentage = new global::System.Data.DataColumn("VAT_Percentage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAT_Percentage);
                this.columnExpr2 = new global::System.Data.DataColumn("Expr2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr2);
                this.columnTaxable_Amt = new global::System.Data.DataColumn("Taxable_Amt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxable_Amt);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnSett_Mode = new global::System.Data.DataColumn("Sett_Mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSett_Mode);
                this.columnSett_BillAmt = new global::System.Data.DataColumn("Sett_BillAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSett_BillAmt);
                this.columnUOM = new global::System.Data.DataColumn("UOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUOM);
                this.columnExpr3 = new global::System.Data.DataColumn("Expr3", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr3);
                this.columnBilling_Time = new global::System.Data.DataColumn("Billing_Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilling_Time);
                this.columnExpr4 = new global::System.Data.DataColumn("Expr4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr4);
                this.columnTax_Code = new global::System.Data.DataColumn("Tax_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTax_Code);
                this.columnExpr5 = new global::System.Data.DataColumn("Expr5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr5);
                this.columnItem_Rate = new global::System.Data.DataColumn("Item_Rate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Rate);
                this.columnOther_Info = new global::System.Data.DataColumn("Other_Info", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOther_Info);
                this.columnExpr6 = new global::System.Data.DataColumn("Expr6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpr6);
                this.columnNonTax_Amt = new global::System.Data.DataColumn("NonTax_Amt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNonTax_Amt);
                this.columnService_ChargeAmt = new global::System.Data.DataColumn("Service_ChargeAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnService_ChargeAmt);
                this.columnService_ChargePer = new global::System.Data.DataColumn("Service_ChargePer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnService_ChargePer);
                this.columnFirm = new global::System.Data.DataColumn("Firm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirm);
                this.columnSession = new global::System.Data.DataColumn("Session", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSession);
                this.columnVT = new global::System.Data.DataColumn("VT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVT);
                this.columnVT_Value = new global::System.Data.DataColumn("VT_Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVT_Value);
                this.columnST = new global::System.Data.DataColumn("ST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnST);
                this.columnST_Value = new global::System.Data.DataColumn("ST_Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnST_Value);
                this.columnRound_Value = new global::System.Data.DataColumn("Round_Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRound_Value);
                this.columnCust_Code = new global::System.Data.DataColumn("Cust_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_Code);
                this.columnCust_Identifier = new global::System.Data.DataColumn("Cust_Identifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_Identifier);
                this.columnCust_Address = new global::System.Data.DataColumn("Cust_Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_Address);
                this.columnCust_City = new global::System.Data.DataColumn("Cust_City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_City);
                this.columnCust_State = new global::System.Data.DataColumn("Cust_State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_State);
                this.columnCust_Country = new global::System.Data.DataColumn("Cust_Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_Country);
                this.columnCust_Locality = new global::System.Data.DataColumn("Cust_Locality", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_Locality);
                this.columnCashier = new global::System.Data.DataColumn("Cashier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCashier);
                this.columnMRP = new global::System.Data.DataColumn("MRP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMRP);
                this.columnSpecial_Discount = new global::System.Data.DataColumn("Special_Discount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecial_Discount);
                this.columnSpecial_DiscAmt = new global::System.Data.DataColumn("Special_DiscAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecial_DiscAmt);
                this.columnPointAmt_Discount = new global::System.Data.DataColumn("PointAmt_Discount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPointAmt_Discount);
                this.columnCommPer = new global::System.Data.DataColumn("CommPer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommPer);
                this.columnCommAmt = new global::System.Data.DataColumn("CommAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommAmt);
                this.columnBarCodeBill = new global::System.Data.DataColumn("BarCodeBill", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBarCodeBill);
                this.columnTender_Amt = new global::System.Data.DataColumn("Tender_Amt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTender_Amt);
                this.columnBal_Amt = new global::System.Data.DataColumn("Bal_Amt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBal_Amt);
                this.columnCust_TINNO = new global::System.Data.DataColumn("Cust_TINNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_TINNO);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnCust_MobileNo = new global::System.Data.DataColumn("Cust_MobileNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_MobileNo);
                this.columnHSN = new global::System.Data.DataColumn("HSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHSN);
                this.columnCategory = new global::System.Data.DataColumn("Category", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategory);
                this.columnItem_Group = new global::System.Data.DataColumn("Item_Group", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Group);
                this.columnBTableNo = new global::System.Data.DataColumn("BTableNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTableNo);
                this.columnOrderNo = new global::System.Data.DataColumn("OrderNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderNo);
                this.columnCessPer = new global::System.Data.DataColumn("CessPer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCessPer);
                this.columnCessAmt = new global::System.Data.DataColumn("CessAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCessAmt);
                this.columnTRDDISCPER = new global::System.Data.DataColumn("TRDDISCPER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRDDISCPER);
                this.columnTRDDISCAMT = new global::System.Data.DataColumn("TRDDISCAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRDDISCAMT);
                this.columnPDISCPER = new global::System.Data.DataColumn("PDISCPER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDISCPER);
                this.columnPDISCAMT = new global::System.Data.DataColumn("PDISCAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPDISCAMT);
                this.columnOLDPOINT = new global::System.Data.DataColumn("OLDPOINT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOLDPOINT);
                this.columnBOrderType = new global::System.Data.DataColumn("BOrderType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBOrderType);
                this.columnBPOrderType = new global::System.Data.DataColumn("BPOrderType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPOrderType);
                this.columnCash = new global::System.Data.DataColumn("Cash", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCash);
                this.columnCredit_Card = new global::System.Data.DataColumn("Credit_Card", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCredit_Card);
                this.columnCust_Credit = new global::System.Data.DataColumn("Cust_Credit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_Credit);
                this.columnPaytm = new global::System.Data.DataColumn("Paytm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaytm);
                this.columnUPI = new global::System.Data.DataColumn("UPI", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUPI);
                this.columnLoyality_Card = new global::System.Data.DataColumn("Loyality_Card", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoyality_Card);
                this.columnTransfer_Amt = new global::System.Data.DataColumn("Transfer_Amt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransfer_Amt);
                this.columnCheque = new global::System.Data.DataColumn("Cheque", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheque);
                this.columnSwiggy = new global::System.Data.DataColumn("Swiggy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSwiggy);
                this.columnZomato = new global::System.Data.DataColumn("Zomato", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZomato);
                this.columnIType = new global::System.Data.DataColumn("IType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIType);
                this.columnBackground_Image = new global::System.Data.DataColumn("Background_Image", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBackground_Image);
                this.columnBItemNote = new global::System.Data.DataColumn("BItemNote", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBItemNote);
                this.columnCOUDISCPER = new global::System.Data.DataColumn("COUDISCPER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUDISCPER);
                this.columnGPay = new global::System.Data.DataColumn("GPay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGPay);
                this.columnPhonePe = new global::System.Data.DataColumn("PhonePe", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhonePe);
                this.columnBDPCode = new global::System.Data.DataColumn("BDPCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBDPCode);
                this.columnBDeliveryPerson = new global::System.Data.DataColumn("BDeliveryPerson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBDeliveryPerson);
                this.columnBDPMobileNo = new global::System.Data.DataColumn("BDPMobileNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBDPMobileNo);
                this.columnCouCode = new global::System.Data.DataColumn("CouCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCouCode);
                this.columnCouAmt = new global::System.Data.DataColumn("CouAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCouAmt);
                this.columnCard_No = new global::System.Data.DataColumn("Card_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCard_No);
                this.columnLCard_No = new global::System.Data.DataColumn("LCard_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLCard_No);
                this.columnCheque_No = new global::System.Data.DataColumn("Cheque_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheque_No);
                this.columnDCCardType = new global::System.Data.DataColumn("DCCardType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDCCardType);
                this.columnCOUDISCAMT = new global::System.Data.DataColumn("COUDISCAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOUDISCAMT);
                this.columnPrintImage = new global::System.Data.DataColumn("PrintImage", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintImage);
                this.columnCust_PMBNo = new global::System.Data.DataColumn("Cust_PMBNo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_PMBNo);
                this.columnBWeightType = new global::System.Data.DataColumn("BWeightType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBWeightType);
                this.columnBTableType = new global::System.Data.DataColumn("BTableType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBTableType);
                this.columnBFloor = new global::System.Data.DataColumn("BFloor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBFloor);
                this.columnPrintPaymentQR = new global::System.Data.DataColumn("PrintPaymentQR", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintPaymentQR);
                this.columnItem_PrintName = new global::System.Data.DataColumn("Item_PrintName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_PrintName);
                this.columnItem_PrintDescription = new global::System.Data.DataColumn("Item_PrintDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_PrintDescription);
                this.columnService_ChargeRoundAmt = new global::System.Data.DataColumn("Service_ChargeRoundAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnService_ChargeRoundAmt);
                this.columnBill_No.MaxLength = 20;
                this.columnPOS_Code.MaxLength = 15;
                this.columnItem_Code.MaxLength = 15;
                this.columnItem_Description.MaxLength = 150;
                this.columnQuantity.MaxLength = 10;
                this.columnRate.MaxLength = 10;
                this.columnNetAmount.MaxLength = 15;
                this.columnSale_Person.MaxLength = 80;
                this.columnDiscount.MaxLength = 10;
                this.columnCompany_Name.MaxLength = 50;
                this.columnCompany_Code.MaxLength = 15;
                this.columnBill_Header.MaxLength = 2147483647;
                this.columnSubTotal.MaxLength = 15;
                this.columnVAT.MaxLength = 10;
                this.columnBill_Footer.MaxLength = 2147483647;
                this.columnCust_Name.MaxLength = 70;
                this.columnDiscount_Percentage.MaxLength = 10;
                this.columnExpr1.MaxLength = 12;
                this.columnVAT_Percentage.MaxLength = 10;
                this.columnExpr2.MaxLength = 12;
                this.columnTaxable_Amt.MaxLength = 15;
                this.columnAmount.MaxLength = 20;
                this.columnSett_Mode.MaxLength = 25;
                this.columnSett_BillAmt.MaxLength = 12;
                this.columnUOM.MaxLength = 20;
                this.columnBilling_Time.MaxLength = 10;
                this.columnExpr4.MaxLength = 20;
                this.columnTax_Code.MaxLength = 10;
                this.columnExpr5.MaxLength = 10;
                this.columnItem_Rate.MaxLength = 15;
                this.columnOther_Info.MaxLength = 2147483647;
                this.columnExpr6.MaxLength = 15;
                this.columnNonTax_Amt.MaxLength = 15;
                this.columnService_ChargeAmt.MaxLength = 20;
                this.columnService_ChargePer.MaxLength = 20;
                this.columnFirm.MaxLength = 200;
                this.columnSession.MaxLength = 20;
                this.columnVT.MaxLength = 15;
                this.columnVT_Value.MaxLength = 20;
                this.columnST.MaxLength = 15;
                this.columnST_Value.MaxLength = 20;
                this.columnRound_Value.MaxLength = 15;
                this.columnCust_Code.MaxLength = 20;
                this.columnCust_Identifier.MaxLength = 20;
                this.columnCust_Address.MaxLength = 55;
                this.columnCust_City.MaxLength = 70;
                this.columnCust_State.MaxLength = 50;
                this.columnCust_Country.MaxLength = 50;
                this.columnCust_Locality.MaxLength = 50;
                this.columnCashier.MaxLength = 80;
                this.columnMRP.MaxLength = 20;
                this.columnSpecial_Discount.MaxLength = 20;
                this.columnSpecial_DiscAmt.MaxLength = 20;
                this.columnPointAmt_Discount.MaxLength = 20;
                this.columnCommPer.MaxLength = 20;
                this.columnCommAmt.MaxLength = 20;
                this.columnBarCodeBill.MaxLength = 20;
                this.columnTender_Amt.MaxLength = 20;
                this.columnBal_Amt.MaxLength = 15;
                this.columnCust_TINNO.MaxLength = 25;
                this.columnTitle.MaxLength = 12;
                this.columnCust_MobileNo.MaxLength = 20;
                this.columnHSN.MaxLength = 20;
                this.columnCategory.MaxLength = 80;
                this.columnItem_Group.MaxLength = 80;
                this.columnBTableNo.MaxLength = 20;
                this.columnOrderNo.MaxLength = 20;
                this.columnCessPer.MaxLength = 20;
                this.columnCessAmt.MaxLength = 25;
                this.columnTRDDISCPER.MaxLength = 20;
                this.columnTRDDISCAMT.MaxLength = 20;
                this.columnPDISCPER.MaxLength = 20;
                this.columnPDISCAMT.MaxLength = 20;
                this.columnOLDPOINT.MaxLength = 20;
                this.columnBOrderType.MaxLength = 20;
                this.columnBPOrderType.MaxLength = 20;
                this.columnCash.MaxLength = 12;
                this.columnCredit_Card.MaxLength = 16;
                this.columnCust_Credit.MaxLength = 15;
                this.columnPaytm.MaxLength = 20;
                this.columnUPI.MaxLength = 20;
                this.columnLoyality_Card.MaxLength = 20;
                this.columnTransfer_Amt.MaxLength = 12;
                this.columnCheque.MaxLength = 12;
                this.columnSwiggy.MaxLength = 20;
                this.columnZomato.MaxLength = 20;
                this.columnIType.MaxLength = 10;
                this.columnBItemNote.MaxLength = 190;
                this.columnCOUDISCPER.MaxLength = 20;
                this.columnGPay.MaxLength = 20;
                this.columnPhonePe.MaxLength = 20;
                this.columnBDPCode.MaxLength = 18;
                this.columnBDeliveryPerson.MaxLength = 48;
                this.columnBDPMobileNo.MaxLength = 13;
                this.columnCouCode.MaxLength = 30;
                this.columnCouAmt.MaxLength = 20;
                this.columnCard_No.MaxLength = 20;
                this.columnLCard_No.MaxLength = 20;
                this.columnCheque_No.MaxLength = 15;
                this.columnDCCardType.MaxLength = 48;
                this.columnCOUDISCAMT.MaxLength = 20;
                this.columnBWeightType.MaxLength = 50;
                this.columnBTableType.MaxLength = 15;
                this.columnBFloor.MaxLength = 12;
                this.columnItem_PrintName.MaxLength = 80;
                this.columnItem_PrintDescription.MaxLength = 300;
                this.columnService_ChargeRoundAmt.MaxLength = 15;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public DataTable1Row NewDataTable1Row() {
                return ((DataTable1Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataTable1Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(DataTable1Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DataTable1RowChanged != null)) {
                    this.DataTable1RowChanged(this, new DataTable1RowChangeEvent(((DataTable1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DataTable1RowChanging != null)) {
                    this.DataTable1RowChanging(this, new DataTable1RowChangeEvent(((DataTable1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DataTable1RowDeleted != null)) {
                    this.DataTable1RowDeleted(this, new DataTable1RowChangeEvent(((DataTable1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DataTable1RowDeleting != null)) {
                    this.DataTable1RowDeleting(this, new DataTable1RowChangeEvent(((DataTable1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public void RemoveDataTable1Row(DataTable1Row row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
