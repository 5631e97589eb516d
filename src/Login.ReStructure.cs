using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using System.Resources;
using System.Linq.Expressions;
using Zen.Barcode;
using System.Management;
using CrystalDecisions.Shared;
using System.Runtime;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security.Policy;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using CrystalDecisions.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using System.Data.SqlTypes;
using System.Speech.Synthesis;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using ListBox = System.Windows.Forms.ListBox;
using MessageBox = System.Windows.Forms.MessageBox;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using OpenQA.Selenium.Firefox;

namespace POS
{
    public partial class Login : Form, IMessageFilter
    {
        private void btnReStructure_Click(object sender, EventArgs e)
        {
            try
            {
                // Building the commands needs no open connection. Only ExecuteNonQuery needs it,
                // so the connection is opened once just before the first execute.
                SqlCommand cmdlocaldb = new SqlCommand("if COL_LENGTH('LOCAL_DB','ServerId') is null alter table [dbo].[LOCAL_DB] add [ServerId][nvarchar](10) NULL", con);
                SqlCommand cmdautosubitem = new SqlCommand("if COL_LENGTH('AUTO_SUBITEM','USEDBY') is null alter table AUTO_SUBITEM add [USEDBY][nvarchar](10) NULL", con);
                SqlCommand cmdtempsi = new SqlCommand("if COL_LENGTH('APOS_TEMPSI','IUSEDBY1') is null alter table APOS_TEMPSI add [IUSEDBY1][nvarchar](10) NULL,[IUSEDBY2][nvarchar](10) NULL", con);
                SqlCommand cmdautosubitemm = new SqlCommand("if COL_LENGTH('AUTO_SUBITEM','MSG1') is null alter table AUTO_SUBITEM add [MSG1][nvarchar](22) NULL,[MSG2][nvarchar](22) NULL,[MSG3][nvarchar](22) NULL,[MSG4][nvarchar](22) NULL", con);
                SqlCommand cmdtempsimsg = new SqlCommand("if COL_LENGTH('APOS_TEMPSI','IMSG11') is null alter table APOS_TEMPSI add [IMSG11][nvarchar](22) NULL,[IMSG21][nvarchar](22) NULL,[IMSG31][nvarchar](22) NULL,[IMSG41][nvarchar](22) NULL,[IMSG12][nvarchar](22) NULL,[IMSG22][nvarchar](22) NULL,[IMSG32][nvarchar](22) NULL,[IMSG42][nvarchar](22) NULL", con);
                // Quantities and values are stored as nvarchar throughout these tables. Any
                // arithmetic on them happens after conversion outside SQL column types.
                SqlCommand cmdautstock = new SqlCommand("if COL_LENGTH('AUTO_STOCK','NCQty') is null alter table AUTO_STOCK add NCQty nvarchar(30) NULL,NCValue nvarchar(40) NULL", con);
                // ALTER PROCEDURE replaces the body of an existing UAUTOSTOCK procedure, so that
                // procedure must already exist in the database. The new body writes NCQty and
                // NCValue (cmdautstock), CreditQty and CreditValue (cmdstockcrqty), PurchaseTax and
                // Session (cmdstock) and TIOut to TRValue (cmdstocktio). Keep those column steps
                // ahead of this one.
                SqlCommand cmdproauto = new SqlCommand("ALTER  procedure [dbo].[UAUTOSTOCK] @Issued nvarchar(30) = NULL,@SaleValue nvarchar(40) = NULL,@CreditQty nvarchar(30) = NULL,@CreditValue nvarchar(40) = NULL,@PurchaseIn nvarchar(30) = NULL,@PurchaseValue nvarchar(40) = NULL,@PurchaseTax nvarchar(20) = NULL,@WOut nvarchar(30) = NULL,@WValue nvarchar(40) = NULL,@ROut nvarchar(30) = NULL,@RValue nvarchar(40) = NULL,@TIOut nvarchar(30) = NULL,@TIValue nvarchar(40) = NULL,@TROut nvarchar(30) = NULL,@TRValue nvarchar(40) = NULL,@TINOut nvarchar(30) = NULL,@TINValue nvarchar(40) = NULL,@NCQty nvarchar(30) = NULL,@NCValue nvarchar(40) = NULL,@Item_Code nvarchar(25) = NULL,@StockDate date,@Firm nvarchar(MAX) = NULL,@Location nvarchar(80) = NULL,@Session nvarchar(20) = NULL as update AUTO_STOCK set Issued = @Issued, SaleValue = @SaleValue, CreditQty = @CreditQty, CreditValue = @CreditValue, PurchaseIn = @PurchaseIn, PurchaseValue = @PurchaseValue, PurchaseTax = @PurchaseTax, WOut = @WOut, WValue = @WValue, ROut = @ROut, RValue = @RValue, TIOut = @TIOut, TIValue = @TIValue, TROut = @TROut, TRValue = @TRValue, TINOut = @TINOut, TINValue = @TINValue, NCQty = @NCQty, NCValue = @NCValue where Item_Code = @Item_Code and Location = @Location and Session = @Session and Firm = @Firm  and StockDate = @StockDate", con);
                // These columns are added without an explicit NULL. They take the database default
                // nullability, which also applies to the other unbracketed adds below.
                SqlCommand cmdarsettlement = new SqlCommand("if COL_LENGTH('APOS_AR_CustSettlement','Point') is null alter table APOS_AR_CustSettlement add Point nvarchar(20),Point_Type nvarchar(15)", con);
                SqlCommand cmddaybook = new SqlCommand("if COL_LENGTH('APOS_DayBook_Management','Paid_Coupon') is null alter table APOS_DayBook_Management add Paid_Coupon nvarchar(20) NULL", con);
                SqlCommand cmdstockcrqty = new SqlCommand("if COL_LENGTH('AUTO_STOCK','CreditQty') is null alter table AUTO_STOCK add [CreditQty] [nvarchar](30) NULL,[CreditValue] [nvarchar](40) NULL", con);
                SqlCommand cmdstock = new SqlCommand("if COL_LENGTH('AUTO_STOCK','StockRate') is null alter table AUTO_STOCK add [StockRate] [nvarchar](20) NULL,[StockTax] [nvarchar](20) NULL,[StockPCost] [nvarchar](20) NULL,[StockPTax] [nvarchar](20) NULL,[PurchaseTax] [nvarchar](20) NULL,[Session] [nvarchar](20) NULL", con);
                SqlCommand cmdpeentry = new SqlCommand("if COL_LENGTH('APOS_PurchaseEntry','PESTATUS') is null alter table APOS_PurchaseEntry add [PESTATUS] [nvarchar](20) NULL", con);
                SqlCommand cmdpetot = new SqlCommand("if COL_LENGTH('APOS_PETotal','Status') is null alter table APOS_PETotal add [Status] [nvarchar](20) NULL", con);
                SqlCommand cmdstocktio = new SqlCommand("if COL_LENGTH('AUTO_STOCK','TIOut') is null alter table AUTO_STOCK add [TIOut] [nvarchar](20) NULL,[TIValue] [nvarchar](30) NULL,[TROut] [nvarchar](20) NULL,[TRValue] [nvarchar](30) NULL", con);
                SqlCommand cmddflocheader = new SqlCommand("if COL_LENGTH('APOS_DefaultLocation','LocHeader') is null alter table APOS_DefaultLocation add LocHeader nvarchar(310),LocType nvarchar(12)", con);
                // One ALTER TABLE can add several columns. The step is passed over when its first
                // column exists. If only a later one exists, the whole statement fails and none of
                // its columns are added.
                SqlCommand cmdtransfer = new SqlCommand("if COL_LENGTH('APOS_Transfer_Receipt','CurrQOH') is null alter table APOS_Transfer_Receipt add CurrQOH nvarchar(15),MRP nvarchar(20),CessPer nvarchar(15),CessAmt nvarchar(25),BARCODE nvarchar(20),STAX nvarchar(12),Transfer_IssueNo nvarchar(20),TransferDate date,DM_No nvarchar(20),DM_Date date,TICODE nvarchar(20),TIDESC nvarchar(250),TRSTATUS nvarchar(20)", con);
                SqlCommand cmdtranscheq = new SqlCommand("if COL_LENGTH('APOS_Transfer_Issue','CurrQOH') is null alter table APOS_Transfer_Issue add CurrQOH nvarchar(15),MRP nvarchar(20),CessPer nvarchar(15),CessAmt nvarchar(25),BARCODE nvarchar(20),STAX nvarchar(12),Transfer_ReceiptNo nvarchar(20),ReceiptDate date,TISTATUS nvarchar(20)", con);
                SqlCommand cmdret = new SqlCommand("if COL_LENGTH('APOS_Return','RISTATUS') is null alter table APOS_Return add [RISTATUS] [nvarchar](20) NULL", con);
                SqlCommand cmdwas = new SqlCommand("if COL_LENGTH('APOS_Wastage','WSTATUS') is null alter table APOS_Wastage add [WSTATUS] [nvarchar](20) NULL", con);
                SqlCommand cmdantot = new SqlCommand("if COL_LENGTH('APOS_WETotal','WSTATUS') is null alter table APOS_WETotal add WSTATUS nvarchar(20)", con);
                SqlCommand cmdrtot = new SqlCommand("if COL_LENGTH('APOS_RTotal','RISTATUS') is null alter table APOS_RTotal add RISTATUS nvarchar(20)", con);
                SqlCommand cmdpebbd = new SqlCommand("if COL_LENGTH('APOS_PurchaseEntry','BBD') is null alter table APOS_PurchaseEntry add [BBD] [nvarchar](10) NULL", con);
                SqlCommand cmdbillp = new SqlCommand("if COL_LENGTH('APOS_BillPrint','Zomato') is null alter table APOS_BillPrint add Zomato nvarchar(20),Swiggy nvarchar(20)", con);
                SqlCommand cmdarzomswig = new SqlCommand("if COL_LENGTH('APOS_AR_CustSettlement','Zomato') is null alter table APOS_AR_CustSettlement add Zomato nvarchar(20),Swiggy nvarchar(20)", con);
                SqlCommand cmddbzomswig = new SqlCommand("if COL_LENGTH('APOS_DayBook_Management','Zomato') is null alter table APOS_DayBook_Management add Zomato nvarchar(20),Swiggy nvarchar(20)", con);
                SqlCommand cmdcancel = new SqlCommand("if COL_LENGTH('APOS_BillPrint','BillCancel_Date') is null alter table APOS_BillPrint add BillCancel_Date date", con);
                SqlCommand cmdarsettupi = new SqlCommand("if COL_LENGTH('APOS_AR_CustSettlement','UPI') is null alter table APOS_AR_CustSettlement add [UPI] [nvarchar](20) NULL", con);
                SqlCommand cmddasetupi = new SqlCommand("if COL_LENGTH('APOS_DayBook_Management','UPI') is null alter table APOS_DayBook_Management add [UPI] [nvarchar](20) NULL", con);
                SqlCommand cmdbilling = new SqlCommand("if COL_LENGTH('APOS_Billing','BOrderType') is null alter table APOS_Billing add [BOrderType] [nvarchar](20) NULL", con);
                SqlCommand cmdbillprint = new SqlCommand("if COL_LENGTH('APOS_BillPrint','UPI') is null alter table APOS_BillPrint add [UPI] [nvarchar](20) NULL,[BPOrderType] [nvarchar](20) NULL", con);
                SqlCommand cmdbilloldpoint = new SqlCommand("if COL_LENGTH('APOS_BillPrint','OLDPOINT') is null alter table APOS_BillPrint add OLDPOINT nvarchar(20)", con);
                SqlCommand cmdbktraderpaper = new SqlCommand("if COL_LENGTH('APOS_Billing','TRDDISCPER') is null alter table APOS_Billing add TRDDISCPER nvarchar(20),TRDDISCAMT nvarchar(20),PDISCPER nvarchar(20),PDISCAMT nvarchar(20)", con);
                SqlCommand cmdcustprequantity = new SqlCommand("if COL_LENGTH('APOS_Customer','PreviousPoint') is null alter table APOS_Customer add PreviousPoint nvarchar(20)", con);
                SqlCommand cmdpurmastsoid = new SqlCommand("if COL_LENGTH('APOS_PurchaseMaster','Brand') is null alter table APOS_PurchaseMaster add Brand nvarchar(60),CreateId nvarchar(25),CreateName nvarchar(60),ModifyId nvarchar(25),ModifyName nvarchar(60)", con);
                SqlCommand cmdcustcmid = new SqlCommand("if COL_LENGTH('APOS_Customer','CMID') is null alter table APOS_Customer add CMID nvarchar(50)", con);
                SqlCommand cmdoffer = new SqlCommand("if COL_LENGTH('APOS_Discount_Master','Off_Billed') is null alter table APOS_Discount_Master add Off_Billed nvarchar(20),Off_Discount nvarchar(20),Off_BilledS nvarchar(20),Off_DiscountS nvarchar(20)", con);
                SqlCommand cmdsessionfirmname = new SqlCommand("if COL_LENGTH('AUTO_Session','Firm') is null alter table AUTO_Session add Firm nvarchar(250)", con);
                SqlCommand cmdrp = new SqlCommand("if COL_LENGTH('APOS_Customer','Cust_Route') is null alter table APOS_Customer add Cust_Route nvarchar(120)", con);
                SqlCommand cmdfinance = new SqlCommand("if COL_LENGTH('APOS_DayBook_Management','FINANCE') is null alter table APOS_DayBook_Management add FINANCE nvarchar(20)", con);
                // ALTER PROCEDURE replaces ORDERRECORD, so that procedure must already exist. The
                // body picks its statement from @Action. Only TBLORDERINSERT, TBLORDERCHECK,
                // TBLORDERDELETE and TBLORDERDISCARD do anything. Any other value, including NULL,
                // runs no statement. The check, delete and discard actions all match rows on
                // Order_No, POS_Code, Location, Session and Firm together.
                SqlCommand cmdorderrecord = new SqlCommand("ALTER PROCEDURE [dbo].[ORDERRECORD] @Action nvarchar(max) = NULL, @Order_Status nvarchar(max) = NULL, @Order_No nvarchar(max) = NULL, @POS_Code nvarchar(max) = NULL, @Location nvarchar(max) = NULL, @Session nvarchar(max) = NULL, @Firm nvarchar(max) = NULL, @S_No nvarchar(max) = NULL, @Prefix nvarchar(max) = NULL, @Item_Code nvarchar(max) = NULL, @Item_Description nvarchar(max) = NULL, @Quantity nvarchar(max) = NULL, @SubTotal nvarchar(max) = NULL, @Discount_Percentage nvarchar(max) = NULL, @VAT_Percentage nvarchar(max) = NULL, @Discount nvarchar(max) = NULL, @VAT nvarchar(max) = NULL, @Taxable_Amt nvarchar(max) = NULL, @NonTax_Amt nvarchar(max) = NULL, @Rate nvarchar(max) = NULL, @Tax_Code nvarchar(max) = NULL, @NetAmount nvarchar(max) = NULL, @Date datetime = NULL, @Type nvarchar(max) = NULL, @FreeWith nvarchar(max) = NULL, @Item_Rate nvarchar(max) = NULL, @Order_Type nvarchar(max) = NULL, @VT nvarchar(max) = NULL, @VT_Value nvarchar(max) = NULL, @ST nvarchar(max) = NULL, @ST_Value nvarchar(max) = NULL, @MRP nvarchar(max) = NULL, @KOTQTY nvarchar(max) = NULL, @CessPer nvarchar(max) = NULL, @CessAmt nvarchar(max) = NULL, @GroupCode nvarchar(max) = NULL, @Combo nvarchar(max) = NULL, @ComboCode nvarchar(max) = NULL, @Category nvarchar(max) = NULL, @OBKitchenCode nvarchar(max) = NULL, @OItemNote nvarchar(max) = NULL, @OWeightType nvarchar(max) = NULL, @Pur_Cost nvarchar(max) = NULL, @Pur_GST nvarchar(max) = NULL, @APur_Cost nvarchar(max) = NULL, @OBSelfDepreciation bit = NULL, @TableNo nvarchar(max) = NULL, @OBType nvarchar(max) = NULL, @Time nvarchar(max) = NULL AS BEGIN SET NOCOUNT ON IF @Action = 'TBLORDERINSERT' INSERT INTO APOS_OrderBooking(S_No, Order_No, Prefix, Item_Code, Item_Description, Quantity, SubTotal, Discount_Percentage, VAT_Percentage, Discount, VAT, Taxable_Amt, NonTax_Amt, Rate, Tax_Code, NetAmount, Date, POS_Code, Order_Status, Type, FreeWith, Item_Rate, Location, Session, Firm, Order_Type, VT, VT_Value, ST, ST_Value, MRP, KOTQTY, CessPer, CessAmt, GroupCode, Combo, ComboCode, Category, OBkitchenCode, OItemNote, OWeightType, Pur_Cost, Pur_GST, APur_Cost, OBSelfDepreciation, TableNo, OBType, Time) VALUES(@S_No, @Order_No, @Prefix, @Item_Code, @Item_Description, @Quantity, @SubTotal, @Discount_Percentage, @VAT_Percentage, @Discount, @VAT, @Taxable_Amt, @NonTax_Amt, @Rate, @Tax_Code, @NetAmount, @Date, @POS_Code, @Order_Status, @Type, @FreeWith, @Item_Rate, @Location, @Session, @Firm, @Order_Type, @VT, @VT_Value, @ST, @ST_Value, @MRP, @KOTQTY, @CessPer, @CessAmt, @GroupCode, @Combo, @ComboCode, @Category, @OBKitchenCode, @OItemNote, @OWeightType, @Pur_Cost, @Pur_GST, @APur_Cost, @OBSelfDepreciation, @TableNo, @OBType, @Time) IF @Action = 'TBLORDERCHECK' SELECT Item_Code FROM APOS_OrderBooking WHERE Order_No = @Order_No AND POS_Code = @POS_Code AND Location = @Location AND Session = @Session AND Firm = @Firm IF @Action = 'TBLORDERDELETE' DELETE FROM APOS_OrderBooking WHERE Order_No = @Order_No AND POS_Code = @POS_Code AND Location = @Location AND Session = @Session AND Firm = @Firm IF @Action = 'TBLORDERDISCARD' UPDATE APOS_OrderBooking SET Order_Status = @Order_Status WHERE Order_No = @Order_No AND POS_Code = @POS_Code AND Location = @Location AND Session = @Session AND Firm = @Firm END", con);
                SqlCommand cmdbinto = new SqlCommand("if COL_LENGTH('APOS_OrderBooking','Category') is null alter table APOS_OrderBooking add Category nvarchar(120)", con);
                SqlCommand cmdsaveitem = new SqlCommand("if COL_LENGTH('AUTO_SAVEITEM','Combo') is null alter table AUTO_SAVEITEM add Combo nvarchar(10),ComboCode nvarchar(15)", con);
                SqlCommand cmdbilcombo = new SqlCommand("if COL_LENGTH('APOS_Billing','Combo') is null alter table APOS_Billing add Combo nvarchar(10),ComboCode nvarchar(15)", con);
                SqlCommand cmdbinrecord = new SqlCommand("if COL_LENGTH('APOS_OrderBooking','Combo') is null alter table APOS_OrderBooking add Combo nvarchar(10),ComboCode nvarchar(15)", con);
                SqlCommand cmdcombos = new SqlCommand("if COL_LENGTH('APOS_PurchaseMaster','Combo_Item') is null alter table APOS_PurchaseMaster add Combo_Item nvarchar(10)", con);
                SqlCommand cmdbank = new SqlCommand("if COL_LENGTH('AUTO_Bank','DEFBANK') is null alter table AUTO_Bank add DEFBANK nvarchar(10)", con);
                SqlCommand cmdmst = new SqlCommand("if COL_LENGTH('APOS_PurchaseMaster','Supplier_Code') is null alter table APOS_PurchaseMaster add Supplier_Code nvarchar(25),Create_Date date,Modify_Date date,OpnRate nvarchar(10),Manufacturer nvarchar(110)", con);
                SqlCommand cmdbktapcalm = new SqlCommand("if COL_LENGTH('APOS_Billing','Sett_Type') is null alter table APOS_Billing add Sett_Type nvarchar(15)", con);
                SqlCommand cmdemp = new SqlCommand("if COL_LENGTH('AUTO_Employee','Address1') is null alter table AUTO_Employee add Address1 nvarchar(40),Address2 nvarchar(40)", con);
                SqlCommand cmdbkpwaiter = new SqlCommand("if COL_LENGTH('APOS_BillPrint','Waiter') is null alter table APOS_BillPrint add Waiter nvarchar(50)", con);
                SqlCommand cmdordprint = new SqlCommand("if COL_LENGTH('APOS_OrderPrint','Waiter') is null alter table APOS_OrderPrint add Waiter nvarchar(50)", con);
                SqlCommand cmdtax = new SqlCommand("if COL_LENGTH('APOS_Tax_Structure','STType') is null alter table APOS_Tax_Structure add [STType] [nvarchar](12) NULL", con);
                SqlCommand cmdpurch = new SqlCommand("if COL_LENGTH('APOS_PurchaseOrder','CessPer') is null alter table APOS_PurchaseOrder add [CessPer] [nvarchar](15) NULL,[CessAmt] [nvarchar](25) NULL,[POSTATUS] [nvarchar](12) NULL,[InvNo] [nvarchar](35) NULL,[PERefNo] [nvarchar](25) NULL,[PEDate] [date] NULL,[InvDate] [date] NULL,[MRP] [nvarchar](20) NULL,[Rate_F] [nvarchar](20) NULL", con);
                SqlCommand cmdpotot = new SqlCommand("if COL_LENGTH('APOS_POTotal','TaxableAmt') is null alter table APOS_POTotal add [TaxableAmt] [nvarchar](25) NULL,[CESS] [nvarchar](25) NULL,[Remark] [nvarchar](125) NULL", con);
                SqlCommand cmdwas2 = new SqlCommand("if COL_LENGTH('APOS_Wastage','CessPer') is null alter table APOS_Wastage add [CessPer] [nvarchar](15) NULL,[CessAmt] [nvarchar](20) NULL", con);
                SqlCommand cmdwetotal = new SqlCommand("if COL_LENGTH('APOS_WETotal','TaxableAmt') is null alter table APOS_WETotal add [TaxableAmt] [nvarchar](20) NULL,[Cess] [nvarchar](20) NULL", con);
                SqlCommand cmdrcheque = new SqlCommand("if COL_LENGTH('APOS_Return','CessPer') is null alter table APOS_Return add [CessPer] [nvarchar](15) NULL,[CessAmt] [nvarchar](20) NULL", con);
                SqlCommand cmdrst = new SqlCommand("if COL_LENGTH('APOS_RTotal','TaxableAmt') is null alter table APOS_RTotal add [TaxableAmt] [nvarchar](20) NULL,[Cess] [nvarchar](20) NULL,[PurInvoice] [nvarchar](33) NULL,[PurInvDate] [date] NULL,[PurInvAmt] [nvarchar](23) NULL,[DNNo] [nvarchar](33) NULL,[Eligible] [nvarchar](10) NULL,[RID] [nvarchar](60) NULL", con);
                SqlCommand cmdpee = new SqlCommand("if COL_LENGTH('APOS_PurchaseEntry','PONO') is null alter table APOS_PurchaseEntry add [PONO] [nvarchar](25) NULL,[PEDATE] [date] NULL,[ODDISCPER] [nvarchar](25) NULL,[ODDISCAMT] [nvarchar](25) NULL", con);
                SqlCommand cmdtemprate = new SqlCommand("if COL_LENGTH('APOS_TempRate','CreateDate') is null alter table APOS_TempRate add [CreateDate] [date] NULL,[ModifyDate] [date] NULL,[MRD] [nvarchar](12) NULL", con);
                SqlCommand cmdpet = new SqlCommand("if COL_LENGTH('APOS_PETotal','Eligible') is null alter table APOS_PETotal add [Eligible] [nvarchar](10) NULL,[CHKOD] [nvarchar](10) NULL", con);
                SqlCommand cmdpoint = new SqlCommand("if COL_LENGTH('APOS_PointCalculation','Maximum_Value') is null alter table APOS_PointCalculation add [Maximum_Value] [nvarchar](20) NULL", con);
                SqlCommand cmdcustlevel = new SqlCommand("if COL_LENGTH('APOS_CustomerLevel','MUPoint') is null alter table APOS_CustomerLevel add [MUPoint] [nvarchar](20) NULL,[MDAmt] [nvarchar](20) NULL,[MAmount] [nvarchar](25) NULL", con);
                SqlCommand cmdcustgst = new SqlCommand("if COL_LENGTH('APOS_Customer','Cust_GRT') is null alter table APOS_Customer add [Cust_GRT] [nvarchar](30) NULL,[Cust_AADHAR] [nvarchar](21) NULL,[Cust_CT] [nvarchar](30) NULL,[Cust_StateType] [nvarchar](15) NULL", con);
                SqlCommand cmdcustdisc = new SqlCommand("if COL_LENGTH('APOS_Customer_Disc','Active') is null alter table APOS_Customer_Disc add [Active] [nvarchar](12) NULL,[TaxActive] [nvarchar](12) NULL,[TaxCode] [nvarchar](20) NULL", con);
                // Each CREATE TABLE runs only when its table does not exist yet.
                SqlCommand cmdaccgroup = new SqlCommand("if OBJECT_ID('AUTO_ACCGROUP') is null CREATE TABLE [dbo].[AUTO_ACCGROUP]([ACCGROUP] [nvarchar](200) NULL)", con);
                SqlCommand cmddmaster = new SqlCommand("if COL_LENGTH('APOS_DayBook_Master','DBType') is null alter table APOS_DayBook_Master add [DBType] [nvarchar](30) NULL", con);
                SqlCommand cmddmanage = new SqlCommand("if COL_LENGTH('APOS_DayBook_Management','CNNo') is null alter table APOS_DayBook_Management add [CNNo] [nvarchar](20) NULL,[CNAmt] [nvarchar](25) NULL,[OInvNo] [nvarchar](20) NULL,[OInvAmt] [nvarchar](25) NULL,[TransferBank] [nvarchar](200) NULL,[CSBANK] [nvarchar](200) NULL,[ChequeNo] [nvarchar](22) NULL,[ChequeBank] [nvarchar](200) NULL,[DPOS] [nvarchar](22) NULL", con);
                // New table for bank receipts and payments. Every column is nullable, and amounts
                // are held as nvarchar like the rest of this schema.
                SqlCommand cmdbankbalance = new SqlCommand("if OBJECT_ID('AUTO_BANKBALANCE') is null CREATE TABLE [dbo].[AUTO_BANKBALANCE]([Bank_Name] [nvarchar](200) NULL,[Receipt] [nvarchar](30) NULL,[Payment] [nvarchar](30) NULL,[SETTMODE] [nvarchar](25) NULL,[ChequeNo] [nvarchar](20) NULL,[ChequeBank] [nvarchar](200) NULL,[TransferBank] [nvarchar](200) NULL,[Status] [nvarchar](25) NULL,[POS_Code] [nvarchar](20) NULL,[DPOS] [nvarchar](20) NULL,[Location] [nvarchar](30) NULL,[Firm] [nvarchar](max) NULL,[RPNO] [nvarchar](30) NULL,[Date] [date] NULL,[Session] [nvarchar](20) NULL,[Narration] [nvarchar](200) NULL,[PartyCode] [nvarchar](20) NULL,[PartyName] [nvarchar](200) NULL,[Type] [nvarchar](12) NULL,[ATYPE] [nvarchar](20) NULL)", con);
                SqlCommand cmdcustsett = new SqlCommand("if COL_LENGTH('APOS_AR_CustSettlement','CSABANK') is null alter table APOS_AR_CustSettlement add [CSABANK] [nvarchar](200) NULL,[DPOS] [nvarchar](15) NULL,[CNNo] [nvarchar](20) NULL,[CNAmt] [nvarchar](25) NULL,[OInvNo] [nvarchar](20) NULL,[OInvAmt] [nvarchar](25) NULL", con);
                SqlCommand cmdchef = new SqlCommand("if OBJECT_ID('AUTO_Chef') is null CREATE TABLE [dbo].[AUTO_Chef]([Chef] [nvarchar](80) NULL)", con);
                SqlCommand cmdwaiter = new SqlCommand("if OBJECT_ID('AUTO_Waiter') is null CREATE TABLE [dbo].[AUTO_Waiter]([Waiter] [nvarchar](80) NULL)", con);
                // APOS_Menu links an item (ItemCode/Item) to its ingredient rows (MItemCode/MItem)
                // with a quantity and unit. It is scoped by POS_Code, Location and Firm.
                SqlCommand cmdmenu = new SqlCommand("if OBJECT_ID('APOS_Menu') is null CREATE TABLE [dbo].[APOS_Menu]([ItemCode] [nvarchar](20) NULL,[Item] [nvarchar](180) NULL,[MItemCode] [nvarchar](20) NULL,[MItem] [nvarchar](180) NULL,[MQty] [nvarchar](20) NULL,[MUOM] [nvarchar](20) NULL,[POS_Code] [nvarchar](20) NULL,[Location] [nvarchar](max) NULL,[Firm] [nvarchar](200) NULL)", con);
                // APOS_MenuDetail records the ingredient lines used per bill, keyed by Bill_No and
                // dated. It uses the same POS_Code, Location and Firm scoping as APOS_Menu.
                SqlCommand cmdmenudet = new SqlCommand("if OBJECT_ID('APOS_MenuDetail') is null CREATE TABLE [dbo].[APOS_MenuDetail]([Bill_No] [nvarchar](25) NULL,[Item_Code] [nvarchar](20) NULL,[Item_Name] [nvarchar](180) NULL,[MItemCode] [nvarchar](20) NULL,[MItem] [nvarchar](180) NULL,[MUom] [nvarchar](20) NULL,[Purchase_Cost] [nvarchar](20) NULL,[Quantity] [nvarchar](25) NULL,[Total_Amt] [nvarchar](30) NULL,[Location] [nvarchar](max) NULL,[Date] [date] NULL,[Firm] [nvarchar](200) NULL,[POS_Code] [nvarchar](20) NULL)", con);
                SqlCommand cmdcustdob = new SqlCommand("if COL_LENGTH('APOS_Customer','Cust_DOBTYPE') is null alter table APOS_Customer add Cust_DOBTYPE nvarchar(12)", con);
                SqlCommand cmdsupp = new SqlCommand("if COL_LENGTH('APOS_Supplier_Master','StateCode') is null alter table APOS_Supplier_Master add StateCode nvarchar(12),StateType nvarchar(14),RegType nvarchar(17),SuppType nvarchar(24)", con);
                SqlCommand cmdautoitemgst = new SqlCommand("if COL_LENGTH('AUTO_SAVEITEM','CessPer') is null alter table AUTO_SAVEITEM add CessPer nvarchar(20),CessAmt nvarchar(20)", con);
                SqlCommand cmdbinoprec = new SqlCommand("if COL_LENGTH('APOS_OrderBooking','CessPer') is null alter table APOS_OrderBooking add CessPer nvarchar(20),CessAmt nvarchar(20)", con);
                SqlCommand cmdbilli = new SqlCommand("if COL_LENGTH('APOS_Billing','CessPer') is null alter table APOS_Billing add CessPer nvarchar(20),CessAmt nvarchar(20),Category nvarchar(120)", con);
                SqlCommand cmdpurmast = new SqlCommand("if COL_LENGTH('APOS_PurchaseMaster','CessPer') is null alter table APOS_PurchaseMaster add CessPer nvarchar(15),Active nvarchar(10)", con);
                SqlCommand cmdbillcss = new SqlCommand("if COL_LENGTH('APOS_BillPrint','Cess') is null alter table APOS_BillPrint add Cess nvarchar(20)", con);
                SqlCommand cmdbilltable = new SqlCommand("if COL_LENGTH('APOS_BillPrint','BTableNo') is null alter table APOS_BillPrint add BTableNo nvarchar(20)", con);
                SqlCommand cmdbillp3 = new SqlCommand("if COL_LENGTH('APOS_BillPrint','PAYTM') is null alter table APOS_BillPrint add PAYTM nvarchar(20)", con);
                SqlCommand cmddayb = new SqlCommand("if COL_LENGTH('APOS_DayBook_Management','PAYTM') is null alter table APOS_DayBook_Management add PAYTM nvarchar(20)", con);
                SqlCommand cmdcustsetp = new SqlCommand("if COL_LENGTH('APOS_AR_CustSettlement','PAYTM') is null alter table APOS_AR_CustSettlement add PAYTM nvarchar(20)", con);
                SqlCommand cmdaucat = new SqlCommand("if COL_LENGTH('AUTO_SAVEITEM','Category') is null alter table AUTO_SAVEITEM add Category nvarchar(120)", con);
                SqlCommand cmdcust1 = new SqlCommand("if COL_LENGTH('APOS_Customer','Cust_StateCode') is null alter table APOS_Customer add Cust_StateCode nvarchar(12) NULL", con);

                // Every command runs in a fixed order on this one open connection, with no
                // transaction around them. The first statement that throws stops the whole run, so
                // the statements after it never execute, while those before it stay applied in the
                // database.
                con.Open();
                // Each ALTER TABLE ... ADD runs only when its first column is missing, so a run
                // again after one that stopped part way passes over the steps already applied.
                cmdlocaldb.ExecuteNonQuery();
                cmdautosubitem.ExecuteNonQuery();
                cmdtempsi.ExecuteNonQuery();
                cmdautosubitemm.ExecuteNonQuery();
                cmdtempsimsg.ExecuteNonQuery();
                // This must run before cmdproauto. The altered UAUTOSTOCK procedure sets NCQty and
                // NCValue, so those columns have to be present on AUTO_STOCK when the procedure is
                // altered.
                cmdautstock.ExecuteNonQuery();
                cmdarsettlement.ExecuteNonQuery();
                cmddaybook.ExecuteNonQuery();
                cmdstockcrqty.ExecuteNonQuery();
                cmdstock.ExecuteNonQuery();
                cmdpeentry.ExecuteNonQuery();
                cmdpetot.ExecuteNonQuery();
                cmdstocktio.ExecuteNonQuery();
                cmdproauto.ExecuteNonQuery();
                cmddflocheader.ExecuteNonQuery();
                cmdtransfer.ExecuteNonQuery();
                cmdtranscheq.ExecuteNonQuery();
                cmdret.ExecuteNonQuery();
                cmdwas.ExecuteNonQuery();
                cmdantot.ExecuteNonQuery();
                cmdrtot.ExecuteNonQuery();
                cmdpebbd.ExecuteNonQuery();
                cmdbillp.ExecuteNonQuery();
                cmdarzomswig.ExecuteNonQuery();
                cmddbzomswig.ExecuteNonQuery();
                cmdcancel.ExecuteNonQuery();
                cmdarsettupi.ExecuteNonQuery();
                cmddasetupi.ExecuteNonQuery();
                cmdbilling.ExecuteNonQuery();
                cmdbillprint.ExecuteNonQuery();
                cmdbilloldpoint.ExecuteNonQuery();
                cmdbktraderpaper.ExecuteNonQuery();
                cmdcustprequantity.ExecuteNonQuery();
                cmdpurmastsoid.ExecuteNonQuery();
                cmdcustcmid.ExecuteNonQuery();
                cmdoffer.ExecuteNonQuery();
                cmdsessionfirmname.ExecuteNonQuery();
                cmdrp.ExecuteNonQuery();
                cmdfinance.ExecuteNonQuery();
                cmdbinto.ExecuteNonQuery();
                cmdsaveitem.ExecuteNonQuery();
                cmdbilcombo.ExecuteNonQuery();
                cmdbinrecord.ExecuteNonQuery();
                cmdcombos.ExecuteNonQuery();
                cmdbank.ExecuteNonQuery();
                cmdmst.ExecuteNonQuery();
                cmdbktapcalm.ExecuteNonQuery();
                cmdemp.ExecuteNonQuery();
                cmdbkpwaiter.ExecuteNonQuery();
                cmdordprint.ExecuteNonQuery();
                cmdtax.ExecuteNonQuery();
                cmdpurch.ExecuteNonQuery();
                cmdpotot.ExecuteNonQuery();
                cmdwas2.ExecuteNonQuery();
                cmdwetotal.ExecuteNonQuery();
                cmdrcheque.ExecuteNonQuery();
                cmdrst.ExecuteNonQuery();
                cmdpee.ExecuteNonQuery();
                cmdtemprate.ExecuteNonQuery();
                cmdpet.ExecuteNonQuery();
                cmdpoint.ExecuteNonQuery();
                cmdcustlevel.ExecuteNonQuery();
                cmdcustgst.ExecuteNonQuery();
                cmdcustdisc.ExecuteNonQuery();
                cmdaccgroup.ExecuteNonQuery();
                cmddmaster.ExecuteNonQuery();
                cmddmanage.ExecuteNonQuery();
                cmdbankbalance.ExecuteNonQuery();
                cmdcustsett.ExecuteNonQuery();
                cmdchef.ExecuteNonQuery();
                cmdwaiter.ExecuteNonQuery();
                cmdmenu.ExecuteNonQuery();
                cmdmenudet.ExecuteNonQuery();
                cmdcustdob.ExecuteNonQuery();
                cmdsupp.ExecuteNonQuery();
                cmdautoitemgst.ExecuteNonQuery();
                cmdbinoprec.ExecuteNonQuery();
                // This must run after cmdbinto, cmdbinrecord and cmdbinoprec, which add the
                // Category, Combo, ComboCode, CessPer and CessAmt columns that the altered insert
                // branch names on APOS_OrderBooking.
                cmdorderrecord.ExecuteNonQuery();
                cmdbilli.ExecuteNonQuery();
                cmdpurmast.ExecuteNonQuery();
                cmdbillcss.ExecuteNonQuery();
                cmdbilltable.ExecuteNonQuery();
                cmdbillp3.ExecuteNonQuery();
                cmddayb.ExecuteNonQuery();
                cmdcustsetp.ExecuteNonQuery();
                cmdaucat.ExecuteNonQuery();
                cmdcust1.ExecuteNonQuery();

                // Reached only when every statement succeeded. The finally block closes the
                // connection again, and calling Close on an already closed SqlConnection does
                // nothing.
                con.Close();
            }
            catch (SqlException ex)
            {
                // Shows the server message with the caption "No Updates Available" whatever the
                // cause, whether the object already exists, the object is missing or permission is
                // denied.
                MessageBox.Show(ex.Message, "No Updates Available");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "No Updates Available");
            }
            finally
            {
                // Runs on success and on every failure path, so the shared connection is never
                // left open after this handler returns.
                con.Close();
            }
        }
        /// <summary>
        /// Hides the login form and shows it again at once, which redraws it and brings it back to
        /// the front.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Show();
        }
        private void companyModificationToolStripMenuItem11_Click(object sender, EventArgs e)
        {
            // A new CompanyModification is constructed on every click, before the check runs,
            // whether or not a copy is already open.
            CompanyModification rc = new CompanyModification();
            // The editor opens only when IsFormAlreadyOpen returns null for this type. It is then
            // owned by the login form, so it stays above it and closes when the login form closes.
            if (IsFormAlreadyOpen(typeof(CompanyModification)) == null)
            {
                // Setting Owner before Show keeps the editor in front of the login form and ties
                // its lifetime to the login form.
                rc.Owner = this;
                rc.Show();
            }
            else
            {
                rc.BringToFront();
                rc.Focus();
            }

        }

    }
}
