-- POS database: tables, the function and procedures the program calls, and the seed rows of a new company.
-- Run by CreateCompany on a new, empty database, batch by batch (batches end at GO lines).
-- Amounts and quantities are nvarchar throughout, as in the program's own ALTER TABLE texts.

-- Tables
CREATE TABLE [dbo].[APOS_ActiveFeature](
	[Active] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Module_Name] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_AllHeader](
	[Firm] [nvarchar](max) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Report_Header] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[APOS_AR_CustSettlement](
	[ACR] [nvarchar](250) NULL,
	[AR_ReceiptNo] [nvarchar](250) NULL,
	[Cash_Amt] [nvarchar](250) NULL,
	[Cheque_Amt] [nvarchar](250) NULL,
	[Cheque_No] [nvarchar](250) NULL,
	[CNAmt] [nvarchar](25) NULL,
	[CNNo] [nvarchar](20) NULL,
	[CR] [nvarchar](250) NULL,
	[CrCard_Amt] [nvarchar](250) NULL,
	[Credit_Amt] [nvarchar](250) NULL,
	[CSABANK] [nvarchar](200) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Cust_Name] [nvarchar](250) NULL,
	[DPOS] [nvarchar](15) NULL,
	[DR] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[GPay] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[Loyality_Card] [nvarchar](250) NULL,
	[Member_Credit] [nvarchar](250) NULL,
	[MemParty_Credit] [nvarchar](250) NULL,
	[OInvAmt] [nvarchar](25) NULL,
	[OInvNo] [nvarchar](20) NULL,
	[Paid_Coupon] [nvarchar](250) NULL,
	[Paytm] [nvarchar](20) NULL,
	[PhonePe] [nvarchar](250) NULL,
	[Point] [nvarchar](20) NULL,
	[Point_Type] [nvarchar](15) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Received_Date] [date] NULL,
	[Session] [nvarchar](250) NULL,
	[Settlement_Mode] [nvarchar](250) NULL,
	[SPReturn] [nvarchar](250) NULL,
	[SPReturnNo] [nvarchar](250) NULL,
	[Staff_Credit] [nvarchar](250) NULL,
	[Status] [nvarchar](250) NULL,
	[Swiggy] [nvarchar](20) NULL,
	[Transfer_Amt] [nvarchar](250) NULL,
	[UPI] [nvarchar](20) NULL,
	[Zomato] [nvarchar](20) NULL,
	[PInvoiceNo] [nvarchar](250) NULL,
	[Wallet] [nvarchar](250) NULL,
	[Offer] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[Round_Value] [nvarchar](250) NULL,
	[Type] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_ARAttributes](
	[Active] [nvarchar](250) NULL,
	[Attributes] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[POS_Code] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Attributes](
	[Active] [nvarchar](250) NULL,
	[Attributes] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Machine_Name] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Billing](
	[APur_Cost] [nvarchar](250) NULL,
	[Bill_No] [nvarchar](250) NULL,
	[Bill_Status] [nvarchar](250) NULL,
	[BItemNote] [nvarchar](max) NULL,
	[BKitchenCode] [nvarchar](250) NULL,
	[BOrderType] [nvarchar](20) NULL,
	[BWeightType] [nvarchar](250) NULL,
	[Category] [nvarchar](120) NULL,
	[CessAmt] [nvarchar](20) NULL,
	[CessPer] [nvarchar](20) NULL,
	[Combo] [nvarchar](10) NULL,
	[ComboCode] [nvarchar](15) NULL,
	[COUDISCAMT] [nvarchar](250) NULL,
	[COUDISCPER] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Discount] [nvarchar](250) NULL,
	[Discount_Percentage] [nvarchar](250) NULL,
	[DPOS] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[FreeWith] [nvarchar](250) NULL,
	[GroupCode] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Rate] [nvarchar](250) NULL,
	[ITYPE] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](250) NULL,
	[MUOM] [nvarchar](250) NULL,
	[NetAmount] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[Other_Tax] [nvarchar](250) NULL,
	[PDISCAMT] [nvarchar](20) NULL,
	[PDISCPER] [nvarchar](20) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Prefix] [nvarchar](250) NULL,
	[Pur_Cost] [nvarchar](250) NULL,
	[Pur_GST] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[RoundOff] [nvarchar](250) NULL,
	[S_No] [nvarchar](250) NULL,
	[Sales_Tax] [nvarchar](250) NULL,
	[SerialNo] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Sett_Type] [nvarchar](15) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL,
	[SUOM] [nvarchar](250) NULL,
	[Tax_Code] [nvarchar](250) NULL,
	[Taxable_Amt] [nvarchar](250) NULL,
	[TRDDISCAMT] [nvarchar](20) NULL,
	[TRDDISCPER] [nvarchar](20) NULL,
	[Type] [nvarchar](250) NULL,
	[UC] [nvarchar](250) NULL,
	[UnitType] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[VAT_Percentage] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL,
	[BSelfDepreciation] [bit] NULL
)
GO

CREATE TABLE [dbo].[APOS_BillPrint](
	[ACR] [nvarchar](250) NULL,
	[Advance_Amt] [nvarchar](250) NULL,
	[Amount] [nvarchar](250) NULL,
	[Bal_Amt] [nvarchar](250) NULL,
	[Balance_Amt] [nvarchar](250) NULL,
	[BCategory] [nvarchar](250) NULL,
	[BDeliveryPerson] [nvarchar](250) NULL,
	[BDPMobileNo] [nvarchar](250) NULL,
	[BFloor] [nvarchar](250) NULL,
	[Bill_No] [nvarchar](250) NULL,
	[Bill_Status] [nvarchar](250) NULL,
	[BillCancel_Date] [date] NULL,
	[Billing_Time] [nvarchar](250) NULL,
	[BillModify_Date] [date] NULL,
	[BInvoiceType] [nvarchar](250) NULL,
	[BMemJoinDate] [nvarchar](250) NULL,
	[BMemValidity] [nvarchar](250) NULL,
	[BPOrderType] [nvarchar](20) NULL,
	[BProgramme] [nvarchar](250) NULL,
	[BRemark] [nvarchar](max) NULL,
	[BTableNo] [nvarchar](20) NULL,
	[BTableType] [nvarchar](250) NULL,
	[BTCode] [nvarchar](250) NULL,
	[BTName] [nvarchar](250) NULL,
	[BuyerOrderDate] [nvarchar](250) NULL,
	[BuyerOrderNo] [nvarchar](250) NULL,
	[Card_No] [nvarchar](250) NULL,
	[Cash] [nvarchar](250) NULL,
	[Cashier] [nvarchar](250) NULL,
	[CBank_Name] [nvarchar](250) NULL,
	[CBillType] [nvarchar](250) NULL,
	[CDBalance] [nvarchar](250) NULL,
	[CDType] [nvarchar](250) NULL,
	[Cess] [nvarchar](20) NULL,
	[Cheque] [nvarchar](250) NULL,
	[Cheque_No] [nvarchar](250) NULL,
	[CNAmt] [nvarchar](250) NULL,
	[CNBNo] [nvarchar](250) NULL,
	[ConsActive] [nvarchar](250) NULL,
	[ConsCustCode] [nvarchar](250) NULL,
	[CouAmt] [nvarchar](250) NULL,
	[CouCode] [nvarchar](250) NULL,
	[Credit_Card] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Cust_Credit] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Discount] [nvarchar](250) NULL,
	[DPOS] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Freight] [nvarchar](250) NULL,
	[GPAY] [nvarchar](250) NULL,
	[Insurance] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[Loyality_Card] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[Offer] [nvarchar](250) NULL,
	[OLDPOINT] [nvarchar](20) NULL,
	[OrderNo] [nvarchar](250) NULL,
	[OrderType] [nvarchar](250) NULL,
	[Paid_Coupon] [nvarchar](250) NULL,
	[PaymentDue] [nvarchar](250) NULL,
	[PaymentDueDate] [nvarchar](250) NULL,
	[PAYTM] [nvarchar](20) NULL,
	[PHONEPE] [nvarchar](250) NULL,
	[Point] [nvarchar](250) NULL,
	[Point_Discount] [nvarchar](250) NULL,
	[Point_Type] [nvarchar](250) NULL,
	[PointAmt_Discount] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Prefix] [nvarchar](250) NULL,
	[PrintQRBill] [nvarchar](250) NULL,
	[RBillNo] [nvarchar](250) NULL,
	[RCM] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[Round_Value] [nvarchar](250) NULL,
	[Sale_Person] [nvarchar](250) NULL,
	[Service_ChargeAmt] [nvarchar](250) NULL,
	[Service_ChargePer] [nvarchar](250) NULL,
	[Service_ChargeRoundAmt] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Sett_BillAmt] [nvarchar](250) NULL,
	[Sett_Date] [nvarchar](250) NULL,
	[Sett_Mode] [nvarchar](250) NULL,
	[Sett_Type] [nvarchar](250) NULL,
	[Special_DiscAmt] [nvarchar](250) NULL,
	[Special_Discount] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL,
	[Swiggy] [nvarchar](20) NULL,
	[Taxable_Amt] [nvarchar](250) NULL,
	[TBank_Name] [nvarchar](250) NULL,
	[Tender_Amt] [nvarchar](250) NULL,
	[Transfer_Amt] [nvarchar](250) NULL,
	[UPI] [nvarchar](20) NULL,
	[VAT] [nvarchar](250) NULL,
	[Voucher_No] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL,
	[Waiter] [nvarchar](50) NULL,
	[Wallet] [nvarchar](250) NULL,
	[Zomato] [nvarchar](20) NULL,
	[IGST] [nvarchar](250) NULL,
	[Member_Credit] [nvarchar](250) NULL,
	[MemParty_Credit] [nvarchar](250) NULL,
	[Staff_Credit] [nvarchar](250) NULL,
	[Coupon_Code] [nvarchar](250) NULL,
	[LCard_No] [nvarchar](250) NULL,
	[DCCardType] [nvarchar](250) NULL,
	[MemValid] [nvarchar](250) NULL,
	[BarCodeBill] [nvarchar](250) NULL,
	[BPOTRate] [nvarchar](250) NULL,
	[BDPCode] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Brand](
	[Brand_Description] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[APOS_CancelBillItem](
	[CBillDate] [nvarchar](250) NULL,
	[CBillNo] [nvarchar](250) NULL,
	[CBPOrderType] [nvarchar](250) NULL,
	[CItemCode] [nvarchar](250) NULL,
	[CItemDate] [date] NULL,
	[CItemFirm] [nvarchar](max) NULL,
	[CItemLocation] [nvarchar](max) NULL,
	[CItemName] [nvarchar](250) NULL,
	[CItemPOS] [nvarchar](250) NULL,
	[CItemQty] [nvarchar](250) NULL,
	[CItemRate] [nvarchar](250) NULL,
	[CItemSession] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_ChangeTaxStructure](
	[Effect_Date] [date] NULL,
	[Group_Code] [nvarchar](250) NULL,
	[New_TaxStruc] [nvarchar](250) NULL,
	[Old_TaxStruc] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Status] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_ChooseState](
	[State] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Combo_Master](
	[Cess] [nvarchar](250) NULL,
	[CItemCategory] [nvarchar](250) NULL,
	[CItemGroup] [nvarchar](250) NULL,
	[Combo_Code] [nvarchar](250) NULL,
	[Combo_Description] [nvarchar](max) NULL,
	[ComboItemGroup] [nvarchar](250) NULL,
	[CTaxCode] [nvarchar](250) NULL,
	[Effective_Date] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Price_Breakup] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Status] [nvarchar](250) NULL,
	[UOM] [nvarchar](250) NULL,
	[WeightType] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Credit](
	[Bill_No] [nvarchar](250) NULL,
	[Bill_Status] [nvarchar](250) NULL,
	[CessAmt] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Discount] [nvarchar](250) NULL,
	[Discount_Percentage] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Rate] [nvarchar](250) NULL,
	[ITYPE] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](250) NULL,
	[NetAmount] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL,
	[Tax_Code] [nvarchar](250) NULL,
	[Taxable_Amt] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[VAT_Percentage] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_CreditPrint](
	[Amount] [nvarchar](250) NULL,
	[Bill_No] [nvarchar](250) NULL,
	[Bill_Status] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[DPOS] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[OInvAmt] [nvarchar](250) NULL,
	[OInvDate] [nvarchar](250) NULL,
	[OInvoice] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[RID] [nvarchar](250) NULL,
	[Round_Value] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Sett_Mode] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_CustBill](
	[Address] [nvarchar](max) NULL,
	[Bill_No] [nvarchar](250) NULL,
	[Comments] [nvarchar](max) NULL,
	[Credit_Limit] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Cust_Name] [nvarchar](250) NULL,
	[EmailId] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[Mobile_No] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Customer](
	[Category] [nvarchar](250) NULL,
	[CMID] [nvarchar](50) NULL,
	[Cust_AADHAR] [nvarchar](21) NULL,
	[Cust_Address] [nvarchar](max) NULL,
	[Cust_City] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Cust_Comment] [nvarchar](max) NULL,
	[Cust_Company] [nvarchar](250) NULL,
	[Cust_Country] [nvarchar](250) NULL,
	[Cust_Credit] [nvarchar](250) NULL,
	[Cust_CreditRating] [nvarchar](250) NULL,
	[Cust_CT] [nvarchar](30) NULL,
	[Cust_Designation] [nvarchar](250) NULL,
	[Cust_Dislike] [nvarchar](250) NULL,
	[Cust_DOB] [date] NULL,
	[Cust_DOBTYPE] [nvarchar](12) NULL,
	[Cust_Education] [nvarchar](250) NULL,
	[Cust_EmailId] [nvarchar](250) NULL,
	[Cust_Gender] [nvarchar](250) NULL,
	[Cust_GRT] [nvarchar](30) NULL,
	[Cust_Identifier] [nvarchar](250) NULL,
	[Cust_Image] [varbinary](max) NULL,
	[Cust_InfoDate] [date] NULL,
	[Cust_Like] [nvarchar](250) NULL,
	[Cust_Locality] [nvarchar](250) NULL,
	[Cust_LoyalityEffDate] [date] NULL,
	[Cust_MarriageDate] [date] NULL,
	[Cust_MobileNo] [nvarchar](250) NULL,
	[Cust_Name] [nvarchar](250) NULL,
	[Cust_PANNo] [nvarchar](250) NULL,
	[Cust_PhoneNo] [nvarchar](250) NULL,
	[Cust_PinCode] [nvarchar](250) NULL,
	[Cust_PMBNo] [bit] NULL,
	[Cust_Profession] [nvarchar](250) NULL,
	[Cust_RateCard] [nvarchar](250) NULL,
	[Cust_Remark] [nvarchar](max) NULL,
	[Cust_Route] [nvarchar](120) NULL,
	[Cust_SMS] [bit] NULL,
	[Cust_Source] [nvarchar](250) NULL,
	[Cust_SpouseDOB] [date] NULL,
	[Cust_SpouseName] [nvarchar](250) NULL,
	[Cust_State] [nvarchar](250) NULL,
	[Cust_StateCode] [nvarchar](12) NULL,
	[Cust_StateType] [nvarchar](15) NULL,
	[Cust_Status] [nvarchar](250) NULL,
	[Cust_TINNO] [nvarchar](250) NULL,
	[DefCust] [nvarchar](250) NULL,
	[DueDays] [nvarchar](250) NULL,
	[FamilyMember] [nvarchar](250) NULL,
	[LifeStyle] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[Loyality_Code] [nvarchar](250) NULL,
	[Marital_Status] [nvarchar](250) NULL,
	[Member_Type] [nvarchar](250) NULL,
	[MemJoinDate] [nvarchar](250) NULL,
	[MemValidity] [nvarchar](250) NULL,
	[Personality] [nvarchar](250) NULL,
	[Point] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Previous_Value] [nvarchar](250) NULL,
	[PreviousPoint] [nvarchar](20) NULL,
	[Programme] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[TCode] [nvarchar](250) NULL,
	[Title] [nvarchar](250) NULL,
	[TName] [nvarchar](250) NULL,
	[Value] [nvarchar](50) NULL,
	[Vehical_No] [nvarchar](250) NULL,
	[Vehical_Type] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Customer_Credit](
	[Credit_Limit] [nvarchar](250) NULL,
	[Customer_Code] [nvarchar](250) NULL,
	[Description] [nvarchar](max) NULL,
	[Firm] [nvarchar](max) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Status] [bit] NULL,
	[Type] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Customer_Disc](
	[Active] [nvarchar](12) NULL,
	[Customer_Code] [nvarchar](250) NULL,
	[Discount] [nvarchar](250) NULL,
	[Discount_Valid] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[Group_Code] [nvarchar](250) NULL,
	[TaxActive] [nvarchar](12) NULL,
	[TaxCode] [nvarchar](20) NULL,
	[Valid_To] [date] NULL
)
GO

CREATE TABLE [dbo].[APOS_CustomerLevel](
	[Amount] [nvarchar](250) NULL,
	[MAmount] [nvarchar](25) NULL,
	[MDAMT] [nvarchar](20) NULL,
	[Member_Type] [nvarchar](250) NULL,
	[MUPOINT] [nvarchar](20) NULL
)
GO

CREATE TABLE [dbo].[APOS_CustOrder](
	[Address] [nvarchar](max) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Cust_Name] [nvarchar](250) NULL,
	[EmailId] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[Mobile_No] [nvarchar](250) NULL,
	[OB_Date] [date] NULL,
	[OB_Time] [nvarchar](250) NULL,
	[OD_Date] [date] NULL,
	[OD_Time] [nvarchar](250) NULL,
	[Order_No] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_DayBook_CashHand](
	[CashIn_Hand] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_DayBook_Management](
	[ACR] [nvarchar](250) NULL,
	[Amount] [nvarchar](250) NULL,
	[Balance_Amt] [nvarchar](250) NULL,
	[Cash] [nvarchar](250) NULL,
	[Cashier] [nvarchar](250) NULL,
	[CBCard] [nvarchar](250) NULL,
	[Cheque] [nvarchar](250) NULL,
	[ChequeBank] [nvarchar](200) NULL,
	[ChequeNo] [nvarchar](22) NULL,
	[CNAmt] [nvarchar](25) NULL,
	[CNNo] [nvarchar](20) NULL,
	[Credit] [nvarchar](250) NULL,
	[CSBANK] [nvarchar](200) NULL,
	[Date] [date] NULL,
	[DayBook_Head] [nvarchar](250) NULL,
	[DayBook_Type] [nvarchar](250) NULL,
	[DPOS] [nvarchar](22) NULL,
	[FINANCE] [nvarchar](20) NULL,
	[Firm] [nvarchar](max) NULL,
	[GPay] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[Loyalty_Card] [nvarchar](250) NULL,
	[Narration] [nvarchar](max) NULL,
	[Offer] [nvarchar](250) NULL,
	[OInvAmt] [nvarchar](25) NULL,
	[OInvNo] [nvarchar](20) NULL,
	[Paid_Coupon] [nvarchar](20) NULL,
	[Pay_Amount] [nvarchar](250) NULL,
	[Paytm] [nvarchar](20) NULL,
	[PhonePe] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[ServiceChargeAmt] [nvarchar](250) NULL,
	[ServiceChargePer] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Settlement_Mode] [nvarchar](250) NULL,
	[Status] [nvarchar](250) NULL,
	[Swiggy] [nvarchar](20) NULL,
	[Tender_Amt] [nvarchar](250) NULL,
	[Transfer_Amt] [nvarchar](250) NULL,
	[TransferBank] [nvarchar](200) NULL,
	[UPI] [nvarchar](20) NULL,
	[Wallet] [nvarchar](250) NULL,
	[Zomato] [nvarchar](20) NULL,
	[NonTaxAmt] [nvarchar](250) NULL,
	[TaxableAmt] [nvarchar](250) NULL,
	[Tax] [nvarchar](250) NULL,
	[SGST] [nvarchar](250) NULL,
	[CGST] [nvarchar](250) NULL,
	[IGST] [nvarchar](250) NULL,
	[Cess] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_DayBook_Master](
	[DBHead] [nvarchar](250) NULL,
	[DBType] [nvarchar](30) NULL
)
GO

CREATE TABLE [dbo].[APOS_DefaultLocation](
	[Default_Set] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[LocHeader] [nvarchar](310) NULL,
	[LocType] [nvarchar](12) NULL
)
GO

CREATE TABLE [dbo].[APOS_DefaultPOS](
	[Firm] [nvarchar](max) NULL,
	[POS_Code] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_DefaultTitle](
	[Default_Title] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_DemandOrder](
	[Amount] [nvarchar](250) NULL,
	[BARCODE] [nvarchar](250) NULL,
	[Cal_Amt] [nvarchar](250) NULL,
	[Cal_Vat] [nvarchar](250) NULL,
	[CessAmt] [nvarchar](250) NULL,
	[CessPer] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[DiscAmt] [nvarchar](250) NULL,
	[DiscPer] [nvarchar](250) NULL,
	[Employee_Code] [nvarchar](250) NULL,
	[Employee_Name] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[InvDate] [nvarchar](250) NULL,
	[InvNo] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[PEDate] [nvarchar](250) NULL,
	[PERefNo] [nvarchar](250) NULL,
	[POSTATUS] [nvarchar](250) NULL,
	[Pur_Cost] [nvarchar](250) NULL,
	[Pur_OrderNo] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[Rate_F] [nvarchar](250) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[S_No] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[Supplier_Code] [nvarchar](250) NULL,
	[Supplier_Name] [nvarchar](250) NULL,
	[Tax] [nvarchar](250) NULL,
	[Tax_Amt] [nvarchar](250) NULL,
	[UOM] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Discount_Master](
	[Applicable_On] [nvarchar](250) NULL,
	[Billed] [nvarchar](250) NULL,
	[Code] [nvarchar](250) NULL,
	[Days] [nvarchar](250) NULL,
	[Description] [nvarchar](max) NULL,
	[Discount] [nvarchar](250) NULL,
	[Discount_Code] [nvarchar](250) NULL,
	[Discount_Flag] [nvarchar](250) NULL,
	[Discount_Status] [nvarchar](250) NULL,
	[Discount_Type] [nvarchar](250) NULL,
	[DiscRange_From] [nvarchar](250) NULL,
	[DiscRange_To] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Free_Item] [nvarchar](250) NULL,
	[Free_Qty] [nvarchar](250) NULL,
	[From_Date] [nvarchar](250) NULL,
	[From_Time] [nvarchar](250) NULL,
	[Off_Billed] [nvarchar](20) NULL,
	[Off_BilledS] [nvarchar](20) NULL,
	[Off_Discount] [nvarchar](20) NULL,
	[Off_DiscountS] [nvarchar](20) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[To_Date] [nvarchar](250) NULL,
	[To_Time] [nvarchar](250) NULL,
	[Type] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_DMTotal](
	[Amount] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[Session] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Form](
	[Firm] [nvarchar](max) NULL,
	[Form_Name] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[Session] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Group_Master](
	[Firm] [nvarchar](max) NULL,
	[GroupCode] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Item_Category_Master](
	[Firm] [nvarchar](max) NULL,
	[HSN] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Color] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Group] [nvarchar](250) NULL,
	[Item_Image] [varbinary](max) NULL,
	[Item_KitchenCode] [nvarchar](250) NULL,
	[POS_Balance] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Item_Master](
	[Active] [nvarchar](250) NULL,
	[Alias_Name] [nvarchar](250) NULL,
	[BarCode] [nvarchar](250) NULL,
	[BarCode_Print] [nvarchar](250) NULL,
	[Brand] [nvarchar](250) NULL,
	[Combo_Item] [nvarchar](250) NULL,
	[Combo_Type] [nvarchar](250) NULL,
	[Description] [nvarchar](max) NULL,
	[EANCode] [nvarchar](250) NULL,
	[Effect_From] [date] NULL,
	[Expire] [nvarchar](250) NULL,
	[Expiry_Date] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[FQOH] [nvarchar](250) NULL,
	[Free_Qty] [nvarchar](250) NULL,
	[HSN] [nvarchar](250) NULL,
	[Item_Category] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Group] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[Maximum_Level] [nvarchar](250) NULL,
	[Minimum_Level] [nvarchar](250) NULL,
	[MRP] [nvarchar](250) NULL,
	[Open_Rate] [nvarchar](250) NULL,
	[Opening_Balance] [nvarchar](250) NULL,
	[Pershiable_Item] [nvarchar](250) NULL,
	[POS_Balance] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Purchase_Cost] [nvarchar](250) NULL,
	[Purchase_Tax] [nvarchar](250) NULL,
	[QOH] [nvarchar](250) NULL,
	[Qty_SubItem] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[ReOrder_Level] [nvarchar](250) NULL,
	[ReOrder_Qty] [nvarchar](250) NULL,
	[Short_Code] [nvarchar](250) NULL,
	[Size] [nvarchar](250) NULL,
	[Tax] [nvarchar](250) NULL,
	[Tax_Type] [nvarchar](250) NULL,
	[UOM] [nvarchar](250) NULL,
	[No_Days] [nvarchar](250) NULL,
	[Color] [nvarchar](250) NULL,
	[Second_Rate] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_LocationAssign](
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[POS_Code] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Loyality](
	[Loyality_Code] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Menu](
	[Firm] [nvarchar](200) NULL,
	[Item] [nvarchar](180) NULL,
	[ItemCode] [nvarchar](20) NULL,
	[Location] [nvarchar](max) NULL,
	[MItem] [nvarchar](180) NULL,
	[MItemCode] [nvarchar](20) NULL,
	[MQty] [nvarchar](20) NULL,
	[MUOM] [nvarchar](20) NULL,
	[POS_Code] [nvarchar](20) NULL
)
GO

CREATE TABLE [dbo].[APOS_MenuDetail](
	[Bill_No] [nvarchar](25) NULL,
	[Date] [date] NULL,
	[Firm] [nvarchar](200) NULL,
	[Item_Code] [nvarchar](20) NULL,
	[Item_Name] [nvarchar](180) NULL,
	[Location] [nvarchar](max) NULL,
	[MItem] [nvarchar](180) NULL,
	[MItemCode] [nvarchar](20) NULL,
	[MUom] [nvarchar](20) NULL,
	[POS_Code] [nvarchar](20) NULL,
	[Purchase_Cost] [nvarchar](20) NULL,
	[Quantity] [nvarchar](25) NULL,
	[Total_Amt] [nvarchar](30) NULL,
	[Session] [nvarchar](250) NULL,
	[Status] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_NC](
	[BWeightType] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[NetAmount] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_OrderBill_Combo_Master](
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[MachineName] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[TCess] [nvarchar](250) NULL,
	[TCItemCategory] [nvarchar](250) NULL,
	[TCItemGroup] [nvarchar](250) NULL,
	[TCombo_Code] [nvarchar](250) NULL,
	[TCombo_Description] [nvarchar](max) NULL,
	[TCombo_Rate] [nvarchar](250) NULL,
	[TComboItemGroup] [nvarchar](250) NULL,
	[TCTaxCode] [nvarchar](250) NULL,
	[TEffective_Date] [nvarchar](250) NULL,
	[TItem_Code] [nvarchar](250) NULL,
	[TItem_Description] [nvarchar](max) NULL,
	[TPrice_Breakup] [nvarchar](250) NULL,
	[TQuantity] [nvarchar](250) NULL,
	[TransactionBillDate] [nvarchar](250) NULL,
	[TransactionBillNo] [nvarchar](250) NULL,
	[TransactionBillStatus] [nvarchar](250) NULL,
	[TransactionDate] [nvarchar](250) NULL,
	[TransactionNo] [nvarchar](250) NULL,
	[TransactionStatus] [nvarchar](250) NULL,
	[TransactionType] [nvarchar](250) NULL,
	[TStatus] [nvarchar](250) NULL,
	[TUOM] [nvarchar](250) NULL,
	[TWeightType] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_OrderBooking](
	[APur_Cost] [nvarchar](250) NULL,
	[CancelDate] [nvarchar](250) NULL,
	[CancelTime] [nvarchar](250) NULL,
	[Category] [nvarchar](120) NULL,
	[CessAmt] [nvarchar](20) NULL,
	[CessPer] [nvarchar](20) NULL,
	[Combo] [nvarchar](10) NULL,
	[ComboCode] [nvarchar](15) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Discount] [nvarchar](250) NULL,
	[Discount_Percentage] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[FreeWith] [nvarchar](250) NULL,
	[GroupCode] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Rate] [nvarchar](250) NULL,
	[KOTQTY] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[ModifyDate] [nvarchar](250) NULL,
	[ModifyTime] [nvarchar](250) NULL,
	[MRP] [nvarchar](250) NULL,
	[NetAmount] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[OBBillDate] [date] NULL,
	[OBBillNo] [nvarchar](250) NULL,
	[OBBillStatus] [nvarchar](250) NULL,
	[OBBillTime] [nvarchar](50) NULL,
	[OBkitchenCode] [nvarchar](250) NULL,
	[OBSelfDepreciation] [bit] NULL,
	[OBType] [nvarchar](250) NULL,
	[OItemNote] [nvarchar](max) NULL,
	[Order_No] [nvarchar](250) NULL,
	[Order_Status] [nvarchar](250) NULL,
	[Order_Type] [nvarchar](250) NULL,
	[OWeightType] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Prefix] [nvarchar](250) NULL,
	[Pur_Cost] [nvarchar](250) NULL,
	[Pur_GST] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[S_No] [nvarchar](250) NULL,
	[SerialNo] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL,
	[TableNo] [nvarchar](250) NULL,
	[Tax_Code] [nvarchar](250) NULL,
	[Taxable_Amt] [nvarchar](250) NULL,
	[Time] [nvarchar](250) NULL,
	[TRDDISCAMT] [nvarchar](250) NULL,
	[TRDDISCPER] [nvarchar](250) NULL,
	[Type] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[VAT_Percentage] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_OrderModify](
	[CessAmt] [nvarchar](250) NULL,
	[CessPer] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Discount] [nvarchar](250) NULL,
	[Discount_Percentage] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Rate] [nvarchar](250) NULL,
	[MRP] [nvarchar](250) NULL,
	[NetAmount] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[OMVoucher] [nvarchar](250) NULL,
	[Order_No] [nvarchar](250) NULL,
	[OrderDate] [nvarchar](250) NULL,
	[OrderTime] [nvarchar](250) NULL,
	[OWeightType] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL,
	[Tax_Code] [nvarchar](250) NULL,
	[Taxable_Amt] [nvarchar](250) NULL,
	[Time] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[VAT_Percentage] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_OrderPrint](
	[Advance_Amt] [nvarchar](250) NULL,
	[Amount] [nvarchar](250) NULL,
	[Bank_Name] [nvarchar](250) NULL,
	[Bank_Transfer] [nvarchar](250) NULL,
	[Billing_Instruction] [nvarchar](250) NULL,
	[Cash] [nvarchar](250) NULL,
	[Cheque] [nvarchar](250) NULL,
	[Credit_Card] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[Cust_Credit] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Delivery_Message] [nvarchar](max) NULL,
	[Discount] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[Mul_SettMode] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[OFloor] [nvarchar](250) NULL,
	[OPBillDate] [date] NULL,
	[OPBillNo] [nvarchar](250) NULL,
	[OPBillStatus] [nvarchar](250) NULL,
	[OPBillTime] [nvarchar](50) NULL,
	[OPOTRate] [nvarchar](250) NULL,
	[OPType] [nvarchar](250) NULL,
	[Order_No] [nvarchar](250) NULL,
	[Order_Status] [nvarchar](250) NULL,
	[Order_Type] [nvarchar](250) NULL,
	[OTableType] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Prefix] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[Round_Value] [nvarchar](50) NULL,
	[Service_ChargeAmt] [nvarchar](250) NULL,
	[Service_ChargePer] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Sett_Mode] [nvarchar](250) NULL,
	[Special_DiscAmt] [nvarchar](250) NULL,
	[Special_Discount] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL,
	[TableNo] [nvarchar](250) NULL,
	[Taxable_Amt] [nvarchar](250) NULL,
	[Time] [nvarchar](50) NULL,
	[Transfer_Amt] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL,
	[Waiter] [nvarchar](50) NULL
)
GO

CREATE TABLE [dbo].[APOS_OTRATE](
	[OI_Type] [nvarchar](250) NULL,
	[OIT_Type] [nvarchar](250) NULL,
	[OT_Firm] [nvarchar](max) NULL,
	[OT_ICode] [nvarchar](250) NULL,
	[OT_Id] [int] IDENTITY(1,1) NOT NULL,
	[OT_POSCode] [nvarchar](250) NULL,
	[OT_PurCost] [nvarchar](250) NULL,
	[OT_PurGST] [nvarchar](250) NULL,
	[OT_Rate] [nvarchar](250) NULL,
	[OT_Type] [nvarchar](250) NULL,
	[OT_UOM] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_PETotal](
	[Amount] [nvarchar](250) NULL,
	[CDDispAmt] [nvarchar](250) NULL,
	[CESS] [nvarchar](250) NULL,
	[CHKOD] [nvarchar](10) NULL,
	[DiscAmt] [nvarchar](250) NULL,
	[DiscPer] [nvarchar](250) NULL,
	[Eligible] [nvarchar](10) NULL,
	[Firm] [nvarchar](max) NULL,
	[GST12] [nvarchar](250) NULL,
	[GST18] [nvarchar](250) NULL,
	[GST28] [nvarchar](250) NULL,
	[GST5] [nvarchar](250) NULL,
	[IGST12] [nvarchar](250) NULL,
	[IGST18] [nvarchar](250) NULL,
	[IGST28] [nvarchar](250) NULL,
	[IGST5] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[LRNO] [nvarchar](250) NULL,
	[OrderDate] [nvarchar](250) NULL,
	[OrderNo] [nvarchar](250) NULL,
	[Other_Charge] [nvarchar](250) NULL,
	[POSupply] [nvarchar](250) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[Round_Value] [nvarchar](250) NULL,
	[SchemeAmt] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST1] [nvarchar](250) NULL,
	[ST14] [nvarchar](250) NULL,
	[ST2] [nvarchar](250) NULL,
	[Status] [nvarchar](20) NULL,
	[TaxableAmt] [nvarchar](250) NULL,
	[TaxPayable] [nvarchar](250) NULL,
	[Transporter] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[VehicleNo] [nvarchar](250) NULL,
	[VT1] [nvarchar](250) NULL,
	[VT12] [nvarchar](250) NULL,
	[VT14] [nvarchar](250) NULL,
	[VT4] [nvarchar](250) NULL,
	[VT5] [nvarchar](250) NULL,
	[Date] [date] NULL
)
GO

CREATE TABLE [dbo].[APOS_PointCalculation](
	[Maximum_Value] [nvarchar](20) NULL,
	[Minimum_Value] [nvarchar](250) NULL,
	[Percentage] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_POTotal](
	[CESS] [nvarchar](25) NULL,
	[Remark] [nvarchar](125) NULL,
	[TaxableAmt] [nvarchar](25) NULL
)
GO

CREATE TABLE [dbo].[APOS_PurchaseEntry](
	[Amount] [nvarchar](250) NULL,
	[Batch_No] [nvarchar](250) NULL,
	[BBD] [nvarchar](10) NULL,
	[Cal_Amt] [nvarchar](250) NULL,
	[Cal_Vat] [nvarchar](250) NULL,
	[CessAmt] [nvarchar](250) NULL,
	[CessPer] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[DiscAmt] [nvarchar](250) NULL,
	[DiscPer] [nvarchar](250) NULL,
	[Employee_Code] [nvarchar](250) NULL,
	[Employee_Name] [nvarchar](250) NULL,
	[Expiry_Date] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Free_Qty] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[ODDISCAMT] [nvarchar](25) NULL,
	[ODDISCPER] [nvarchar](25) NULL,
	[PEDATE] [date] NULL,
	[PESTATUS] [nvarchar](20) NULL,
	[PONO] [nvarchar](25) NULL,
	[Pur_Cost] [nvarchar](250) NULL,
	[Pur_Deal] [nvarchar](250) NULL,
	[Pur_EntryNo] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[Rate_F] [nvarchar](250) NULL,
	[Rate_S] [nvarchar](250) NULL,
	[Rate_T] [nvarchar](250) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[S_No] [nvarchar](250) NULL,
	[Scheme] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Sett_Mode] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[Supplier_Code] [nvarchar](250) NULL,
	[Supplier_Name] [nvarchar](250) NULL,
	[Tax] [nvarchar](250) NULL,
	[Tax_Amt] [nvarchar](250) NULL,
	[UOM] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_PurchaseMaster](
	[Active] [nvarchar](10) NULL,
	[Alias_Name] [nvarchar](250) NULL,
	[BarCode] [nvarchar](250) NULL,
	[BarCode_Print] [nvarchar](250) NULL,
	[Brand] [nvarchar](60) NULL,
	[Carton] [nvarchar](250) NULL,
	[Category] [nvarchar](250) NULL,
	[CESSPER] [nvarchar](15) NULL,
	[Combo_Item] [nvarchar](10) NULL,
	[Create_Date] [date] NULL,
	[CreateId] [nvarchar](25) NULL,
	[CreateName] [nvarchar](60) NULL,
	[Disc_Type] [nvarchar](250) NULL,
	[Expire] [nvarchar](250) NULL,
	[Expiry_Date] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[FQOH] [nvarchar](250) NULL,
	[Free_Qty] [nvarchar](250) NULL,
	[HSN] [nvarchar](250) NULL,
	[IRemark] [bit] NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Group] [nvarchar](250) NULL,
	[Item_PrintDescription] [nvarchar](max) NULL,
	[Item_PrintName] [nvarchar](250) NULL,
	[IType] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[Manufacturer] [nvarchar](110) NULL,
	[Maximum_Level] [nvarchar](250) NULL,
	[Minimum_Level] [nvarchar](250) NULL,
	[Modify_Date] [date] NULL,
	[ModifyId] [nvarchar](25) NULL,
	[ModifyName] [nvarchar](60) NULL,
	[MRP] [nvarchar](250) NULL,
	[Opening_Balance] [nvarchar](250) NULL,
	[OpnRate] [nvarchar](10) NULL,
	[Pair] [nvarchar](250) NULL,
	[PRDIMAGE] [varbinary](max) NULL,
	[Purchase_Cost] [nvarchar](250) NULL,
	[QOH] [nvarchar](250) NULL,
	[ReOrder_Level] [nvarchar](250) NULL,
	[ReOrder_Qty] [nvarchar](250) NULL,
	[SelfDepreciation] [bit] NULL,
	[Supplier_Code] [nvarchar](25) NULL,
	[Tax] [nvarchar](250) NULL,
	[TrackInv] [bit] NULL,
	[UOM] [nvarchar](250) NULL,
	[Short_Code] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_PurchaseOrder](
	[CessAmt] [nvarchar](25) NULL,
	[CessPer] [nvarchar](15) NULL,
	[Firm] [nvarchar](max) NULL,
	[InvDate] [date] NULL,
	[InvNo] [nvarchar](35) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](20) NULL,
	[PEDate] [date] NULL,
	[PERefNo] [nvarchar](25) NULL,
	[POSTATUS] [nvarchar](12) NULL,
	[Pur_OrderNo] [nvarchar](250) NULL,
	[Rate_F] [nvarchar](20) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Return](
	[Amount] [nvarchar](250) NULL,
	[Cal_Amt] [nvarchar](250) NULL,
	[Cal_Vat] [nvarchar](250) NULL,
	[CessAmt] [nvarchar](20) NULL,
	[CessPer] [nvarchar](15) NULL,
	[Date] [date] NULL,
	[DiscAmt] [nvarchar](250) NULL,
	[DiscPer] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[MRP] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Pur_Cost] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[RISTATUS] [nvarchar](20) NULL,
	[S_No] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[Supplier_Code] [nvarchar](250) NULL,
	[Supplier_Name] [nvarchar](250) NULL,
	[Tax] [nvarchar](250) NULL,
	[Tax_Amt] [nvarchar](250) NULL,
	[Unit] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_RoundOff](
	[RoundOffTax] [nvarchar](250) NULL,
	[RoundOffValue] [nvarchar](250) NULL,
	[Tax_Type] [nvarchar](250) NULL,
	[Value_Type] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_RTotal](
	[Amount] [nvarchar](250) NULL,
	[Cess] [nvarchar](20) NULL,
	[DNNo] [nvarchar](33) NULL,
	[Eligible] [nvarchar](10) NULL,
	[PurInvAmt] [nvarchar](23) NULL,
	[PurInvDate] [date] NULL,
	[PurInvoice] [nvarchar](33) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[RID] [nvarchar](60) NULL,
	[RISTATUS] [nvarchar](20) NULL,
	[TaxableAmt] [nvarchar](20) NULL,
	[VAT] [nvarchar](250) NULL,
	[Date] [date] NULL,
	[Session] [nvarchar](250) NULL,
	[Firm] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_SaleInfo](
	[Background_Image] [varbinary](max) NULL,
	[Bill_Footer] [nvarchar](250) NULL,
	[Bill_Header] [nvarchar](max) NULL,
	[Bill_Printing] [nvarchar](250) NULL,
	[Bill_Type] [nvarchar](250) NULL,
	[Company_Code] [nvarchar](250) NULL,
	[Company_Name] [nvarchar](250) NULL,
	[Copies] [nvarchar](250) NULL,
	[Coupon_Copies] [nvarchar](250) NULL,
	[Coupon_Print] [nvarchar](250) NULL,
	[Coupon_Type] [nvarchar](250) NULL,
	[CouponSection] [nvarchar](250) NULL,
	[DayEnd_Copies] [nvarchar](250) NULL,
	[DayEnd_Print] [nvarchar](250) NULL,
	[DayEnd_Type] [nvarchar](250) NULL,
	[Default_SettlementMode] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[OE_Footer] [nvarchar](250) NULL,
	[OE_Header] [nvarchar](max) NULL,
	[Order_Copies] [nvarchar](250) NULL,
	[Order_Printing] [nvarchar](250) NULL,
	[Order_Type] [nvarchar](250) NULL,
	[Other_Info] [nvarchar](250) NULL,
	[PInvoice_Print] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[PrintImage] [bit] NULL,
	[PrintPaymentQR] [bit] NULL,
	[PrintSignImage] [nvarchar](max) NULL,
	[PrintTaxInfo] [nvarchar](250) NULL,
	[QE_Type] [nvarchar](250) NULL,
	[SBS] [nvarchar](250) NULL,
	[SignImage] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[APOS_Series_Master](
	[Create_Date] [nvarchar](250) NULL,
	[Current_No] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Manual] [nvarchar](250) NULL,
	[OrderBill] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Reset_Daily] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Prefix] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Settlement_Master](
	[Description] [nvarchar](max) NULL,
	[Settlement_Code] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_SubItem](
	[Firm] [nvarchar](max) NULL,
	[Item_Code] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Supplier_Master](
	[Address] [nvarchar](max) NULL,
	[CityName] [nvarchar](250) NULL,
	[CountryName] [nvarchar](250) NULL,
	[Designation] [nvarchar](250) NULL,
	[EmailId] [nvarchar](250) NULL,
	[Fax] [nvarchar](250) NULL,
	[LST_Date] [nvarchar](250) NULL,
	[LST_No] [nvarchar](250) NULL,
	[MobileNo] [nvarchar](250) NULL,
	[PhoneNo] [nvarchar](250) NULL,
	[PinCode] [nvarchar](250) NULL,
	[RegType] [nvarchar](17) NULL,
	[StateCode] [nvarchar](12) NULL,
	[StateName] [nvarchar](250) NULL,
	[StateType] [nvarchar](14) NULL,
	[Supplier_Code] [nvarchar](250) NULL,
	[Supplier_Name] [nvarchar](250) NULL,
	[SuppType] [nvarchar](24) NULL
)
GO

CREATE TABLE [dbo].[APOS_Table](
	[Floor] [nvarchar](250) NULL,
	[TableNo] [nvarchar](250) NULL,
	[TableType] [nvarchar](250) NULL,
	[WaiterId] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_TableTime](
	[Firm] [nvarchar](max) NULL,
	[Session] [nvarchar](250) NULL,
	[StartTime] [datetime] NULL,
	[TableNo] [nvarchar](250) NULL,
	[TableStatus] [nvarchar](250) NULL,
	[Order_Status] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[OPType] [nvarchar](250) NULL,
	[BillNo] [nvarchar](250) NULL,
	[EndTime] [datetime] NULL
)
GO

CREATE TABLE [dbo].[APOS_Tax_Structure](
	[CalculatedOn] [nvarchar](250) NULL,
	[Cummulative_Type] [nvarchar](250) NULL,
	[Description] [nvarchar](max) NULL,
	[Effective_Date] [nvarchar](250) NULL,
	[Factor] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[S_No] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Status] [nvarchar](250) NULL,
	[STax] [nvarchar](250) NULL,
	[STType] [nvarchar](12) NULL,
	[Tax_Code] [nvarchar](250) NULL,
	[Tax_Serial_No] [nvarchar](250) NULL,
	[Tax_Structure_Code] [nvarchar](250) NULL,
	[Tax_Type] [nvarchar](250) NULL,
	[TaxOn] [nvarchar](250) NULL,
	[TaxOnDiscount] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_TempCustomer](
	[Customer_Code] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_TempRate](
	[CreateDate] [date] NULL,
	[Expiry_Date] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[Free_Qty] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[ModifyDate] [date] NULL,
	[MRD] [nvarchar](12) NULL,
	[MRP] [nvarchar](250) NULL,
	[Opn_Bal] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Pur_Cost] [nvarchar](250) NULL,
	[QOH] [nvarchar](250) NULL,
	[Rate_F] [nvarchar](250) NULL,
	[Rate_S] [nvarchar](250) NULL,
	[Rate_T] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_TEMPSI](
	[IBBD1] [nvarchar](250) NULL,
	[IBBD2] [nvarchar](250) NULL,
	[IBCODECOL1] [nvarchar](250) NULL,
	[IBCODECOL2] [nvarchar](250) NULL,
	[ICODECOL1] [nvarchar](250) NULL,
	[ICODECOL2] [nvarchar](250) NULL,
	[IDESCCOL1] [nvarchar](250) NULL,
	[IDESCCOL2] [nvarchar](250) NULL,
	[IFIRMCOL1] [nvarchar](max) NULL,
	[IFIRMCOL2] [nvarchar](max) NULL,
	[IMRPCOL1] [nvarchar](250) NULL,
	[IMRPCOL2] [nvarchar](250) NULL,
	[IMSG11] [nvarchar](22) NULL,
	[IMSG12] [nvarchar](22) NULL,
	[IMSG21] [nvarchar](22) NULL,
	[IMSG22] [nvarchar](22) NULL,
	[IMSG31] [nvarchar](22) NULL,
	[IMSG32] [nvarchar](22) NULL,
	[IMSG41] [nvarchar](22) NULL,
	[IMSG42] [nvarchar](22) NULL,
	[IPBCODECOL1] [nvarchar](250) NULL,
	[IPBCODECOL2] [nvarchar](250) NULL,
	[IRATECOL1] [nvarchar](250) NULL,
	[IRATECOL2] [nvarchar](250) NULL,
	[IROW] [nvarchar](250) NULL,
	[IUSEDBY1] [nvarchar](10) NULL,
	[IUSEDBY2] [nvarchar](10) NULL
)
GO

CREATE TABLE [dbo].[APOS_Title](
	[Title] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Transaction_Type](
	[Prefix] [nvarchar](250) NULL,
	[Ref_Auto] [nvarchar](250) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Transaction_Description] [nvarchar](max) NULL,
	[Transaction_Location] [nvarchar](max) NULL,
	[Session] [nvarchar](250) NULL,
	[Firm] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Transfer_Internal](
	[Date] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[From_Lcoation] [nvarchar](250) NULL,
	[From_Location] [nvarchar](max) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Amount] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Transfer_Issue](
	[Amount] [nvarchar](250) NULL,
	[BARCODE] [nvarchar](20) NULL,
	[Cal_Amt] [nvarchar](250) NULL,
	[Cal_Vat] [nvarchar](250) NULL,
	[CessAmt] [nvarchar](25) NULL,
	[CessPer] [nvarchar](15) NULL,
	[CurrQOH] [nvarchar](15) NULL,
	[Date] [date] NULL,
	[DiscAmt] [nvarchar](250) NULL,
	[DiscPer] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Remark] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](20) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[Pur_Cost] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[ReceiptDate] [date] NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[STAX] [nvarchar](12) NULL,
	[Tax_Amt] [nvarchar](250) NULL,
	[Tax_Code] [nvarchar](250) NULL,
	[TISTATUS] [nvarchar](20) NULL,
	[Transfer_ReceiptNo] [nvarchar](20) NULL,
	[Turn_UOM] [nvarchar](250) NULL,
	[UOM] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Transfer_Receipt](
	[Amount] [nvarchar](250) NULL,
	[BARCODE] [nvarchar](20) NULL,
	[Cal_Amt] [nvarchar](250) NULL,
	[Cal_Vat] [nvarchar](250) NULL,
	[CessAmt] [nvarchar](25) NULL,
	[CessPer] [nvarchar](15) NULL,
	[CurrQOH] [nvarchar](15) NULL,
	[Date] [date] NULL,
	[DiscAmt] [nvarchar](250) NULL,
	[DiscPer] [nvarchar](250) NULL,
	[DM_Date] [date] NULL,
	[DM_No] [nvarchar](20) NULL,
	[Firm] [nvarchar](max) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Remark] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](20) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[Pur_Cost] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Remark] [nvarchar](max) NULL,
	[RoundValue] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[STAX] [nvarchar](12) NULL,
	[Tax_Amt] [nvarchar](250) NULL,
	[Tax_Structure] [nvarchar](250) NULL,
	[TICODE] [nvarchar](20) NULL,
	[TIDESC] [nvarchar](250) NULL,
	[Transfer_IssueNo] [nvarchar](20) NULL,
	[TransferDate] [date] NULL,
	[TRSTATUS] [nvarchar](20) NULL,
	[Turn_UOM] [nvarchar](250) NULL,
	[UOM] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_USEDPoint](
	[Card_No] [nvarchar](250) NULL,
	[DAmt] [nvarchar](250) NULL,
	[UPoint] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_UserHelp](
	[User_Help] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_UserPermission](
	[Active] [nvarchar](250) NULL,
	[Menu_Name] [nvarchar](250) NULL,
	[User_Id] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_Wastage](
	[CessAmt] [nvarchar](20) NULL,
	[CessPer] [nvarchar](15) NULL,
	[Date] [date] NULL,
	[Firm] [nvarchar](max) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Reference_No] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[WSTATUS] [nvarchar](20) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Amount] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_WETotal](
	[Cess] [nvarchar](20) NULL,
	[TaxableAmt] [nvarchar](20) NULL,
	[WSTATUS] [nvarchar](20) NULL
)
GO

CREATE TABLE [dbo].[AUTO_ACCGROUP](
	[ACCGROUP] [nvarchar](200) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Bank](
	[AccountName] [nvarchar](250) NULL,
	[AccountNo] [nvarchar](250) NULL,
	[Bank_Name] [nvarchar](250) NULL,
	[DefBank] [nvarchar](10) NULL,
	[DefQR] [nvarchar](250) NULL,
	[IFSCCode] [nvarchar](250) NULL,
	[UPI] [nvarchar](250) NULL,
	[UPIENCODEDSIGN] [nvarchar](250) NULL,
	[UPIORGID] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_BANKBALANCE](
	[ATYPE] [nvarchar](20) NULL,
	[Bank_Name] [nvarchar](200) NULL,
	[ChequeBank] [nvarchar](200) NULL,
	[ChequeNo] [nvarchar](20) NULL,
	[Date] [date] NULL,
	[DPOS] [nvarchar](20) NULL,
	[Firm] [nvarchar](max) NULL,
	[Location] [nvarchar](30) NULL,
	[Narration] [nvarchar](200) NULL,
	[PartyCode] [nvarchar](20) NULL,
	[PartyName] [nvarchar](200) NULL,
	[Payment] [nvarchar](30) NULL,
	[POS_Code] [nvarchar](20) NULL,
	[Receipt] [nvarchar](30) NULL,
	[RPNO] [nvarchar](30) NULL,
	[Session] [nvarchar](20) NULL,
	[SETTMODE] [nvarchar](25) NULL,
	[Status] [nvarchar](25) NULL,
	[TransferBank] [nvarchar](200) NULL,
	[Type] [nvarchar](12) NULL
)
GO

CREATE TABLE [dbo].[AUTO_CDPOS](
	[Firm] [nvarchar](max) NULL,
	[PDEFAULT] [nvarchar](250) NULL,
	[POSNAME] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_CHECKDISC](
	[Active] [nvarchar](250) NULL,
	[DiscCode] [nvarchar](250) NULL,
	[Discday] [nvarchar](250) NULL,
	[DiscType] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[FrmDate] [nvarchar](250) NULL,
	[FrmTime] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[ToDate] [nvarchar](250) NULL,
	[ToTime] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Chef](
	[Chef] [nvarchar](80) NULL
)
GO

CREATE TABLE [dbo].[AUTO_City](
	[City] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Country](
	[Country] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_COUPON](
	[ABillDate] [nvarchar](250) NULL,
	[ABillNo] [nvarchar](250) NULL,
	[ActFromDate] [date] NULL,
	[ActToDate] [date] NULL,
	[BarCouponNo] [nvarchar](250) NULL,
	[BillActAmount] [nvarchar](250) NULL,
	[BillAmount] [nvarchar](250) NULL,
	[BillNo] [nvarchar](250) NULL,
	[CouDate] [date] NULL,
	[CouponAmt] [nvarchar](250) NULL,
	[CouponNo] [nvarchar](250) NULL,
	[Cust_Code] [nvarchar](250) NULL,
	[DPOS] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[GU] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_COUPONRANGE](
	[Active] [nvarchar](250) NULL,
	[CouAmount] [nvarchar](250) NULL,
	[EndDate] [date] NULL,
	[FromDate] [nvarchar](250) NULL,
	[MaxAmount] [nvarchar](250) NULL,
	[MinAmount] [nvarchar](250) NULL,
	[ToDate] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_DAYENDINFO](
	[Date] [date] NULL,
	[DayEnd] [nvarchar](250) NULL,
	[DayEndDate] [date] NULL,
	[DayStart] [nvarchar](250) NULL,
	[EndTime] [nvarchar](50) NULL,
	[Firm] [nvarchar](max) NULL,
	[MName] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[StartTime] [nvarchar](50) NULL
)
GO

CREATE TABLE [dbo].[AUTO_DBConfig](
	[DF] [nvarchar](max) NULL,
	[FIRM] [nvarchar](max) NULL,
	[PLANTYPE] [nvarchar](max) NULL,
	[SESSION] [nvarchar](250) NULL,
	[TOTAR] [nvarchar](max) NULL,
	[TOTAS] [nvarchar](max) NULL,
	[TOTBILL] [nvarchar](max) NULL,
	[TOTCUST] [nvarchar](max) NULL,
	[TOTDB] [nvarchar](max) NULL,
	[TOTEMP] [nvarchar](max) NULL,
	[TOTFIRM] [nvarchar](max) NULL,
	[TOTITEM] [nvarchar](max) NULL,
	[TOTJOB] [nvarchar](max) NULL,
	[TOTORDER] [nvarchar](max) NULL,
	[TOTPACKAGE] [nvarchar](max) NULL,
	[TOTPOS] [nvarchar](max) NULL,
	[TOTPUR] [nvarchar](max) NULL,
	[TOTRETURN] [nvarchar](max) NULL,
	[TOTSR] [nvarchar](max) NULL,
	[TOTSUPP] [nvarchar](max) NULL,
	[TOTTINTERNAL] [nvarchar](max) NULL,
	[TOTTISSUE] [nvarchar](max) NULL,
	[TOTTRECEIPT] [nvarchar](max) NULL,
	[TOTWAST] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[AUTO_DefineUserPassword](
	[UserId] [nvarchar](250) NULL,
	[UserName] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Drive](
	[Drive] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Employee](
	[Address1] [nvarchar](40) NULL,
	[Address2] [nvarchar](40) NULL,
	[Designation_Name] [nvarchar](250) NULL,
	[Employee_Id] [nvarchar](250) NULL,
	[Employee_Name] [nvarchar](250) NULL,
	[Status] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Firm](
	[Address] [nvarchar](max) NULL,
	[Address1] [nvarchar](max) NULL,
	[City] [nvarchar](250) NULL,
	[Company_Name] [nvarchar](250) NULL,
	[Country] [nvarchar](250) NULL,
	[CS_Name] [nvarchar](250) NULL,
	[Email] [nvarchar](250) NULL,
	[Office_PhoneNo] [nvarchar](250) NULL,
	[PinCode] [nvarchar](250) NULL,
	[State] [nvarchar](250) NULL,
	[TIN_No] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_KitchenCode](
	[KitchenCode] [nvarchar](250) NULL,
	[Type] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Location](
	[Locality_Name] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Login](
	[Company_Code] [nvarchar](250) NULL,
	[User_Id] [nvarchar](max) NULL,
	[User_Level] [nvarchar](250) NULL,
	[User_Password] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[AUTO_MailSetup](
	[DefPOS] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[RMailId] [nvarchar](250) NULL,
	[SMailId] [nvarchar](250) NULL,
	[SMailPWD] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[AUTO_MODIFYSAVEITEM](
	[BWeightType] [nvarchar](250) NULL,
	[CessAmt] [nvarchar](250) NULL,
	[CessPer] [nvarchar](250) NULL,
	[Date] [nvarchar](250) NULL,
	[Discount] [nvarchar](250) NULL,
	[Discount_Percentage] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Hold_No] [nvarchar](250) NULL,
	[HoldDate] [nvarchar](250) NULL,
	[HoldTime] [nvarchar](250) NULL,
	[HoldVoucher_No] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Rate] [nvarchar](250) NULL,
	[MRP] [nvarchar](250) NULL,
	[NetAmount] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL,
	[Tax_Code] [nvarchar](250) NULL,
	[Taxable_Amt] [nvarchar](250) NULL,
	[Time] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[VAT_Percentage] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_ORDERTYPE](
	[IsOnItem] [bit] NULL,
	[Order_Id] [nvarchar](250) NULL,
	[Order_Type] [nvarchar](250) NULL,
	[Type] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_PrinterSetup](
	[Firm] [nvarchar](max) NULL,
	[IsDefault] [bit] NULL,
	[IsGeneric] [bit] NULL,
	[KitchenCode] [nvarchar](250) NULL,
	[MachineName] [nvarchar](250) NULL,
	[PaperType] [nvarchar](250) NULL,
	[PrinterName] [nvarchar](250) NULL,
	[PrintType] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_RunningDate](
	[SW_RunDate] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_SAVEITEM](
	[Bill_No] [nvarchar](250) NULL,
	[BWeightType] [nvarchar](250) NULL,
	[Category] [nvarchar](120) NULL,
	[CessAmt] [nvarchar](20) NULL,
	[CessPer] [nvarchar](20) NULL,
	[Combo] [nvarchar](10) NULL,
	[ComboCode] [nvarchar](15) NULL,
	[Date] [date] NULL,
	[Discount] [nvarchar](250) NULL,
	[Discount_Percentage] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[Free_With] [nvarchar](250) NULL,
	[Hold_No] [nvarchar](250) NULL,
	[HoldBillDate] [nvarchar](250) NULL,
	[HoldBillNo] [nvarchar](250) NULL,
	[HoldBillTime] [nvarchar](250) NULL,
	[HoldRemark] [nvarchar](max) NULL,
	[HoldStatus] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Item_Rate] [nvarchar](250) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](250) NULL,
	[NetAmount] [nvarchar](250) NULL,
	[NonTax_Amt] [nvarchar](250) NULL,
	[POS_Code] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[Rate] [nvarchar](250) NULL,
	[Round_Value] [nvarchar](250) NULL,
	[S_No] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[ST] [nvarchar](250) NULL,
	[ST_Value] [nvarchar](250) NULL,
	[SubTotal] [nvarchar](250) NULL,
	[Tax_Code] [nvarchar](250) NULL,
	[Taxable_Amt] [nvarchar](250) NULL,
	[Time] [nvarchar](250) NULL,
	[Type] [nvarchar](250) NULL,
	[VAT] [nvarchar](250) NULL,
	[VAT_Percentage] [nvarchar](250) NULL,
	[VT] [nvarchar](250) NULL,
	[VT_Value] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Session](
	[EndDate] [nvarchar](250) NULL,
	[Firm] [nvarchar](250) NULL,
	[Running_Date] [nvarchar](250) NULL,
	[Session] [nvarchar](250) NULL,
	[StartDate] [nvarchar](250) NULL,
	[Status] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_State](
	[State] [nvarchar](250) NULL,
	[StateCode] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_STOCK](
	[Amount] [nvarchar](250) NULL,
	[ClsFQOHBal] [nvarchar](250) NULL,
	[ClsQOHBal] [nvarchar](250) NULL,
	[CreditQty] [nvarchar](30) NULL,
	[CreditValue] [nvarchar](40) NULL,
	[Firm] [nvarchar](max) NULL,
	[Issued] [nvarchar](250) NULL,
	[Item_Code] [nvarchar](250) NULL,
	[Item_Description] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[MRP] [nvarchar](250) NULL,
	[NCQty] [nvarchar](30) NULL,
	[NCValue] [nvarchar](40) NULL,
	[OpnBal] [nvarchar](250) NULL,
	[PurchaseIn] [nvarchar](250) NULL,
	[PurchaseTax] [nvarchar](20) NULL,
	[PurchaseValue] [nvarchar](250) NULL,
	[Quantity] [nvarchar](250) NULL,
	[ROut] [nvarchar](250) NULL,
	[RValue] [nvarchar](250) NULL,
	[SaleValue] [nvarchar](250) NULL,
	[Session] [nvarchar](20) NULL,
	[StockDate] [date] NULL,
	[StockPCost] [nvarchar](20) NULL,
	[StockPTax] [nvarchar](20) NULL,
	[StockRate] [nvarchar](20) NULL,
	[StockTax] [nvarchar](20) NULL,
	[TINOut] [nvarchar](250) NULL,
	[TINValue] [nvarchar](250) NULL,
	[TIOut] [nvarchar](20) NULL,
	[TIValue] [nvarchar](30) NULL,
	[TROut] [nvarchar](20) NULL,
	[TRValue] [nvarchar](30) NULL,
	[Type] [nvarchar](250) NULL,
	[UOM] [nvarchar](250) NULL,
	[WOut] [nvarchar](250) NULL,
	[WValue] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_SUBITEM](
	[BarCode] [nvarchar](250) NULL,
	[BarCode_Print] [nvarchar](250) NULL,
	[BBD] [nvarchar](250) NULL,
	[BTYPE] [nvarchar](250) NULL,
	[Code] [nvarchar](250) NULL,
	[Description] [nvarchar](max) NULL,
	[Firm] [nvarchar](max) NULL,
	[ID] [nvarchar](250) NULL,
	[MRP] [nvarchar](250) NULL,
	[MSG1] [nvarchar](22) NULL,
	[MSG2] [nvarchar](22) NULL,
	[MSG3] [nvarchar](22) NULL,
	[MSG4] [nvarchar](22) NULL,
	[SaleRate] [nvarchar](250) NULL,
	[USEDBY] [nvarchar](10) NULL,
	[VPRINT] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Tax](
	[Tax] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_UOM](
	[Description] [nvarchar](max) NULL,
	[UOM_Code] [nvarchar](250) NULL,
	[UQCGST] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Waiter](
	[Waiter] [nvarchar](80) NULL
)
GO

CREATE TABLE [dbo].[AUTOENROLL](
	[ActiveAdminLicF] [nvarchar](max) NULL,
	[ActiveAttributes] [nvarchar](max) NULL,
	[ActiveDbConfig] [nvarchar](max) NULL,
	[ActiveExpMsg] [nvarchar](max) NULL,
	[ActiveFeatures] [nvarchar](max) NULL,
	[ActiveFlash] [nvarchar](max) NULL,
	[ActiveFTPInfo] [nvarchar](max) NULL,
	[ActiveInfo] [nvarchar](max) NULL,
	[ActiveReferenceSetup] [nvarchar](max) NULL,
	[ActiveSeries] [nvarchar](max) NULL,
	[ActiveSms] [nvarchar](max) NULL,
	[BalAmount] [nvarchar](250) NULL,
	[BegDays] [nvarchar](250) NULL,
	[Enroll_No] [nvarchar](max) NULL,
	[ExpiryDate] [nvarchar](max) NULL,
	[Firm] [nvarchar](max) NULL,
	[InstallationType] [nvarchar](250) NULL,
	[InstallDate] [nvarchar](50) NULL,
	[LFTLIC] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[Machine_Name] [nvarchar](250) NULL,
	[MachineUId] [nvarchar](250) NULL,
	[MachineUIdBckUp] [nvarchar](250) NULL,
	[Message] [nvarchar](max) NULL,
	[Status] [nvarchar](max) NULL,
	[UActive] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[IXRORIO_INFO](
	[Office_PhoneNo] [nvarchar](250) NULL,
	[User_Level] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[LOCAL_DB](
	[CODEPAGE] [nvarchar](250) NULL,
	[mnameldb] [nvarchar](250) NULL,
	[PORT] [nvarchar](250) NULL,
	[ServerId] [nvarchar](10) NULL
)
GO

CREATE TABLE [dbo].[PCS_INFO](
	[Address] [nvarchar](max) NULL,
	[Address1] [nvarchar](max) NULL,
	[City] [nvarchar](250) NULL,
	[Company_Code] [nvarchar](250) NULL,
	[Company_Name] [nvarchar](250) NULL,
	[Contact_Person] [nvarchar](250) NULL,
	[Country] [nvarchar](250) NULL,
	[CPrintText] [nvarchar](max) NULL,
	[Email_Id] [nvarchar](250) NULL,
	[Expiry_Date] [nvarchar](max) NULL,
	[Location] [nvarchar](max) NULL,
	[Office_PhoneNo] [nvarchar](250) NULL,
	[PinCode] [nvarchar](250) NULL,
	[Residence_PhoneNo] [nvarchar](250) NULL,
	[State] [nvarchar](250) NULL,
	[Supervisor_Password] [nvarchar](max) NULL,
	[TIN_No] [nvarchar](250) NULL,
	[User_Level] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_BillPaperType](
	[BillType] [nvarchar](250) NULL,
	[PaperType] [nvarchar](250) NULL,
	[PrintType] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_ExternalDevice](
	[EDType] [nvarchar](250) NULL,
	[MName] [nvarchar](250) NULL,
	[Firm] [nvarchar](max) NULL,
	[ComPort] [nvarchar](250) NULL,
	[CodePage] [nvarchar](250) NULL,
	[MsgL1] [nvarchar](250) NULL,
	[MsgL2] [nvarchar](250) NULL,
	[SetDefault] [bit] NULL,
	[Activate] [bit] NULL,
	[StartSequence] [int] NULL,
	[EndSequence] [int] NULL,
	[OutputString] [nvarchar](250) NULL,
	[CommParameterSetting] [nvarchar](250) NULL,
	[SerialPort] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_OpeningBalance](
	[OpnType] [nvarchar](250) NULL,
	[OpnSCCode] [nvarchar](250) NULL,
	[OpnBalType] [nvarchar](250) NULL,
	[OpnBal] [nvarchar](250) NULL,
	[OpnSession] [nvarchar](250) NULL,
	[OpnFirm] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[AUTO_SMSText](
	[MessageType] [nvarchar](250) NULL,
	[SMSType] [nvarchar](250) NULL,
	[SMSStatus] [nvarchar](250) NULL,
	[SMSFirm] [nvarchar](max) NULL,
	[SMSText] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[AUTO_SMSAPI](
	[MessageType] [nvarchar](250) NULL,
	[APIType] [nvarchar](250) NULL,
	[IsEnabled] [nvarchar](250) NULL,
	[SMSAPI] [nvarchar](max) NULL
)
GO

CREATE TABLE [dbo].[AUTO_DefaultMsg](
	[DefMsg] [nvarchar](250) NULL,
	[DEFMSGTYPE] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[APOS_PointSMS](
	[MobileNo] [nvarchar](250) NULL,
	[SMSText] [nvarchar](max) NULL,
	[CustCard] [nvarchar](250) NULL,
	[CurrPoint] [nvarchar](250) NULL,
	[TotalPoint] [nvarchar](250) NULL,
	[DPOS] [nvarchar](250) NULL,
	[sResponse] [nvarchar](250) NULL,
	[SMSDate] [datetime] NULL
)
GO

CREATE TABLE [dbo].[AUTO_Size](
	[Size] [nvarchar](250) NULL
)
GO

CREATE TABLE [dbo].[AUTO_Color](
	[Color] [nvarchar](250) NULL
)
GO

-- Split(list, delimiter): one row per item, column DATA
CREATE FUNCTION [dbo].[Split](@String nvarchar(max), @Delimiter nchar(1))
RETURNS @Result TABLE([DATA] nvarchar(max))
AS
BEGIN
	DECLARE @Pos int
	SET @String = ISNULL(@String, '')
	SET @Pos = CHARINDEX(@Delimiter, @String)
	WHILE @Pos > 0
	BEGIN
		INSERT INTO @Result([DATA]) VALUES(LTRIM(RTRIM(LEFT(@String, @Pos - 1))))
		SET @String = SUBSTRING(@String, @Pos + 1, LEN(@String))
		SET @Pos = CHARINDEX(@Delimiter, @String)
	END
	IF LEN(@String) > 0 INSERT INTO @Result([DATA]) VALUES(LTRIM(RTRIM(@String)))
	RETURN
END
GO

-- Procedures
CREATE PROCEDURE [dbo].[SP_MANAGEBBMQOH]
	@Action nvarchar(max) = NULL,
	@Bill_No nvarchar(max) = NULL,
	@SameMRP nvarchar(max) = NULL,
	@MachName nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
-- Bill cancellation: give back the stock of the billed lines of @Bill_No. "1" item stock, "2" MRP batch stock.
IF @Action = '1'
BEGIN
	UPDATE APOS_PurchaseMaster SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) + (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Billing B WHERE B.Item_Code = APOS_PurchaseMaster.Item_Code AND B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Type = 'Billed') AS decimal(18,3)) AS nvarchar(30))
	WHERE Location = @Location AND Firm = @Firm AND SelfDepreciation = 1 AND Item_Code IN (SELECT Item_Code FROM APOS_Billing WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm AND Type = 'Billed')
	UPDATE APOS_PurchaseMaster SET FQOH = CAST(CAST(CAST(ISNULL(NULLIF(FQOH,''),'0') AS float) + (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Billing B WHERE B.Item_Code = APOS_PurchaseMaster.Item_Code AND B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Type <> 'Billed') AS decimal(18,3)) AS nvarchar(30))
	WHERE Location = @Location AND Firm = @Firm AND SelfDepreciation = 1 AND Item_Code IN (SELECT Item_Code FROM APOS_Billing WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm AND Type <> 'Billed')
END
IF @Action = '2' AND @SameMRP = 'True'
BEGIN
	UPDATE APOS_TempRate SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) + (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Billing B WHERE B.Item_Code = APOS_TempRate.Item_Code AND B.MRP = APOS_TempRate.MRP AND B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm) AS decimal(18,3)) AS nvarchar(30))
	WHERE Location = @Location AND Firm = @Firm AND Item_Code IN (SELECT Item_Code FROM APOS_Billing WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm)
END
END
GO

CREATE PROCEDURE [dbo].[SP_MANAGEBBMBOM]
	@Action nvarchar(max) = NULL,
	@ItemType nvarchar(max) = NULL,
	@SameMRP nvarchar(max) = NULL,
	@MachName nvarchar(max) = NULL,
	@BillNo nvarchar(max) = NULL,
	@POSCode nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
-- Bill cancellation: give back the recipe ingredients consumed by the bill (rows written by SP_MANAGEBOM).
IF @Action = '1'
BEGIN
	UPDATE APOS_PurchaseMaster SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) + (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(M.Quantity,''),'0') AS float)),0) FROM APOS_MenuDetail M WHERE M.MItemCode = APOS_PurchaseMaster.Item_Code AND M.Bill_No = @BillNo AND M.POS_Code = @POSCode AND M.Firm = @Firm AND ISNULL(M.Status,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
	WHERE Location = @Location AND Firm = @Firm AND Item_Code IN (SELECT MItemCode FROM APOS_MenuDetail WHERE Bill_No = @BillNo AND POS_Code = @POSCode AND Firm = @Firm AND ISNULL(Status,'') <> 'Cancelled')
END
END
GO

CREATE PROCEDURE [dbo].[SP_DELETECONSUMEBOM]
	@Action nvarchar(max) = NULL,
	@Bill_No nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'CSTATUSBOMITEM'
	UPDATE APOS_MenuDetail SET Status = 'Cancelled' WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Location = @Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[CUSTOMERDEFAULTUPDATE]
	@Action nvarchar(max) = NULL,
	@DefaultCust nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
-- @DefaultCust is the saved customer's DefCust ('Y' or 'N'): 'Y' clears the others' flag and the save then sets this one's;
-- 'N' leaves the current default customer as it is.
IF @Action = 'DEFAULTUPDATE' AND @DefaultCust = 'Y'
	UPDATE APOS_Customer SET DefCust = 'N'
END
GO

CREATE PROCEDURE [dbo].[SP_CHECKDBCONFIG]
	@Action nvarchar(max) = NULL,
	@TN nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@TEXTRETURN varchar(45) = NULL OUTPUT,
	@PLANTYPE nvarchar(max) = NULL,
	@DF nvarchar(max) = NULL,
	@TranDate datetime = NULL
AS
BEGIN
SET NOCOUNT ON
-- @TN is the plan limit (already decrypted by the caller); "Allow" while the count is below it.
DECLARE @Limit float
DECLARE @Cnt float
SET @TEXTRETURN = 'Allow'
IF ISNUMERIC(ISNULL(@TN,'')) = 0 RETURN
SET @Limit = CAST(@TN AS float)
IF @Limit <= 0 RETURN
IF @Action = 'Customer'
BEGIN
	SELECT @Cnt = COUNT(*) FROM APOS_Customer
	IF @Cnt >= @Limit SET @TEXTRETURN = 'Customer Limit Exceeded'
END
IF @Action = 'Bill'
BEGIN
	IF @DF = 'Day' SELECT @Cnt = COUNT(*) FROM APOS_BillPrint WHERE Date = CAST(@TranDate AS date) AND Session = @Session AND Firm = @Firm
	ELSE SELECT @Cnt = COUNT(*) FROM APOS_BillPrint WHERE Session = @Session AND Firm = @Firm
	IF @Cnt >= @Limit SET @TEXTRETURN = 'Bill Limit Exceeded'
END
IF @Action = 'Receipt'
BEGIN
	IF @DF = 'Day' SELECT @Cnt = COUNT(DISTINCT Reference_No) FROM APOS_Transfer_Receipt WHERE Date = CAST(@TranDate AS date) AND Session = @Session AND Firm = @Firm
	ELSE SELECT @Cnt = COUNT(DISTINCT Reference_No) FROM APOS_Transfer_Receipt WHERE Session = @Session AND Firm = @Firm
	IF @Cnt >= @Limit SET @TEXTRETURN = 'Receipt Limit Exceeded'
END
END
GO

CREATE PROCEDURE [dbo].[SP_OPNBAL_MASTER]
	@Action nvarchar(max) = NULL,
	@OpnType nvarchar(max) = NULL,
	@OpnSCCode nvarchar(max) = NULL,
	@OpnBalType nvarchar(max) = NULL,
	@OpnBal nvarchar(max) = NULL,
	@OpnSession nvarchar(max) = NULL,
	@OpnFirm nvarchar(max) = NULL,
	@result varchar(50) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
IF @Action = '1'
BEGIN
	DELETE FROM APOS_OpeningBalance WHERE OpnType = @OpnType AND OpnSCCode = @OpnSCCode AND OpnSession = @OpnSession AND OpnFirm = @OpnFirm
	INSERT INTO APOS_OpeningBalance(OpnType, OpnSCCode, OpnBalType, OpnBal, OpnSession, OpnFirm) VALUES(@OpnType, @OpnSCCode, @OpnBalType, @OpnBal, @OpnSession, @OpnFirm)
	SET @result = 'Saved'
END
IF @Action = '2'
BEGIN
	DELETE FROM APOS_OpeningBalance WHERE OpnType = @OpnType AND OpnSCCode = @OpnSCCode AND OpnSession = @OpnSession AND OpnFirm = @OpnFirm
	SET @result = 'Deleted'
END
END
GO

CREATE PROCEDURE [dbo].[CUSTMOBILECARDSEARCH]
	@Cust_CardMobileNo nvarchar(max) = NULL,
	@Cust_Status nvarchar(max) = NULL,
	@GTitle varchar(20) = NULL OUTPUT,
	@GCust_Name varchar(120) = NULL OUTPUT,
	@GCust_Code varchar(20) = NULL OUTPUT,
	@GCust_MobileNo varchar(20) = NULL OUTPUT,
	@GCust_Identifier varchar(20) = NULL OUTPUT,
	@GCust_TINNO varchar(20) = NULL OUTPUT,
	@GCust_EmailId varchar(100) = NULL OUTPUT,
	@GCust_City varchar(80) = NULL OUTPUT,
	@GCust_LoyalityEffDate date = NULL OUTPUT,
	@GValue varchar(20) = NULL OUTPUT,
	@GPoint varchar(20) = NULL OUTPUT,
	@GMember_Type varchar(25) = NULL OUTPUT,
	@TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @TEXTRETURN = ''
IF NOT EXISTS(SELECT Cust_Code FROM APOS_Customer WHERE (Cust_MobileNo = @Cust_CardMobileNo OR Cust_Identifier = @Cust_CardMobileNo) AND ISNULL(Cust_Status,'') <> @Cust_Status)
BEGIN
	SET @TEXTRETURN = 'Customer Not Found'
	RETURN
END
SELECT @GTitle = Title, @GCust_Name = Cust_Name, @GCust_Code = Cust_Code, @GCust_MobileNo = Cust_MobileNo, @GCust_Identifier = Cust_Identifier, @GCust_TINNO = Cust_TINNO, @GCust_EmailId = Cust_EmailId, @GCust_City = Cust_City, @GCust_LoyalityEffDate = Cust_LoyalityEffDate, @GValue = Value, @GPoint = Point, @GMember_Type = Member_Type
FROM APOS_Customer WHERE (Cust_MobileNo = @Cust_CardMobileNo OR Cust_Identifier = @Cust_CardMobileNo) AND ISNULL(Cust_Status,'') <> @Cust_Status
END
GO

CREATE PROCEDURE [dbo].[ATTRIBUTESRECORD]
	@Attributes nvarchar(max) = NULL,
	@Machine_Name nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
SELECT Active FROM APOS_Attributes WHERE Attributes = @Attributes AND Machine_Name = @Machine_Name AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[SP_DBCONFIGCHECK]
	@Action nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@TN varchar(120) = NULL OUTPUT,
	@PLANTYPE varchar(120) = NULL OUTPUT,
	@DF varchar(120) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Encrypted plan limits as stored in AUTO_DBConfig (written at day end from the licence server).
IF @Action = 'Customer' SELECT @TN = TOTCUST, @PLANTYPE = PLANTYPE, @DF = DF FROM AUTO_DBConfig WHERE FIRM = @Firm
IF @Action = 'Item' SELECT @TN = TOTITEM, @PLANTYPE = PLANTYPE, @DF = DF FROM AUTO_DBConfig WHERE FIRM = @Firm
IF @Action = 'Bill' SELECT @TN = TOTBILL, @PLANTYPE = PLANTYPE, @DF = DF FROM AUTO_DBConfig WHERE FIRM = @Firm
IF @Action = 'Receipt' SELECT @TN = TOTTRECEIPT, @PLANTYPE = PLANTYPE, @DF = DF FROM AUTO_DBConfig WHERE FIRM = @Firm
END
GO

CREATE PROCEDURE [dbo].[CALLDEFAULTMSGTYPE]
	@DefMsg nvarchar(max) = NULL,
	@DEFMSGTYPE varchar(50) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @DEFMSGTYPE = 'Text'
SELECT @DEFMSGTYPE = DEFMSGTYPE FROM AUTO_DefaultMsg WHERE DefMsg = @DefMsg
END
GO

CREATE PROCEDURE [dbo].[GETCUSTSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Code the next customer will get (the counter is not moved).
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Reference_No,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description
END
GO

CREATE PROCEDURE [dbo].[GETCUSTCURRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Takes the current customer code and moves the counter on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Reference_No, @Pre = ISNULL(Prefix,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
UPDATE APOS_Transaction_Type SET Reference_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE Transaction_Description = @Transaction_Description
END
GO

CREATE PROCEDURE [dbo].[SP_BILLPAPERTYPE_MASTER]
	@BillType nvarchar(max) = NULL,
	@PaperType varchar(13) = NULL OUTPUT,
	@PrintType varchar(15) = NULL OUTPUT,
	@TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @TEXTRETURN = ''
IF NOT EXISTS(SELECT BillType FROM AUTO_BillPaperType WHERE BillType = @BillType)
BEGIN
	SET @TEXTRETURN = 'Paper Type Not Defined'
	RETURN
END
SELECT @PaperType = PaperType, @PrintType = PrintType FROM AUTO_BillPaperType WHERE BillType = @BillType
END
GO

CREATE PROCEDURE [dbo].[ASBILL]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Day end: sold quantity and value of @Date into the day's AUTO_STOCK rows (Issued, SaleValue).
-- ASBILL runs first: it makes the day's row for every item of the location, so the AS* procedures after it have rows to fill.
INSERT INTO AUTO_STOCK(Item_Code, Item_Description, UOM, StockDate, Location, Session, Firm) SELECT P.Item_Code, P.Item_Description, P.UOM, CAST(@Date AS date), @Location, @Session, @Firm FROM APOS_PurchaseMaster P WHERE P.Location = @Location AND P.Firm = @Firm AND NOT EXISTS(SELECT Item_Code FROM AUTO_STOCK S WHERE S.Item_Code = P.Item_Code AND S.StockDate = CAST(@Date AS date) AND S.Location = @Location AND S.Session = @Session AND S.Firm = @Firm)
UPDATE AUTO_STOCK SET Issued = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Billing B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND B.Bill_Status <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30)),
	SaleValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.NetAmount,''),'0') AS float)),0) FROM APOS_Billing B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND B.Bill_Status <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASBOM]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Day end: recipe ingredients consumed on @Date are added to Issued.
UPDATE AUTO_STOCK SET Issued = CAST(CAST(CAST(ISNULL(NULLIF(Issued,''),'0') AS float) + (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_MenuDetail B WHERE B.MItemCode = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Firm = @Firm AND ISNULL(B.Status,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASPURCHASE]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@PEDATE datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET PurchaseIn = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_PurchaseEntry B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.PEDATE = CAST(@PEDATE AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.PESTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30)),
	PurchaseValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Amount,''),'0') AS float)),0) FROM APOS_PurchaseEntry B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.PEDATE = CAST(@PEDATE AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.PESTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30)),
	PurchaseTax = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Tax_Amt,''),'0') AS float)),0) FROM APOS_PurchaseEntry B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.PEDATE = CAST(@PEDATE AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.PESTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@PEDATE AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASCREDIT]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET CreditQty = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Credit B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND B.Bill_Status <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30)),
	CreditValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.NetAmount,''),'0') AS float)),0) FROM APOS_Credit B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND B.Bill_Status <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASSRBOM]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Day end: recipe ingredients of refunded bills come back (taken off Issued).
UPDATE AUTO_STOCK SET Issued = CAST(CAST(CAST(ISNULL(NULLIF(Issued,''),'0') AS float) - (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_MenuDetail B WHERE B.MItemCode = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Firm = @Firm AND B.Status = 'Refund') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASNC]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET NCQty = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_NC B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm) AS decimal(18,3)) AS nvarchar(30)),
	NCValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.NetAmount,''),'0') AS float)),0) FROM APOS_NC B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm) AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASNCBOM]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET NCQty = CAST(CAST(CAST(ISNULL(NULLIF(NCQty,''),'0') AS float) + (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_MenuDetail B WHERE B.MItemCode = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Firm = @Firm AND B.Status = 'NC') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASRETURN]
	@POS_Code nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET ROut = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Return B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.RISTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30)),
	RValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Amount,''),'0') AS float)),0) FROM APOS_Return B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.RISTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @POS_Code AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASWASTAGE]
	@POS_Code nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET WOut = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Wastage B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.WSTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30)),
	WValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Amount,''),'0') AS float)),0) FROM APOS_Wastage B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.WSTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @POS_Code AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASTRANSFERISSUE]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET TIOut = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Transfer_Issue B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.TISTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30)),
	TIValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Amount,''),'0') AS float)),0) FROM APOS_Transfer_Issue B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.TISTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASTRANSFERRECEIPT]
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET TROut = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Transfer_Receipt B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.TRSTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30)),
	TRValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Amount,''),'0') AS float)),0) FROM APOS_Transfer_Receipt B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.Location = @Location AND B.Session = @Session AND B.Firm = @Firm AND ISNULL(B.TRSTATUS,'') <> 'Cancelled') AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[ASTRANSFERINTERNAL]
	@From_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@result int = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET TINOut = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Quantity,''),'0') AS float)),0) FROM APOS_Transfer_Internal B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.From_Lcoation = @From_Location AND B.Session = @Session AND B.Firm = @Firm) AS decimal(18,3)) AS nvarchar(30)),
	TINValue = CAST(CAST((SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(B.Amount,''),'0') AS float)),0) FROM APOS_Transfer_Internal B WHERE B.Item_Code = AUTO_STOCK.Item_Code AND B.Date = CAST(@Date AS date) AND B.From_Lcoation = @From_Location AND B.Session = @Session AND B.Firm = @Firm) AS decimal(18,3)) AS nvarchar(30))
WHERE StockDate = CAST(@Date AS date) AND Location = @From_Location AND Session = @Session AND Firm = @Firm
SET @result = 1
END
GO

CREATE PROCEDURE [dbo].[IAUTOSTOCK]
	@Item_Code nvarchar(max) = NULL,
	@Item_Description nvarchar(max) = NULL,
	@UOM nvarchar(max) = NULL,
	@OpnBal nvarchar(max) = NULL,
	@ClsQOHBal nvarchar(max) = NULL,
	@ClsFQOHBal nvarchar(max) = NULL,
	@MRP nvarchar(max) = NULL,
	@StockRate nvarchar(max) = NULL,
	@StockTax nvarchar(max) = NULL,
	@StockPCost nvarchar(max) = NULL,
	@StockPTax nvarchar(max) = NULL,
	@StockDate datetime = NULL,
	@Type nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
-- The day's row made by ASBILL keeps the movements the AS* procedures wrote; the snapshot goes into it.
IF EXISTS(SELECT Item_Code FROM AUTO_STOCK WHERE Item_Code = @Item_Code AND StockDate = CAST(@StockDate AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm)
BEGIN
	UPDATE AUTO_STOCK SET Item_Description = @Item_Description, UOM = @UOM, OpnBal = @OpnBal, ClsQOHBal = @ClsQOHBal, ClsFQOHBal = @ClsFQOHBal, MRP = @MRP, StockRate = @StockRate, StockTax = @StockTax, StockPCost = @StockPCost, StockPTax = @StockPTax, Type = @Type WHERE Item_Code = @Item_Code AND StockDate = CAST(@StockDate AS date) AND Location = @Location AND Session = @Session AND Firm = @Firm
	RETURN
END
INSERT INTO AUTO_STOCK(Item_Code, Item_Description, UOM, OpnBal, ClsQOHBal, ClsFQOHBal, MRP, StockRate, StockTax, StockPCost, StockPTax, StockDate, Type, Location, Session, Firm) VALUES(@Item_Code, @Item_Description, @UOM, @OpnBal, @ClsQOHBal, @ClsFQOHBal, @MRP, @StockRate, @StockTax, @StockPCost, @StockPTax, @StockDate, @Type, @Location, @Session, @Firm)
END
GO

CREATE PROCEDURE [dbo].[UAUTOSTOCK]
	@Issued nvarchar(30) = NULL,
	@SaleValue nvarchar(40) = NULL,
	@CreditQty nvarchar(30) = NULL,
	@CreditValue nvarchar(40) = NULL,
	@PurchaseIn nvarchar(30) = NULL,
	@PurchaseValue nvarchar(40) = NULL,
	@PurchaseTax nvarchar(20) = NULL,
	@WOut nvarchar(30) = NULL,
	@WValue nvarchar(40) = NULL,
	@ROut nvarchar(30) = NULL,
	@RValue nvarchar(40) = NULL,
	@TIOut nvarchar(30) = NULL,
	@TIValue nvarchar(40) = NULL,
	@TROut nvarchar(30) = NULL,
	@TRValue nvarchar(40) = NULL,
	@TINOut nvarchar(30) = NULL,
	@TINValue nvarchar(40) = NULL,
	@NCQty nvarchar(30) = NULL,
	@NCValue nvarchar(40) = NULL,
	@Item_Code nvarchar(25) = NULL,
	@StockDate date,
	@Firm nvarchar(MAX) = NULL,
	@Location nvarchar(80) = NULL,
	@Session nvarchar(20) = NULL
AS
BEGIN
SET NOCOUNT ON
UPDATE AUTO_STOCK SET Issued = @Issued, SaleValue = @SaleValue, CreditQty = @CreditQty, CreditValue = @CreditValue, PurchaseIn = @PurchaseIn, PurchaseValue = @PurchaseValue, PurchaseTax = @PurchaseTax, WOut = @WOut, WValue = @WValue, ROut = @ROut, RValue = @RValue, TIOut = @TIOut, TIValue = @TIValue, TROut = @TROut, TRValue = @TRValue, TINOut = @TINOut, TINValue = @TINValue, NCQty = @NCQty, NCValue = @NCValue
WHERE Item_Code = @Item_Code AND Location = @Location AND Session = @Session AND Firm = @Firm AND StockDate = @StockDate
END
GO

CREATE PROCEDURE [dbo].[SP_EDSAVE]
	@Action nvarchar(max) = NULL,
	@Comport nvarchar(max) = NULL,
	@CodePage nvarchar(max) = NULL,
	@MsgL1 nvarchar(max) = NULL,
	@MsgL2 nvarchar(max) = NULL,
	@SetDefault bit = NULL,
	@Activate bit = NULL,
	@EDType nvarchar(max) = NULL,
	@MName nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@TEXTRETURN varchar(50) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
IF EXISTS(SELECT EDType FROM AUTO_ExternalDevice WHERE EDType = @EDType AND MName = @MName AND Firm = @Firm)
BEGIN
	UPDATE AUTO_ExternalDevice SET ComPort = @Comport, CodePage = @CodePage, MsgL1 = @MsgL1, MsgL2 = @MsgL2, SetDefault = @SetDefault, Activate = @Activate WHERE EDType = @EDType AND MName = @MName AND Firm = @Firm
	SET @TEXTRETURN = 'Updated Successfully'
END
ELSE
BEGIN
	INSERT INTO AUTO_ExternalDevice(EDType, MName, Firm, ComPort, CodePage, MsgL1, MsgL2, SetDefault, Activate, StartSequence, EndSequence, OutputString, CommParameterSetting, SerialPort)
	VALUES(@EDType, @MName, @Firm, @Comport, @CodePage, @MsgL1, @MsgL2, @SetDefault, @Activate, 0, 0, '', '9600,N,8,1', @Comport)
	SET @TEXTRETURN = 'Saved Successfully'
END
END
GO

CREATE PROCEDURE [dbo].[SP_EDSELECT]
	@Action nvarchar(max) = NULL,
	@EDType nvarchar(max) = NULL,
	@MName nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Activate bit = NULL OUTPUT,
	@MsgL1 nvarchar(45) = NULL OUTPUT,
	@MsgL2 nvarchar(45) = NULL OUTPUT,
	@SetDefault bit = NULL OUTPUT,
	@ComPort varchar(15) = NULL OUTPUT,
	@CodePage varchar(12) = NULL OUTPUT,
	@StartSequence int = NULL OUTPUT,
	@EndSequence int = NULL OUTPUT,
	@OutputString nvarchar(45) = NULL OUTPUT,
	@CommParameterSetting varchar(45) = NULL OUTPUT,
	@SerialPort varchar(20) = NULL OUTPUT,
	@TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @TEXTRETURN = ''
IF NOT EXISTS(SELECT EDType FROM AUTO_ExternalDevice WHERE EDType = @EDType AND MName = @MName AND Firm = @Firm)
	RETURN
SET @TEXTRETURN = 'Device Configured'
SELECT @Activate = Activate, @MsgL1 = MsgL1, @MsgL2 = MsgL2, @SetDefault = SetDefault, @ComPort = ComPort, @CodePage = CodePage, @StartSequence = StartSequence, @EndSequence = EndSequence, @OutputString = OutputString, @CommParameterSetting = CommParameterSetting, @SerialPort = SerialPort
FROM AUTO_ExternalDevice WHERE EDType = @EDType AND MName = @MName AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[ITEMCODEMASTERSEARCH]
	@Item_Code nvarchar(max) = NULL,
	@BarCode nvarchar(max) = NULL,
	@Short_Code nvarchar(max) = NULL,
	@Item_Description nvarchar(max) = NULL,
	@Active nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@ICODE varchar(20) = NULL OUTPUT,
	@TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @TEXTRETURN = ''
SELECT @ICODE = Item_Code FROM APOS_PurchaseMaster WHERE (Item_Code = @Item_Code OR BarCode = @BarCode OR Short_Code = @Short_Code OR Item_Description = @Item_Description) AND Location = @Location AND Firm = @Firm
IF @ICODE IS NULL SET @TEXTRETURN = 'Item Not Found'
END
GO

CREATE PROCEDURE [dbo].[PURCHASEMASTERRECORD]
	@Action nvarchar(max) = NULL,
	@Item_Code nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Item_Description nvarchar(max) = NULL,
	@Item_PrintName nvarchar(max) = NULL,
	@Item_PrintDescription nvarchar(max) = NULL,
	@Short_Code nvarchar(max) = NULL,
	@Alias_Name nvarchar(max) = NULL,
	@Brand nvarchar(max) = NULL,
	@Category nvarchar(max) = NULL,
	@Item_Group nvarchar(max) = NULL,
	@HSN nvarchar(max) = NULL,
	@UOM nvarchar(max) = NULL,
	@BarCode nvarchar(max) = NULL,
	@BarCode_Print nvarchar(max) = NULL,
	@Manufacturer nvarchar(max) = NULL,
	@Tax nvarchar(max) = NULL,
	@Purchase_Cost nvarchar(max) = NULL,
	@Opening_Balance nvarchar(max) = NULL,
	@QOH nvarchar(max) = NULL,
	@Free_Qty nvarchar(max) = NULL,
	@FQOH nvarchar(max) = NULL,
	@Expire nvarchar(max) = NULL,
	@Expiry_Date datetime = NULL,
	@ReOrder_Qty nvarchar(max) = NULL,
	@ReOrder_Level nvarchar(max) = NULL,
	@Minimum_Level nvarchar(max) = NULL,
	@Maximum_Level nvarchar(max) = NULL,
	@MRP nvarchar(max) = NULL,
	@Active nvarchar(max) = NULL,
	@OpnRate nvarchar(max) = NULL,
	@Combo_Item nvarchar(max) = NULL,
	@TrackInv bit = NULL,
	@IRemark bit = NULL,
	@SelfDepreciation bit = NULL,
	@CessPer nvarchar(max) = NULL,
	@Disc_Type nvarchar(max) = NULL,
	@IType nvarchar(max) = NULL,
	@Supplier_Code nvarchar(max) = NULL,
	@Create_Date datetime = NULL,
	@CreateId nvarchar(max) = NULL,
	@CreateName nvarchar(max) = NULL,
	@Modify_Date datetime = NULL,
	@ModifyId nvarchar(max) = NULL,
	@ModifyName nvarchar(max) = NULL,
	@PRDIMAGE varbinary(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'PMSELECT' SELECT * FROM APOS_PurchaseMaster WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
IF @Action = 'PMINSERT' INSERT INTO APOS_PurchaseMaster(Item_Code, Item_Description, Item_PrintName, Item_PrintDescription, Short_Code, Alias_Name, Brand, Category, Item_Group, HSN, UOM, BarCode, BarCode_Print, Manufacturer, Tax, Purchase_Cost, Opening_Balance, QOH, Free_Qty, FQOH, Expire, Expiry_Date, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, MRP, Active, OpnRate, Combo_Item, TrackInv, IRemark, SelfDepreciation, CESSPER, Disc_Type, IType, Supplier_Code, Create_Date, CreateId, CreateName, PRDIMAGE, Location, Firm) VALUES(@Item_Code, @Item_Description, @Item_PrintName, @Item_PrintDescription, @Short_Code, @Alias_Name, @Brand, @Category, @Item_Group, @HSN, @UOM, @BarCode, @BarCode_Print, @Manufacturer, @Tax, @Purchase_Cost, @Opening_Balance, @QOH, @Free_Qty, @FQOH, @Expire, @Expiry_Date, @ReOrder_Qty, @ReOrder_Level, @Minimum_Level, @Maximum_Level, @MRP, @Active, @OpnRate, @Combo_Item, @TrackInv, @IRemark, @SelfDepreciation, @CessPer, @Disc_Type, @IType, @Supplier_Code, @Create_Date, @CreateId, @CreateName, @PRDIMAGE, @Location, @Firm)
IF @Action = 'PMUPDATE' UPDATE APOS_PurchaseMaster SET Item_Description = @Item_Description, Item_PrintName = @Item_PrintName, Item_PrintDescription = @Item_PrintDescription, Short_Code = @Short_Code, Alias_Name = @Alias_Name, Brand = @Brand, Category = @Category, Item_Group = @Item_Group, HSN = @HSN, UOM = @UOM, BarCode = @BarCode, BarCode_Print = @BarCode_Print, Manufacturer = @Manufacturer, Tax = @Tax, Purchase_Cost = @Purchase_Cost, Opening_Balance = @Opening_Balance, QOH = @QOH, Free_Qty = @Free_Qty, FQOH = @FQOH, Expire = @Expire, Expiry_Date = @Expiry_Date, ReOrder_Qty = @ReOrder_Qty, ReOrder_Level = @ReOrder_Level, Minimum_Level = @Minimum_Level, Maximum_Level = @Maximum_Level, MRP = @MRP, Active = @Active, OpnRate = @OpnRate, Combo_Item = @Combo_Item, TrackInv = @TrackInv, IRemark = @IRemark, SelfDepreciation = @SelfDepreciation, CESSPER = @CessPer, Disc_Type = @Disc_Type, IType = @IType, Supplier_Code = @Supplier_Code, Modify_Date = @Modify_Date, ModifyId = @ModifyId, ModifyName = @ModifyName, PRDIMAGE = @PRDIMAGE WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
IF @Action = 'PMDELETE' DELETE FROM APOS_PurchaseMaster WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
IF @Action = 'PMITEMDESC' SELECT DISTINCT Item_Description FROM APOS_PurchaseMaster WHERE Firm = @Firm ORDER BY Item_Description
IF @Action = 'PMMANUFACTURER' SELECT DISTINCT Manufacturer FROM APOS_PurchaseMaster WHERE Firm = @Firm AND ISNULL(Manufacturer,'') <> '' ORDER BY Manufacturer
END
GO

CREATE PROCEDURE [dbo].[ITEMRECORD]
	@Action nvarchar(max) = NULL,
	@Item_Code nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Short_Code nvarchar(max) = NULL,
	@Item_Group nvarchar(max) = NULL,
	@Description nvarchar(max) = NULL,
	@Purchase_Tax nvarchar(max) = NULL,
	@Tax_Type nvarchar(max) = NULL,
	@Alias_Name nvarchar(max) = NULL,
	@Item_Category nvarchar(max) = NULL,
	@Purchase_Cost nvarchar(max) = NULL,
	@MRP nvarchar(max) = NULL,
	@Brand nvarchar(max) = NULL,
	@UOM nvarchar(max) = NULL,
	@BarCode nvarchar(max) = NULL,
	@BarCode_Print nvarchar(max) = NULL,
	@EANCode nvarchar(max) = NULL,
	@ReOrder_Qty nvarchar(max) = NULL,
	@ReOrder_Level nvarchar(max) = NULL,
	@Minimum_Level nvarchar(max) = NULL,
	@Maximum_Level nvarchar(max) = NULL,
	@Qty_SubItem nvarchar(max) = NULL,
	@POS_Balance nvarchar(max) = NULL,
	@Open_Rate nvarchar(max) = NULL,
	@QOH nvarchar(max) = NULL,
	@Opening_Balance nvarchar(max) = NULL,
	@Combo_Item nvarchar(max) = NULL,
	@Pershiable_Item nvarchar(max) = NULL,
	@No_Days nvarchar(max) = NULL,
	@Combo_Type nvarchar(max) = NULL,
	@Effect_From datetime = NULL,
	@Active nvarchar(max) = NULL,
	@Tax nvarchar(max) = NULL,
	@Rate nvarchar(max) = NULL,
	@Expiry_Date datetime = NULL,
	@Expire nvarchar(max) = NULL,
	@Free_Qty nvarchar(max) = NULL,
	@Size nvarchar(max) = NULL,
	@Color nvarchar(max) = NULL,
	@FQOH nvarchar(max) = NULL,
	@Second_Rate nvarchar(max) = NULL,
	@HSN nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'ITEMPOSSELECT' SELECT * FROM APOS_Item_Master WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm
IF @Action = 'ITEMINSERT' INSERT INTO APOS_Item_Master(Item_Code, Short_Code, Item_Group, Description, Purchase_Tax, Tax_Type, Alias_Name, Item_Category, Purchase_Cost, MRP, Brand, UOM, BarCode, BarCode_Print, EANCode, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, Qty_SubItem, POS_Balance, Open_Rate, QOH, Opening_Balance, Combo_Item, Pershiable_Item, No_Days, Combo_Type, Effect_From, Active, POS_Code, Tax, Rate, Expiry_Date, Expire, Free_Qty, Size, Color, FQOH, Second_Rate, HSN, Location, Firm) VALUES(@Item_Code, @Short_Code, @Item_Group, @Description, @Purchase_Tax, @Tax_Type, @Alias_Name, @Item_Category, @Purchase_Cost, @MRP, @Brand, @UOM, @BarCode, @BarCode_Print, @EANCode, @ReOrder_Qty, @ReOrder_Level, @Minimum_Level, @Maximum_Level, @Qty_SubItem, @POS_Balance, @Open_Rate, @QOH, @Opening_Balance, @Combo_Item, @Pershiable_Item, @No_Days, @Combo_Type, @Effect_From, @Active, @POS_Code, @Tax, @Rate, @Expiry_Date, @Expire, @Free_Qty, @Size, @Color, @FQOH, @Second_Rate, @HSN, @Location, @Firm)
IF @Action = 'ITEMUPDATE' UPDATE APOS_Item_Master SET Short_Code = @Short_Code, Item_Group = @Item_Group, Description = @Description, Purchase_Tax = @Purchase_Tax, Tax_Type = @Tax_Type, Alias_Name = @Alias_Name, Item_Category = @Item_Category, Purchase_Cost = @Purchase_Cost, MRP = @MRP, Brand = @Brand, UOM = @UOM, BarCode = @BarCode, BarCode_Print = @BarCode_Print, EANCode = @EANCode, ReOrder_Qty = @ReOrder_Qty, ReOrder_Level = @ReOrder_Level, Minimum_Level = @Minimum_Level, Maximum_Level = @Maximum_Level, Qty_SubItem = @Qty_SubItem, POS_Balance = @POS_Balance, Open_Rate = @Open_Rate, QOH = @QOH, Opening_Balance = @Opening_Balance, Combo_Item = @Combo_Item, Pershiable_Item = @Pershiable_Item, No_Days = @No_Days, Combo_Type = @Combo_Type, Effect_From = @Effect_From, Active = @Active, Tax = @Tax, Rate = @Rate, Expiry_Date = @Expiry_Date, Expire = @Expire, Free_Qty = @Free_Qty, Size = @Size, Color = @Color, FQOH = @FQOH, Second_Rate = @Second_Rate, HSN = @HSN, Location = @Location WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm
IF @Action = 'ITEMDELETE' DELETE FROM APOS_Item_Master WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm
IF @Action = 'ITEMBIND' SELECT DISTINCT Description FROM APOS_Item_Master WHERE Firm = @Firm ORDER BY Description
IF @Action = 'ITEMUOM' SELECT UOM_Code FROM AUTO_UOM ORDER BY UOM_Code
IF @Action = 'ITEMBRAND' SELECT Brand_Description FROM APOS_Brand ORDER BY Brand_Description
IF @Action = 'ITEMSIZE' SELECT Size FROM AUTO_Size ORDER BY Size
IF @Action = 'ITEMCOLOR' SELECT Color FROM AUTO_Color ORDER BY Color
IF @Action = 'ITEMDISC' SELECT DISTINCT Discount_Code FROM APOS_Discount_Master WHERE Firm = @Firm ORDER BY Discount_Code
IF @Action = 'ITEMPOS' SELECT DISTINCT POS_Code FROM APOS_DefaultPOS WHERE Firm = @Firm ORDER BY POS_Code
IF @Action = 'ITEMDGVBIND' SELECT Item_Code, Description, Item_Group, Purchase_Tax, Tax_Type, Item_Category, Purchase_Cost, MRP FROM APOS_Item_Master WHERE Firm = @Firm ORDER BY Item_Code
IF @Action = 'ITEMCATEGORY' SELECT DISTINCT Item_Description FROM APOS_Item_Category_Master WHERE Firm = @Firm ORDER BY Item_Description
IF @Action = 'ITEMGROUP' SELECT DISTINCT GroupCode FROM APOS_Group_Master WHERE Firm = @Firm ORDER BY GroupCode
END
GO

CREATE PROCEDURE [dbo].[DISCOUNTRECORD]
	@Action nvarchar(max) = NULL,
	@Code nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'DISCOUNTSELECT' SELECT Discount_Code, Discount FROM APOS_Discount_Master WHERE Code = @Code AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[TEMPITEMRECORD]
	@Action nvarchar(max) = NULL,
	@Item_Code nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@MRP nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'TIDELETE' DELETE FROM APOS_TempRate WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm
IF @Action = 'TIMDELETE' DELETE FROM APOS_TempRate WHERE Item_Code = @Item_Code AND MRP = @MRP AND POS_Code = @POS_Code AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETITEMSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Reference_No,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETITEMCURRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Reference_No, @Pre = ISNULL(Prefix,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Firm = @Firm
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
UPDATE APOS_Transaction_Type SET Reference_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE Transaction_Description = @Transaction_Description AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[DASHBOARD]
	@Action nvarchar(max) = NULL,
	@BAStatus nvarchar(max) = NULL,
	@BSStatus nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Date datetime = NULL,
	@Sum_value float = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @Sum_value = 0
IF @Action = '1' SELECT @Sum_value = ISNULL(SUM(CAST(ISNULL(NULLIF(Amount,''),'0') AS float)),0) FROM APOS_BillPrint WHERE Date = CAST(@Date AS date) AND Bill_Status <> @BAStatus AND Bill_Status <> @BSStatus AND Session = @Session AND Firm = @Firm
IF @Action = '3' SELECT @Sum_value = ISNULL(SUM(CAST(ISNULL(NULLIF(Amount,''),'0') AS float)),0) FROM APOS_BillPrint WHERE Date = CAST(@Date AS date) AND Bill_Status = @BSStatus AND Session = @Session AND Firm = @Firm
IF @Action = '5' SELECT @Sum_value = ISNULL(SUM(CAST(ISNULL(NULLIF(Amount,''),'0') AS float)),0) FROM APOS_PETotal WHERE Date = CAST(@Date AS date) AND ISNULL(Status,'') <> @BAStatus AND Session = @Session AND Firm = @Firm
IF @Action = '8' SELECT @Sum_value = ISNULL(SUM(CAST(ISNULL(NULLIF(Amount,''),'0') AS float)),0) FROM APOS_RTotal WHERE Date = CAST(@Date AS date) AND ISNULL(RISTATUS,'') <> @BAStatus AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[CUSTOMERRECORD]
	@Action nvarchar(max) = NULL,
	@Cust_Code nvarchar(max) = NULL,
	@Title nvarchar(max) = NULL,
	@Cust_Name nvarchar(max) = NULL,
	@Cust_TINNO nvarchar(max) = NULL,
	@Member_Type nvarchar(max) = NULL,
	@Value nvarchar(max) = NULL,
	@Point nvarchar(max) = NULL,
	@PreviousPoint nvarchar(max) = NULL,
	@Cust_DOBTYPE nvarchar(max) = NULL,
	@Cust_DOB datetime = NULL,
	@Cust_Gender nvarchar(max) = NULL,
	@Marital_Status nvarchar(max) = NULL,
	@Cust_SpouseName nvarchar(max) = NULL,
	@Cust_SpouseDOB datetime = NULL,
	@Cust_MarriageDate datetime = NULL,
	@Cust_Source nvarchar(max) = NULL,
	@Cust_MobileNo nvarchar(max) = NULL,
	@Cust_Identifier nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Previous_Value nvarchar(max) = NULL,
	@DefCust nvarchar(max) = NULL,
	@DueDays int = NULL,
	@Cust_SMS int = NULL,
	@Cust_PMBNo int = NULL,
	@Cust_Status nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'CUSTINSERT' INSERT INTO APOS_Customer(Cust_Code, Cust_Source, Title, Cust_Name, Cust_MobileNo, Cust_Identifier, Cust_TINNO, Cust_DOBTYPE, POS_Code, Member_Type, Value, Point, Previous_Value, DefCust, DueDays, Cust_SMS, Cust_PMBNo, Cust_Status) VALUES(@Cust_Code, @Cust_Source, @Title, @Cust_Name, @Cust_MobileNo, @Cust_Identifier, @Cust_TINNO, @Cust_DOBTYPE, @POS_Code, @Member_Type, @Value, @Point, @Previous_Value, @DefCust, @DueDays, @Cust_SMS, @Cust_PMBNo, @Cust_Status)
IF @Action = 'CUSTEXTRAINSERT' INSERT INTO APOS_Customer(Cust_Code, Cust_Source, Title, Cust_Name, Cust_MobileNo, Cust_Identifier, Cust_TINNO, Cust_DOBTYPE, Cust_DOB, Cust_Gender, Marital_Status, Cust_SpouseName, Cust_SpouseDOB, Cust_MarriageDate, POS_Code, Member_Type, Value, Point, Previous_Value, DefCust, DueDays, Cust_SMS, Cust_PMBNo, Cust_Status) VALUES(@Cust_Code, @Cust_Source, @Title, @Cust_Name, @Cust_MobileNo, @Cust_Identifier, @Cust_TINNO, @Cust_DOBTYPE, @Cust_DOB, @Cust_Gender, @Marital_Status, @Cust_SpouseName, @Cust_SpouseDOB, @Cust_MarriageDate, @POS_Code, @Member_Type, @Value, @Point, @Previous_Value, @DefCust, @DueDays, @Cust_SMS, @Cust_PMBNo, @Cust_Status)
IF @Action = 'CUSTUPDATE' UPDATE APOS_Customer SET Title = @Title, Cust_Name = @Cust_Name, Cust_TINNO = @Cust_TINNO, Member_Type = @Member_Type, Value = @Value, Point = @Point, PreviousPoint = @PreviousPoint WHERE Cust_Code = @Cust_Code
IF @Action = 'CUSTEXTRAUPDATE' UPDATE APOS_Customer SET Title = @Title, Cust_Name = @Cust_Name, Cust_TINNO = @Cust_TINNO, Cust_DOBTYPE = @Cust_DOBTYPE, Cust_DOB = @Cust_DOB, Cust_Gender = @Cust_Gender, Marital_Status = @Marital_Status, Cust_SpouseName = @Cust_SpouseName, Cust_SpouseDOB = @Cust_SpouseDOB, Cust_MarriageDate = @Cust_MarriageDate, Member_Type = @Member_Type, Value = @Value, Point = @Point, PreviousPoint = @PreviousPoint WHERE Cust_Code = @Cust_Code
IF @Action = 'PBREFCUSTUPDATE' UPDATE APOS_Customer SET Point = @Point, PreviousPoint = @PreviousPoint WHERE Cust_Code = @Cust_Code
END
GO

CREATE PROCEDURE [dbo].[PNTSMSRECORD]
	@MobileNo nvarchar(max) = NULL,
	@smstext nvarchar(max) = NULL,
	@CUSTCARD nvarchar(max) = NULL,
	@CURRPOINT nvarchar(max) = NULL,
	@TOTALPOINT nvarchar(max) = NULL,
	@DPOS nvarchar(max) = NULL,
	@sResponse nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
INSERT INTO APOS_PointSMS(MobileNo, SMSText, CustCard, CurrPoint, TotalPoint, DPOS, sResponse, SMSDate) VALUES(@MobileNo, @smstext, @CUSTCARD, @CURRPOINT, @TOTALPOINT, @DPOS, @sResponse, GETDATE())
END
GO

CREATE PROCEDURE [dbo].[GETCUSTPOINT]
	@Cust_Identifier nvarchar(max) = NULL,
	@CurrPoint varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @CurrPoint = '0'
SELECT @CurrPoint = ISNULL(NULLIF(Point,''),'0') FROM APOS_Customer WHERE Cust_Identifier = @Cust_Identifier
END
GO

CREATE PROCEDURE [dbo].[SP_OTRATE_MASTER]
	@Action nvarchar(max) = NULL,
	@OT_ICode nvarchar(max) = NULL,
	@OIT_Type nvarchar(max) = NULL,
	@OT_Type nvarchar(max) = NULL,
	@OI_Type nvarchar(max) = NULL,
	@OT_Rate nvarchar(max) = NULL,
	@OT_UOM nvarchar(max) = NULL,
	@OT_PurGST nvarchar(max) = NULL,
	@OT_PurCost nvarchar(max) = NULL,
	@OT_POSCode nvarchar(max) = NULL,
	@OT_Firm nvarchar(max) = NULL,
	@result varchar(50) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
IF @Action = '1'
BEGIN
	IF EXISTS(SELECT OT_ICode FROM APOS_OTRATE WHERE OT_ICode = @OT_ICode AND OT_Type = @OT_Type AND OT_POSCode = @OT_POSCode AND OT_Firm = @OT_Firm)
	BEGIN
		UPDATE APOS_OTRATE SET OIT_Type = @OIT_Type, OI_Type = @OI_Type, OT_Rate = @OT_Rate, OT_UOM = @OT_UOM, OT_PurGST = @OT_PurGST, OT_PurCost = @OT_PurCost WHERE OT_ICode = @OT_ICode AND OT_Type = @OT_Type AND OT_POSCode = @OT_POSCode AND OT_Firm = @OT_Firm
		SET @result = 'Updated'
	END
	ELSE
	BEGIN
		INSERT INTO APOS_OTRATE(OT_ICode, OIT_Type, OT_Type, OI_Type, OT_Rate, OT_UOM, OT_PurGST, OT_PurCost, OT_POSCode, OT_Firm) VALUES(@OT_ICode, @OIT_Type, @OT_Type, @OI_Type, @OT_Rate, @OT_UOM, @OT_PurGST, @OT_PurCost, @OT_POSCode, @OT_Firm)
		SET @result = 'Saved'
	END
END
END
GO

CREATE PROCEDURE [dbo].[GETDMDRCURRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
IF NOT EXISTS(SELECT Reference_No FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm)
BEGIN
	INSERT INTO APOS_Transaction_Type(Transaction_Description, Transaction_Location, Prefix, Ref_Auto, Reference_No, Session, Firm) VALUES(@Transaction_Description, @Transaction_Location, 'DR', '1', '1', @Session, @Firm)
END
-- Takes the current number and moves the counter on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Reference_No, @Pre = ISNULL(Prefix,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
UPDATE APOS_Transaction_Type SET Reference_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETDMCURRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
IF NOT EXISTS(SELECT Reference_No FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm)
BEGIN
	INSERT INTO APOS_Transaction_Type(Transaction_Description, Transaction_Location, Prefix, Ref_Auto, Reference_No, Session, Firm) VALUES(@Transaction_Description, @Transaction_Location, 'DM', '1', '1', @Session, @Firm)
END
-- Takes the current number and moves the counter on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Reference_No, @Pre = ISNULL(Prefix,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
UPDATE APOS_Transaction_Type SET Reference_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETDMDRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
IF NOT EXISTS(SELECT Reference_No FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm)
BEGIN
	INSERT INTO APOS_Transaction_Type(Transaction_Description, Transaction_Location, Prefix, Ref_Auto, Reference_No, Session, Firm) VALUES(@Transaction_Description, @Transaction_Location, 'DR', '1', '1', @Session, @Firm)
END
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Reference_No,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETDMSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
IF NOT EXISTS(SELECT Reference_No FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm)
BEGIN
	INSERT INTO APOS_Transaction_Type(Transaction_Description, Transaction_Location, Prefix, Ref_Auto, Reference_No, Session, Firm) VALUES(@Transaction_Description, @Transaction_Location, 'DM', '1', '1', @Session, @Firm)
END
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Reference_No,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETKOTSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Reference_No,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETKOTCURRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Takes the current number and moves the counter on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Reference_No, @Pre = ISNULL(Prefix,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
UPDATE APOS_Transaction_Type SET Reference_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETVOUCHERSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Reference_No,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETVOUCHERCURRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Takes the current number and moves the counter on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Reference_No, @Pre = ISNULL(Prefix,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
UPDATE APOS_Transaction_Type SET Reference_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETRECEIPTSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Reference_No,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETRECEIPTCURRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Takes the current number and moves the counter on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Reference_No, @Pre = ISNULL(Prefix,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
UPDATE APOS_Transaction_Type SET Reference_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[ORDERRECORD]
	@Action nvarchar(max) = NULL,
	@Order_Status nvarchar(max) = NULL,
	@Order_No nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@S_No nvarchar(max) = NULL,
	@Prefix nvarchar(max) = NULL,
	@Item_Code nvarchar(max) = NULL,
	@Item_Description nvarchar(max) = NULL,
	@Quantity nvarchar(max) = NULL,
	@SubTotal nvarchar(max) = NULL,
	@Discount_Percentage nvarchar(max) = NULL,
	@VAT_Percentage nvarchar(max) = NULL,
	@Discount nvarchar(max) = NULL,
	@VAT nvarchar(max) = NULL,
	@Taxable_Amt nvarchar(max) = NULL,
	@NonTax_Amt nvarchar(max) = NULL,
	@Rate nvarchar(max) = NULL,
	@Tax_Code nvarchar(max) = NULL,
	@NetAmount nvarchar(max) = NULL,
	@Date datetime = NULL,
	@Type nvarchar(max) = NULL,
	@FreeWith nvarchar(max) = NULL,
	@Item_Rate nvarchar(max) = NULL,
	@Order_Type nvarchar(max) = NULL,
	@VT nvarchar(max) = NULL,
	@VT_Value nvarchar(max) = NULL,
	@ST nvarchar(max) = NULL,
	@ST_Value nvarchar(max) = NULL,
	@MRP nvarchar(max) = NULL,
	@KOTQTY nvarchar(max) = NULL,
	@CessPer nvarchar(max) = NULL,
	@CessAmt nvarchar(max) = NULL,
	@GroupCode nvarchar(max) = NULL,
	@Combo nvarchar(max) = NULL,
	@ComboCode nvarchar(max) = NULL,
	@Category nvarchar(max) = NULL,
	@OBKitchenCode nvarchar(max) = NULL,
	@OItemNote nvarchar(max) = NULL,
	@OWeightType nvarchar(max) = NULL,
	@Pur_Cost nvarchar(max) = NULL,
	@Pur_GST nvarchar(max) = NULL,
	@APur_Cost nvarchar(max) = NULL,
	@OBSelfDepreciation bit = NULL,
	@TableNo nvarchar(max) = NULL,
	@OBType nvarchar(max) = NULL,
	@Time nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'TBLORDERINSERT' INSERT INTO APOS_OrderBooking(S_No, Order_No, Prefix, Item_Code, Item_Description, Quantity, SubTotal, Discount_Percentage, VAT_Percentage, Discount, VAT, Taxable_Amt, NonTax_Amt, Rate, Tax_Code, NetAmount, Date, POS_Code, Order_Status, Type, FreeWith, Item_Rate, Location, Session, Firm, Order_Type, VT, VT_Value, ST, ST_Value, MRP, KOTQTY, CessPer, CessAmt, GroupCode, Combo, ComboCode, Category, OBkitchenCode, OItemNote, OWeightType, Pur_Cost, Pur_GST, APur_Cost, OBSelfDepreciation, TableNo, OBType, Time) VALUES(@S_No, @Order_No, @Prefix, @Item_Code, @Item_Description, @Quantity, @SubTotal, @Discount_Percentage, @VAT_Percentage, @Discount, @VAT, @Taxable_Amt, @NonTax_Amt, @Rate, @Tax_Code, @NetAmount, @Date, @POS_Code, @Order_Status, @Type, @FreeWith, @Item_Rate, @Location, @Session, @Firm, @Order_Type, @VT, @VT_Value, @ST, @ST_Value, @MRP, @KOTQTY, @CessPer, @CessAmt, @GroupCode, @Combo, @ComboCode, @Category, @OBKitchenCode, @OItemNote, @OWeightType, @Pur_Cost, @Pur_GST, @APur_Cost, @OBSelfDepreciation, @TableNo, @OBType, @Time)
IF @Action = 'TBLORDERCHECK' SELECT Item_Code FROM APOS_OrderBooking WHERE Order_No = @Order_No AND POS_Code = @POS_Code AND Location = @Location AND Session = @Session AND Firm = @Firm
IF @Action = 'TBLORDERDELETE' DELETE FROM APOS_OrderBooking WHERE Order_No = @Order_No AND POS_Code = @POS_Code AND Location = @Location AND Session = @Session AND Firm = @Firm
IF @Action = 'TBLORDERDISCARD' UPDATE APOS_OrderBooking SET Order_Status = @Order_Status WHERE Order_No = @Order_No AND POS_Code = @POS_Code AND Location = @Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[SP_TABLETIME_MASTER]
	@Action nvarchar(max) = NULL,
	@TableNo nvarchar(max) = NULL,
	@EndTime datetime = NULL,
	@TableStatus nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@result varchar(50) = NULL OUTPUT,
	@StartTime datetime = NULL,
	@Order_Status nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@OPType nvarchar(max) = NULL,
	@BillNo nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = '1'
BEGIN
	DELETE FROM APOS_TableTime WHERE TableNo = @TableNo AND Session = @Session AND Firm = @Firm AND TableStatus = 'Y'
	INSERT INTO APOS_TableTime(TableNo, StartTime, TableStatus, Order_Status, POS_Code, OPType, Session, Firm) VALUES(@TableNo, @StartTime, @TableStatus, @Order_Status, @POS_Code, @OPType, @Session, @Firm)
	SET @result = 'Started'
END
IF @Action = '2'
BEGIN
	UPDATE APOS_TableTime SET EndTime = @EndTime, TableStatus = @TableStatus, BillNo = @BillNo WHERE TableNo = @TableNo AND Session = @Session AND Firm = @Firm AND TableStatus = 'Y'
	SET @result = 'Stopped'
END
END
GO

CREATE PROCEDURE [dbo].[ITEMCODEBILLINGSEARCH]
	@Item_Code nvarchar(max) = NULL,
	@BarCode nvarchar(max) = NULL,
	@Short_Code nvarchar(max) = NULL,
	@Description nvarchar(max) = NULL,
	@EANCode nvarchar(max) = NULL,
	@Active nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@ICODE varchar(20) = NULL OUTPUT,
	@TEXTRETURN varchar(65) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @TEXTRETURN = ''
SELECT @ICODE = Item_Code FROM APOS_Item_Master WHERE (Item_Code = @Item_Code OR BarCode = @BarCode OR Short_Code = @Short_Code OR Description = @Description OR EANCode = @EANCode) AND Active = @Active AND POS_Code = @POS_Code AND Firm = @Firm
IF @ICODE IS NULL SET @TEXTRETURN = 'Item Not Found or Inactive for this POS'
END
GO

CREATE PROCEDURE [dbo].[OTITEMCODEBILLINGSEARCH]
	@OT_ICode nvarchar(max) = NULL,
	@OI_Type nvarchar(max) = NULL,
	@OT_POSCode nvarchar(max) = NULL,
	@OT_Firm nvarchar(max) = NULL,
	@OTICODE varchar(20) = NULL OUTPUT,
	@OTTEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SET @OTTEXTRETURN = ''
SELECT @OTICODE = OT_ICode FROM APOS_OTRATE WHERE OT_ICode = @OT_ICode AND OI_Type = @OI_Type AND OT_POSCode = @OT_POSCode AND OT_Firm = @OT_Firm
IF @OTICODE IS NULL SET @OTTEXTRETURN = 'No Order Type Rate'
END
GO

CREATE PROCEDURE [dbo].[GETCURRORDER]
	@OrderBill nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@SBS nvarchar(max) = NULL,
	@Type nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT,
	@Prefix varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Takes the current number of the series (@SBS 'Y': kept per session) and moves it on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Current_No, @Pre = ISNULL(Prefix,'') FROM APOS_Series_Master WHERE OrderBill = @OrderBill AND POS_Code = @POS_Code AND Firm = @Firm AND (@SBS = 'N' OR Session = @Session)
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
SET @Prefix = @Pre
UPDATE APOS_Series_Master SET Current_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE OrderBill = @OrderBill AND POS_Code = @POS_Code AND Firm = @Firm AND (@SBS = 'N' OR Session = @Session)
END
GO

CREATE PROCEDURE [dbo].[SP_PRODUCTKEYUP]
	@Action nvarchar(max) = NULL,
	@SearchTerm nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@PPOS_Code nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'PRODUCT'
	SELECT Description, Item_Code, Rate, MRP FROM APOS_Item_Master
	WHERE (Description LIKE '%' + @SearchTerm + '%' OR Item_Code LIKE '%' + @SearchTerm + '%' OR Short_Code LIKE '%' + @SearchTerm + '%') AND Active = 'Y' AND POS_Code = @POS_Code AND Firm = @Firm
	ORDER BY Description
END
GO

CREATE PROCEDURE [dbo].[BILLRECORD]
	@Action nvarchar(max) = NULL,
	@S_No nvarchar(max) = NULL,
	@Bill_No nvarchar(max) = NULL,
	@Prefix nvarchar(max) = NULL,
	@Item_Code nvarchar(max) = NULL,
	@Item_Description nvarchar(max) = NULL,
	@Quantity nvarchar(max) = NULL,
	@SubTotal nvarchar(max) = NULL,
	@Discount_Percentage nvarchar(max) = NULL,
	@Rate nvarchar(max) = NULL,
	@VAT_Percentage nvarchar(max) = NULL,
	@Discount nvarchar(max) = NULL,
	@VAT nvarchar(max) = NULL,
	@Taxable_Amt nvarchar(max) = NULL,
	@NonTax_Amt nvarchar(max) = NULL,
	@NetAmount nvarchar(max) = NULL,
	@Tax_Code nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Sett_Type nvarchar(max) = NULL,
	@Date datetime = NULL,
	@Bill_Status nvarchar(max) = NULL,
	@Type nvarchar(max) = NULL,
	@FreeWith nvarchar(max) = NULL,
	@Cust_Code nvarchar(max) = NULL,
	@Item_Rate nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@VT nvarchar(max) = NULL,
	@VT_Value nvarchar(max) = NULL,
	@ST nvarchar(max) = NULL,
	@ST_Value nvarchar(max) = NULL,
	@MRP nvarchar(max) = NULL,
	@CessPer nvarchar(max) = NULL,
	@CessAmt nvarchar(max) = NULL,
	@GroupCode nvarchar(max) = NULL,
	@Combo nvarchar(max) = NULL,
	@ComboCode nvarchar(max) = NULL,
	@TRDDISCPER nvarchar(max) = NULL,
	@TRDDISCAMT nvarchar(max) = NULL,
	@PDISCPER nvarchar(max) = NULL,
	@PDISCAMT nvarchar(max) = NULL,
	@COUDISCPER nvarchar(max) = NULL,
	@COUDISCAMT nvarchar(max) = NULL,
	@Category nvarchar(max) = NULL,
	@BKitchenCode nvarchar(max) = NULL,
	@BItemNote nvarchar(max) = NULL,
	@BWeightType nvarchar(max) = NULL,
	@Pur_Cost nvarchar(max) = NULL,
	@Pur_GST nvarchar(max) = NULL,
	@APur_Cost nvarchar(max) = NULL,
	@BSelfDepreciation bit = NULL,
	@BOrderType nvarchar(max) = NULL,
	@ITYPE nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'STBILLINSERT' INSERT INTO APOS_Billing(S_No, Bill_No, Prefix, Item_Code, Item_Description, Quantity, SubTotal, Discount_Percentage, Rate, VAT_Percentage, Discount, VAT, Taxable_Amt, NonTax_Amt, NetAmount, Tax_Code, POS_Code, Sett_Type, Date, Bill_Status, Type, FreeWith, Cust_Code, Item_Rate, Location, Session, Firm, VT, VT_Value, ST, ST_Value, MRP, CessPer, CessAmt, GroupCode, Combo, ComboCode, TRDDISCPER, TRDDISCAMT, PDISCPER, PDISCAMT, COUDISCPER, COUDISCAMT, Category, BKitchenCode, BItemNote, BWeightType, Pur_Cost, Pur_GST, APur_Cost, BSelfDepreciation, BOrderType, ITYPE, DPOS) VALUES(@S_No, @Bill_No, @Prefix, @Item_Code, @Item_Description, @Quantity, @SubTotal, @Discount_Percentage, @Rate, @VAT_Percentage, @Discount, @VAT, @Taxable_Amt, @NonTax_Amt, @NetAmount, @Tax_Code, @POS_Code, @Sett_Type, @Date, @Bill_Status, @Type, @FreeWith, @Cust_Code, @Item_Rate, @Location, @Session, @Firm, @VT, @VT_Value, @ST, @ST_Value, @MRP, @CessPer, @CessAmt, @GroupCode, @Combo, @ComboCode, @TRDDISCPER, @TRDDISCAMT, @PDISCPER, @PDISCAMT, @COUDISCPER, @COUDISCAMT, @Category, @BKitchenCode, @BItemNote, @BWeightType, @Pur_Cost, @Pur_GST, @APur_Cost, @BSelfDepreciation, @BOrderType, @ITYPE, @POS_Code)
END
GO

CREATE PROCEDURE [dbo].[SP_MANAGEQOH]
	@Action nvarchar(max) = NULL,
	@Item_Code nvarchar(max) = NULL,
	@imfqoh nvarchar(max) = NULL,
	@imqoh nvarchar(max) = NULL,
	@imfreeqty nvarchar(max) = NULL,
	@ItemType nvarchar(max) = NULL,
	@MRP nvarchar(max) = NULL,
	@SelfDepreciation bit = NULL,
	@SameMRP nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
-- One sold line: "1" item stock (QOH for billed lines, FQOH for free lines), "2" MRP batch stock.
-- Only items that deplete themselves; recipe items are taken by SP_MANAGEBOM.
IF @SelfDepreciation = 0 RETURN
IF @Action = '1'
BEGIN
	IF @ItemType = 'Billed'
		UPDATE APOS_PurchaseMaster SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) - CAST(ISNULL(NULLIF(@imqoh,''),'0') AS float) AS decimal(18,3)) AS nvarchar(30)) WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
	ELSE
		UPDATE APOS_PurchaseMaster SET FQOH = CAST(CAST(CAST(ISNULL(NULLIF(FQOH,''),'0') AS float) - CAST(ISNULL(NULLIF(@imfqoh,''),'0') AS float) AS decimal(18,3)) AS nvarchar(30)) WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
END
IF @Action = '2'
BEGIN
	IF @SameMRP = 'True'
		UPDATE APOS_TempRate SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) - CAST(ISNULL(NULLIF(@imqoh,''),'0') AS float) AS decimal(18,3)) AS nvarchar(30)) WHERE Item_Code = @Item_Code AND MRP = @MRP AND Location = @Location AND Firm = @Firm
END
END
GO

CREATE PROCEDURE [dbo].[SP_MANAGEBOM]
	@Action nvarchar(max) = NULL,
	@ActiveSalesBOM nvarchar(max) = NULL,
	@Item_Code nvarchar(max) = NULL,
	@ItemDescription nvarchar(max) = NULL,
	@imfqoh nvarchar(max) = NULL,
	@imqoh nvarchar(max) = NULL,
	@imfreeqty nvarchar(max) = NULL,
	@ItemType nvarchar(max) = NULL,
	@SelfDepreciation bit = NULL,
	@SameMRP nvarchar(max) = NULL,
	@MachName nvarchar(max) = NULL,
	@BillNo nvarchar(max) = NULL,
	@Date datetime = NULL,
	@POSCode nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
-- Recipe items: each ingredient of APOS_Menu is recorded against the bill and taken from stock.
IF @Action <> '1' OR ISNULL(@ActiveSalesBOM,'') <> 'Y' OR @SelfDepreciation = 1 RETURN
INSERT INTO APOS_MenuDetail(Bill_No, Item_Code, Item_Name, MItemCode, MItem, MUom, Purchase_Cost, Quantity, Total_Amt, Location, POS_Code, Firm, Date, Session, Status)
SELECT @BillNo, @Item_Code, @ItemDescription, M.MItemCode, M.MItem, M.MUOM, P.Purchase_Cost,
	CAST(CAST(CAST(ISNULL(NULLIF(M.MQty,''),'0') AS float) * CAST(ISNULL(NULLIF(@imqoh,''),'0') AS float) AS decimal(18,3)) AS nvarchar(30)),
	CAST(CAST(CAST(ISNULL(NULLIF(M.MQty,''),'0') AS float) * CAST(ISNULL(NULLIF(@imqoh,''),'0') AS float) * CAST(ISNULL(NULLIF(P.Purchase_Cost,''),'0') AS float) AS decimal(18,2)) AS nvarchar(30)),
	@Location, @POSCode, @Firm, CAST(@Date AS date), @Session, @ItemType
FROM APOS_Menu M LEFT JOIN APOS_PurchaseMaster P ON P.Item_Code = M.MItemCode AND P.Location = @Location AND P.Firm = @Firm
WHERE M.ItemCode = @Item_Code AND M.POS_Code = @POSCode AND M.Firm = @Firm
UPDATE APOS_PurchaseMaster SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) - (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(M.MQty,''),'0') AS float)),0) * CAST(ISNULL(NULLIF(@imqoh,''),'0') AS float) FROM APOS_Menu M WHERE M.MItemCode = APOS_PurchaseMaster.Item_Code AND M.ItemCode = @Item_Code AND M.POS_Code = @POSCode AND M.Firm = @Firm) AS decimal(18,3)) AS nvarchar(30))
WHERE Location = @Location AND Firm = @Firm AND Item_Code IN (SELECT MItemCode FROM APOS_Menu WHERE ItemCode = @Item_Code AND POS_Code = @POSCode AND Firm = @Firm)
END
GO

CREATE PROCEDURE [dbo].[BILLPRINTRECORD]
	@Action nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@SubTotal nvarchar(max) = NULL,
	@Amount nvarchar(max) = NULL,
	@Discount nvarchar(max) = NULL,
	@VAT nvarchar(max) = NULL,
	@Bill_No nvarchar(max) = NULL,
	@Prefix nvarchar(max) = NULL,
	@Date datetime = NULL,
	@Taxable_Amt nvarchar(max) = NULL,
	@NonTax_Amt nvarchar(max) = NULL,
	@Bill_Status nvarchar(max) = NULL,
	@Sett_Mode nvarchar(max) = NULL,
	@Cash nvarchar(max) = NULL,
	@Credit_Card nvarchar(max) = NULL,
	@Cust_Credit nvarchar(max) = NULL,
	@Cheque nvarchar(max) = NULL,
	@Transfer_Amt nvarchar(max) = NULL,
	@TBank_Name nvarchar(max) = NULL,
	@Voucher_No nvarchar(max) = NULL,
	@Sett_Date datetime = NULL,
	@Sett_Type nvarchar(max) = NULL,
	@Sett_BillAmt nvarchar(max) = NULL,
	@Cashier nvarchar(max) = NULL,
	@Billing_Time nvarchar(max) = NULL,
	@Cust_Code nvarchar(max) = NULL,
	@Tender_Amt nvarchar(max) = NULL,
	@Bal_Amt nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Service_ChargeAmt nvarchar(max) = NULL,
	@Service_ChargePer nvarchar(max) = NULL,
	@Service_ChargeRoundAmt nvarchar(max) = NULL,
	@VT_Value nvarchar(max) = NULL,
	@ST_Value nvarchar(max) = NULL,
	@IGST nvarchar(max) = NULL,
	@Round_Value nvarchar(max) = NULL,
	@ACR nvarchar(max) = NULL,
	@PAYTM nvarchar(max) = NULL,
	@UPI nvarchar(max) = NULL,
	@GPay nvarchar(max) = NULL,
	@PhonePe nvarchar(max) = NULL,
	@Zomato nvarchar(max) = NULL,
	@Swiggy nvarchar(max) = NULL,
	@Member_Credit nvarchar(max) = NULL,
	@MemParty_Credit nvarchar(max) = NULL,
	@Staff_Credit nvarchar(max) = NULL,
	@Paid_Coupon nvarchar(max) = NULL,
	@Coupon_Code nvarchar(max) = NULL,
	@Loyality_Card nvarchar(max) = NULL,
	@Wallet nvarchar(max) = NULL,
	@Offer nvarchar(max) = NULL,
	@Card_No nvarchar(max) = NULL,
	@Cheque_No nvarchar(max) = NULL,
	@LCard_No nvarchar(max) = NULL,
	@DCCardType nvarchar(max) = NULL,
	@OLDPOINT nvarchar(max) = NULL,
	@Special_Discount nvarchar(max) = NULL,
	@Special_DiscAmt nvarchar(max) = NULL,
	@MemValid nvarchar(max) = NULL,
	@Point_Discount nvarchar(max) = NULL,
	@PointAmt_Discount nvarchar(max) = NULL,
	@Point nvarchar(max) = NULL,
	@Point_Type nvarchar(max) = NULL,
	@CouCode nvarchar(max) = NULL,
	@CouAmt nvarchar(max) = NULL,
	@BarCodeBill nvarchar(max) = NULL,
	@BInvoiceType nvarchar(max) = NULL,
	@OrderNo nvarchar(max) = NULL,
	@BTableNo nvarchar(max) = NULL,
	@Waiter nvarchar(max) = NULL,
	@BPOrderType nvarchar(max) = NULL,
	@BPOTRate nvarchar(max) = NULL,
	@BDPCode nvarchar(max) = NULL,
	@BDeliveryPerson nvarchar(max) = NULL,
	@BDPMobileNo nvarchar(max) = NULL,
	@BTableType nvarchar(max) = NULL,
	@BFloor nvarchar(max) = NULL,
	@Remark nvarchar(max) = NULL,
	@RCM int = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'STTBILLPRINTINSERT' INSERT INTO APOS_BillPrint(POS_Code, SubTotal, Amount, Discount, VAT, Bill_No, Prefix, Date, Taxable_Amt, NonTax_Amt, Bill_Status, Sett_Mode, Cash, Credit_Card, Cust_Credit, Cheque, Transfer_Amt, TBank_Name, Voucher_No, Sett_Date, Sett_Type, Sett_BillAmt, Cashier, Billing_Time, Cust_Code, Tender_Amt, Bal_Amt, Location, Session, Firm, Service_ChargeAmt, Service_ChargePer, Service_ChargeRoundAmt, VT_Value, ST_Value, IGST, Round_Value, ACR, PAYTM, UPI, GPAY, PHONEPE, Zomato, Swiggy, Member_Credit, MemParty_Credit, Staff_Credit, Paid_Coupon, Coupon_Code, Loyality_Card, Wallet, Offer, Card_No, Cheque_No, LCard_No, DCCardType, OLDPOINT, Special_Discount, Special_DiscAmt, MemValid, Point_Discount, PointAmt_Discount, Point, Point_Type, CouCode, CouAmt, BarCodeBill, BInvoiceType, OrderNo, BTableNo, Waiter, BPOrderType, BPOTRate, BDPCode, BDeliveryPerson, BDPMobileNo, BTableType, BFloor, Remark, RCM, DPOS) VALUES(@POS_Code, @SubTotal, @Amount, @Discount, @VAT, @Bill_No, @Prefix, @Date, @Taxable_Amt, @NonTax_Amt, @Bill_Status, @Sett_Mode, @Cash, @Credit_Card, @Cust_Credit, @Cheque, @Transfer_Amt, @TBank_Name, @Voucher_No, @Sett_Date, @Sett_Type, @Sett_BillAmt, @Cashier, @Billing_Time, @Cust_Code, @Tender_Amt, @Bal_Amt, @Location, @Session, @Firm, @Service_ChargeAmt, @Service_ChargePer, @Service_ChargeRoundAmt, @VT_Value, @ST_Value, @IGST, @Round_Value, @ACR, @PAYTM, @UPI, @GPay, @PhonePe, @Zomato, @Swiggy, @Member_Credit, @MemParty_Credit, @Staff_Credit, @Paid_Coupon, @Coupon_Code, @Loyality_Card, @Wallet, @Offer, @Card_No, @Cheque_No, @LCard_No, @DCCardType, @OLDPOINT, @Special_Discount, @Special_DiscAmt, @MemValid, @Point_Discount, @PointAmt_Discount, @Point, @Point_Type, @CouCode, @CouAmt, @BarCodeBill, @BInvoiceType, @OrderNo, @BTableNo, @Waiter, @BPOrderType, @BPOTRate, @BDPCode, @BDeliveryPerson, @BDPMobileNo, @BTableType, @BFloor, @Remark, @RCM, @POS_Code)
END
GO

CREATE PROCEDURE [dbo].[ARRECEIPTRECORD]
	@Action nvarchar(max) = NULL,
	@AR_ReceiptNo nvarchar(max) = NULL,
	@PInvoiceNo nvarchar(max) = NULL,
	@Cust_Code nvarchar(max) = NULL,
	@Cust_Name nvarchar(max) = NULL,
	@Settlement_Mode nvarchar(max) = NULL,
	@Received_Date datetime = NULL,
	@Cash_Amt nvarchar(max) = NULL,
	@CrCard_Amt nvarchar(max) = NULL,
	@Cheque_Amt nvarchar(max) = NULL,
	@Credit_Amt nvarchar(max) = NULL,
	@Transfer_Amt nvarchar(max) = NULL,
	@ACR nvarchar(max) = NULL,
	@Member_Credit nvarchar(max) = NULL,
	@MemParty_Credit nvarchar(max) = NULL,
	@Staff_Credit nvarchar(max) = NULL,
	@Paid_Coupon nvarchar(max) = NULL,
	@Loyality_Card nvarchar(max) = NULL,
	@Wallet nvarchar(max) = NULL,
	@Offer nvarchar(max) = NULL,
	@PAYTM nvarchar(max) = NULL,
	@UPI nvarchar(max) = NULL,
	@GPay nvarchar(max) = NULL,
	@PhonePe nvarchar(max) = NULL,
	@Zomato nvarchar(max) = NULL,
	@Swiggy nvarchar(max) = NULL,
	@VAT nvarchar(max) = NULL,
	@Round_Value nvarchar(max) = NULL,
	@Status nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Type nvarchar(max) = NULL,
	@DR nvarchar(max) = NULL,
	@CR nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'BILLARRECEIPTINSERT' INSERT INTO APOS_AR_CustSettlement(AR_ReceiptNo, PInvoiceNo, Cust_Code, Cust_Name, Settlement_Mode, Received_Date, Cash_Amt, CrCard_Amt, Cheque_Amt, Credit_Amt, Transfer_Amt, ACR, Member_Credit, MemParty_Credit, Staff_Credit, Paid_Coupon, Loyality_Card, Wallet, Offer, Paytm, UPI, GPay, PhonePe, Zomato, Swiggy, VAT, Round_Value, Status, POS_Code, Location, Session, Firm, Type, DR, CR) VALUES(@AR_ReceiptNo, @PInvoiceNo, @Cust_Code, @Cust_Name, @Settlement_Mode, @Received_Date, @Cash_Amt, @CrCard_Amt, @Cheque_Amt, @Credit_Amt, @Transfer_Amt, @ACR, @Member_Credit, @MemParty_Credit, @Staff_Credit, @Paid_Coupon, @Loyality_Card, @Wallet, @Offer, @PAYTM, @UPI, @GPay, @PhonePe, @Zomato, @Swiggy, @VAT, @Round_Value, @Status, @POS_Code, @Location, @Session, @Firm, @Type, @DR, @CR)
END
GO

CREATE PROCEDURE [dbo].[DAYBOOKRECORD]
	@Action nvarchar(max) = NULL,
	@Date datetime = NULL,
	@POS_Code nvarchar(max) = NULL,
	@DayBook_Type nvarchar(max) = NULL,
	@Reference_No nvarchar(max) = NULL,
	@Settlement_Mode nvarchar(max) = NULL,
	@DayBook_Head nvarchar(max) = NULL,
	@Cash nvarchar(max) = NULL,
	@CBCard nvarchar(max) = NULL,
	@Cheque nvarchar(max) = NULL,
	@Credit nvarchar(max) = NULL,
	@Transfer_Amt nvarchar(max) = NULL,
	@ACR nvarchar(max) = NULL,
	@Loyalty_Card nvarchar(max) = NULL,
	@Wallet nvarchar(max) = NULL,
	@PAYTM nvarchar(max) = NULL,
	@UPI nvarchar(max) = NULL,
	@GPay nvarchar(max) = NULL,
	@PhonePe nvarchar(max) = NULL,
	@Zomato nvarchar(max) = NULL,
	@Swiggy nvarchar(max) = NULL,
	@NonTaxAmt nvarchar(max) = NULL,
	@TaxableAmt nvarchar(max) = NULL,
	@Tax nvarchar(max) = NULL,
	@SGST nvarchar(max) = NULL,
	@CGST nvarchar(max) = NULL,
	@IGST nvarchar(max) = NULL,
	@Cess nvarchar(max) = NULL,
	@Amount nvarchar(max) = NULL,
	@ServiceChargeAmt nvarchar(max) = NULL,
	@ServiceChargePer nvarchar(max) = NULL,
	@Pay_Amount nvarchar(max) = NULL,
	@Tender_Amt nvarchar(max) = NULL,
	@Balance_Amt nvarchar(max) = NULL,
	@Status nvarchar(max) = NULL,
	@Narration nvarchar(max) = NULL,
	@Cashier nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'BILLDAYBOOKINSERT' INSERT INTO APOS_DayBook_Management(Date, POS_Code, DayBook_Type, Reference_No, Settlement_Mode, DayBook_Head, Cash, CBCard, Cheque, Credit, Transfer_Amt, ACR, Loyalty_Card, Wallet, Paytm, UPI, GPay, PhonePe, Zomato, Swiggy, NonTaxAmt, TaxableAmt, Tax, SGST, CGST, IGST, Cess, Amount, ServiceChargeAmt, ServiceChargePer, Pay_Amount, Tender_Amt, Balance_Amt, Status, Narration, Cashier, Location, Session, Firm) VALUES(@Date, @POS_Code, @DayBook_Type, @Reference_No, @Settlement_Mode, @DayBook_Head, @Cash, @CBCard, @Cheque, @Credit, @Transfer_Amt, @ACR, @Loyalty_Card, @Wallet, @PAYTM, @UPI, @GPay, @PhonePe, @Zomato, @Swiggy, @NonTaxAmt, @TaxableAmt, @Tax, @SGST, @CGST, @IGST, @Cess, @Amount, @ServiceChargeAmt, @ServiceChargePer, @Pay_Amount, @Tender_Amt, @Balance_Amt, @Status, @Narration, @Cashier, @Location, @Session, @Firm)
END
GO

CREATE PROCEDURE [dbo].[BANKBALANCERECORD]
	@Action nvarchar(max) = NULL,
	@RPNO nvarchar(max) = NULL,
	@Date datetime = NULL,
	@Bank_Name nvarchar(max) = NULL,
	@PartyCode nvarchar(max) = NULL,
	@PartyName nvarchar(max) = NULL,
	@SETTMODE nvarchar(max) = NULL,
	@Receipt nvarchar(max) = NULL,
	@Payment nvarchar(max) = NULL,
	@ChequeNo nvarchar(max) = NULL,
	@ChequeBank nvarchar(max) = NULL,
	@TransferBank nvarchar(max) = NULL,
	@Type nvarchar(max) = NULL,
	@Status nvarchar(max) = NULL,
	@Narration nvarchar(max) = NULL,
	@ATYPE nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@DPOS nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
IF @Action = 'BILLBANKBALANCEINSERT' INSERT INTO AUTO_BANKBALANCE(RPNO, Date, Bank_Name, PartyCode, PartyName, SETTMODE, Receipt, Payment, ChequeNo, ChequeBank, TransferBank, Type, Status, Narration, ATYPE, POS_Code, DPOS, Location, Firm, Session) VALUES(@RPNO, @Date, @Bank_Name, @PartyCode, @PartyName, @SETTMODE, @Receipt, @Payment, @ChequeNo, @ChequeBank, @TransferBank, @Type, @Status, @Narration, @ATYPE, @POS_Code, @DPOS, @Location, @Firm, @Session)
END
GO

CREATE PROCEDURE [dbo].[GETCURRSERIES]
	@OrderBill nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@SBS nvarchar(max) = NULL,
	@Type nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrNo varchar(30) = NULL OUTPUT,
	@Prefix varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Takes the current number of the series (@SBS 'Y': kept per session) and moves it on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
SELECT @Ref = Current_No, @Pre = ISNULL(Prefix,'') FROM APOS_Series_Master WHERE OrderBill = @OrderBill AND POS_Code = @POS_Code AND Firm = @Firm AND (@SBS = 'N' OR Session = @Session)
IF @Ref IS NULL RETURN
SET @CurrNo = @Pre + @Ref
SET @Prefix = @Pre
UPDATE APOS_Series_Master SET Current_No = CASE WHEN LEN(CAST(CAST(@Ref AS int) + 1 AS nvarchar(30))) >= LEN(@Ref) THEN CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) ELSE RIGHT(REPLICATE('0', LEN(@Ref)) + CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)), LEN(@Ref)) END WHERE OrderBill = @OrderBill AND POS_Code = @POS_Code AND Firm = @Firm AND (@SBS = 'N' OR Session = @Session)
END
GO

CREATE PROCEDURE [dbo].[GETORDER]
	@OrderBill nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@SBS nvarchar(max) = NULL,
	@Type nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Current_No,'') FROM APOS_Series_Master WHERE OrderBill = @OrderBill AND POS_Code = @POS_Code AND Firm = @Firm AND (@SBS = 'N' OR Session = @Session)
END
GO

CREATE PROCEDURE [dbo].[SP_MANAGETRMQOH]
	@Action nvarchar(max) = NULL,
	@Reference_No nvarchar(max) = NULL,
	@SameMRP nvarchar(max) = NULL,
	@MachName nvarchar(max) = NULL,
	@POS_Code nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
-- Transfer receipt edit: "1" takes the earlier receipt lines of @Reference_No back out of stock, "2" nothing more per batch unless same-MRP.
IF @Action = '1'
	UPDATE APOS_PurchaseMaster SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) - (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(R.Quantity,''),'0') AS float)),0) FROM APOS_Transfer_Receipt R WHERE R.Item_Code = APOS_PurchaseMaster.Item_Code AND R.Reference_No = @Reference_No AND R.Location = @Location AND R.Session = @Session AND R.Firm = @Firm) AS decimal(18,3)) AS nvarchar(30))
	WHERE Location = @Location AND Firm = @Firm AND Item_Code IN (SELECT Item_Code FROM APOS_Transfer_Receipt WHERE Reference_No = @Reference_No AND Location = @Location AND Session = @Session AND Firm = @Firm)
IF @Action = '2' AND @SameMRP = 'True'
	UPDATE APOS_TempRate SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) - (SELECT ISNULL(SUM(CAST(ISNULL(NULLIF(R.Quantity,''),'0') AS float)),0) FROM APOS_Transfer_Receipt R WHERE R.Item_Code = APOS_TempRate.Item_Code AND R.MRP = APOS_TempRate.MRP AND R.Reference_No = @Reference_No AND R.Location = @Location AND R.Session = @Session AND R.Firm = @Firm) AS decimal(18,3)) AS nvarchar(30))
	WHERE Location = @Location AND Firm = @Firm AND Item_Code IN (SELECT Item_Code FROM APOS_Transfer_Receipt WHERE Reference_No = @Reference_No AND Location = @Location AND Session = @Session AND Firm = @Firm)
END
GO

CREATE PROCEDURE [dbo].[SP_MANAGETRQOH]
	@Action nvarchar(max) = NULL,
	@Item_Code nvarchar(max) = NULL,
	@imfqoh nvarchar(max) = NULL,
	@imqoh nvarchar(max) = NULL,
	@imfreeqty nvarchar(max) = NULL,
	@ItemType nvarchar(max) = NULL,
	@MRP nvarchar(max) = NULL,
	@SameMRP nvarchar(max) = NULL,
	@Location nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL
AS
BEGIN
SET NOCOUNT ON
-- Transfer receipt line: "1" item stock in, "2" MRP batch stock in.
IF @Action = '1'
	UPDATE APOS_PurchaseMaster SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) + CAST(ISNULL(NULLIF(@imqoh,''),'0') AS float) AS decimal(18,3)) AS nvarchar(30)) WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
IF @Action = '2' AND @SameMRP = 'True'
	UPDATE APOS_TempRate SET QOH = CAST(CAST(CAST(ISNULL(NULLIF(QOH,''),'0') AS float) + CAST(ISNULL(NULLIF(@imqoh,''),'0') AS float) AS decimal(18,3)) AS nvarchar(30)) WHERE Item_Code = @Item_Code AND MRP = @MRP AND Location = @Location AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[CALLSMSTEXT]
	@MessageType nvarchar(max) = NULL,
	@SMSType nvarchar(max) = NULL,
	@SMSStatus nvarchar(max) = NULL,
	@SMSFirm nvarchar(max) = NULL,
	@SMSText varchar(520) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SELECT @SMSText = SMSText FROM AUTO_SMSText WHERE MessageType = @MessageType AND SMSType = @SMSType AND SMSStatus = @SMSStatus AND SMSFirm = @SMSFirm
END
GO

CREATE PROCEDURE [dbo].[CALLSMSAPI]
	@MessageType nvarchar(max) = NULL,
	@APIType nvarchar(max) = NULL,
	@IsEnabled nvarchar(max) = NULL,
	@SMSAPI varchar(1050) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
SELECT @SMSAPI = SMSAPI FROM AUTO_SMSAPI WHERE MessageType = @MessageType AND APIType = @APIType AND IsEnabled = @IsEnabled
END
GO

-- Seed rows every new company needs. Rows that carry the company, session or location are written by CreateCompany.
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'AR Receipt', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Account Group', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Attributes', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'BANK ENTRY', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'BackDate Utility', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Balance Sheet', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'BarCode Printing', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Barcode Print Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bill Modification', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bill Modified Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bill Operation', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bill Printer Setup', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bill Refund', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bill Split', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bill Wise Lot Margin Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bill Wise Margin Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Brand/Group Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Brand/Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bulk Edit(Product Menu)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Bulk Edit(Product)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Cancelled Bill Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Cash/Credit Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Cashier Collection Summary', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Category Wise Item Sale with Tax & Discount', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Category Wise Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Category/Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Change Bill Date', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Change Item Code', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Change Item Tax Structure', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Configure Membership', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Configure Sms API', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Configure Sms Text', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Create Location', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Create Recipe', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Create Session', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Create/Alter Query', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Credit Note Report(Monthly)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Customer', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Customer Amount Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Customer Balance', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Customer Group/Category Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Customer Ledger', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Customer Profile', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Customer Wise Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'DELETE BILL', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Daily Group Wise Item Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Data Initialization', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Database Backup', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Database Restore', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Database Setting', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Day End(Selected Date)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'DayBook Management', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Days Stock', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Debit Note Report(Monthly)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Discount Master', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Discount Register', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Edit All Report Header', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Edit Banner/Logo', N'False')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Employee', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'External Device', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'GST INPUT Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'GST REPORT', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'GSTR3B', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Goods Order', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Group Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Group/Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Hold Modified Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Import Customer', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Import Customer Credit Limit', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Import Particulars', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Import Particulars Opening Balance', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Import Purchase', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Import Purchase(Tally)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Import Sale(Tally)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Inventory', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Item QOH Below ReOrder Level', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Item Sales Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Item Utilization Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Item Wise Margin Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Item/Size Stock Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'KOT Modified Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Lots Reports', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Manage Sale', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Master Utility', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Operator Set', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Order Type Item Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'OrderType Master', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'OrderType Sale', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'POS BILLING', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'PROFIT LOSS ACCOUNT', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Party Ledger', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Physical Stock', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Purchase Demand', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Purchase Entry', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Purchase Graph', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Purchase Order', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Purchase Register', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Purchase Report(Monthly)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Purchase Supplier Wise', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'QOH with Different Purchase Cost', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Quantity On Hand', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Receipt Issue Summary', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Reference No', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Report Printer Setup', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Reprint Bill', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Return', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Return/Debit Note Supplier Wise', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'SCPD Report(Monthly)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Graph', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale NC', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Person Wise Sales', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Purchase Consolidated', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Purchase Tax', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Register', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Register(Time Wise)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Report(Monthly)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Return', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Return Cancel Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Sale Return Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Series Master', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Stock Item Check List', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Stock Ledger', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Stock Register', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Stock Status on Date', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Stock Status on Sale Rate on Date', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Stock Status with Item Sale', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Stock Status with Purchase Rate on Date', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Supplier Balance', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Supplier wise Item Purchase', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Table Wise Bill Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Tax Collection Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Tax Computation', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Top/Bottom Item Sale Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Trading Account', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Trading Account(Order Type)', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Transaction', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Transaction CheckList', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Transaction Register', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Transfer Internal', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Transfer Issue', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Transfer Issue Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Transfer Receipt', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Transfer Receipt Report', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'VAT & SAT OUTPUT', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet AD Card', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Add Value', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Assign Gift', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Card Type', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Gift Master', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Point as Discount', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Points Calculation', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Send Email', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Send SMS', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Set SMS/Email', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wallet Update Card', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'Wastage', N'True')
INSERT INTO APOS_ActiveFeature(Module_Name, Active) VALUES(N'WhatsApp Automation', N'True')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA4-B1', N'A4', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA4-B10', N'A4', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA4-B11', N'A4', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA4-B2', N'A4', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA4-B3', N'A4', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA4-B9', N'A4', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA4-O1', N'A4', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA4-Q1', N'A4', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA5-B1', N'A5', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA5-B4', N'A5', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA5-B5', N'A5', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA5-O1', N'A5', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GA5-Q1', N'A5', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B13', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B14', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B16', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B18', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B19', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B20', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B21', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B22', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B23', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-B7', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-K1', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-K2', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-K3', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-K4', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-Q1', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-TKHG', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-TOKEN1', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-TOKEN2', N'T3', N'Graphic')
INSERT INTO AUTO_BillPaperType(BillType, PaperType, PrintType) VALUES(N'GT3-TOKEN3', N'T3', N'Graphic')
INSERT INTO APOS_Settlement_Master(Settlement_Code, Description) VALUES(N'CASH', N'Cash')
INSERT INTO APOS_Settlement_Master(Settlement_Code, Description) VALUES(N'CARD', N'Credit Card')
INSERT INTO APOS_Settlement_Master(Settlement_Code, Description) VALUES(N'CREDIT', N'Credit')
INSERT INTO APOS_Settlement_Master(Settlement_Code, Description) VALUES(N'CHEQUE', N'Cheque')
INSERT INTO APOS_Settlement_Master(Settlement_Code, Description) VALUES(N'UPI', N'UPI')
INSERT INTO AUTO_UOM(UOM_Code, Description, UQCGST) VALUES(N'NOS', N'Numbers', N'NOS-NUMBERS')
INSERT INTO AUTO_UOM(UOM_Code, Description, UQCGST) VALUES(N'PCS', N'Pieces', N'PCS-PIECES')
INSERT INTO AUTO_UOM(UOM_Code, Description, UQCGST) VALUES(N'PLT', N'Plate', N'PLT-PLATE')
INSERT INTO AUTO_UOM(UOM_Code, Description, UQCGST) VALUES(N'KGS', N'Kilogram', N'KGS-KILOGRAM')
INSERT INTO AUTO_UOM(UOM_Code, Description, UQCGST) VALUES(N'LTR', N'Litre', N'LTR-LITRE')
INSERT INTO AUTO_DefaultMsg(DefMsg, DEFMSGTYPE) VALUES(N'1', N'Text')
GO

CREATE PROCEDURE [dbo].[GETTRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Transfer receipt series of the receiving location (row made on first use).
IF NOT EXISTS(SELECT Reference_No FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm)
BEGIN
	INSERT INTO APOS_Transaction_Type(Transaction_Description, Transaction_Location, Prefix, Ref_Auto, Reference_No, Session, Firm) VALUES(@Transaction_Description, @Transaction_Location, 'TR', '1', '1', @Session, @Firm)
END
SELECT @CurrSeries = ISNULL(Prefix,'') + ISNULL(Reference_No,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO

CREATE PROCEDURE [dbo].[GETTRCURRSERIES]
	@Transaction_Description nvarchar(max) = NULL,
	@Transaction_Location nvarchar(max) = NULL,
	@Session nvarchar(max) = NULL,
	@Firm nvarchar(max) = NULL,
	@CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
SET NOCOUNT ON
-- Takes the current transfer receipt number and moves the counter on.
DECLARE @Ref nvarchar(30)
DECLARE @Pre nvarchar(30)
IF NOT EXISTS(SELECT Reference_No FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm)
BEGIN
	INSERT INTO APOS_Transaction_Type(Transaction_Description, Transaction_Location, Prefix, Ref_Auto, Reference_No, Session, Firm) VALUES(@Transaction_Description, @Transaction_Location, 'TR', '1', '1', @Session, @Firm)
END
SELECT @Ref = Reference_No, @Pre = ISNULL(Prefix,'') FROM APOS_Transaction_Type WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
IF @Ref IS NULL RETURN
SET @CurrSeries = @Pre + @Ref
UPDATE APOS_Transaction_Type SET Reference_No = CAST(CAST(@Ref AS int) + 1 AS nvarchar(30)) WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND Session = @Session AND Firm = @Firm
END
GO
