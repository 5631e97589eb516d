namespace POS
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mastersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerLoyaltyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.accountsTaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utilitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aDDSTATEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attributesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.billTypeMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeItemCodeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.changeItemTaxStructureToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.companyModificationToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.configureMembershipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createAccountGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCustomerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createItemNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createMenuRecipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createPOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createSeriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createUOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discountMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterUtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operationSetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.orderTypeMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preTransactionTypeMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.referenceNoSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sESSIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.suppOpnBalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arReceiptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billDateChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billModifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billOperationToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.billRefundToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.billSplitToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.dELETEBILLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editBillDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageSaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pendingOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printBarCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reprintBillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reprintOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleDashboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleOfGoodsTouchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleOfNCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodPurchaseDemandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPhysicalStockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPurchaseEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPurchaseOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsReturnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsWastageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.physicalStockToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferInternalToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferIssueToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferReceiptToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.activateDeActivateCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignGiftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cardTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.couponEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.couponRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.employeePlusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.giftMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointAsDiscountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointsCalculationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendSMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSMSEMAILMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateCustomeCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.walletPlusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barcodePrintReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billModifiedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billOperationToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.billWiseLOTMarginReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billWiseMarginReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brandGroupReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.brandSaleReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelledBillReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashCreditSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashierCollectionSummaryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.categorySaleReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryWiseItemSaleWithTaxDiscountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryWiseSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.couponReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerAmountReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerDebtorBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerGroupCategoryReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customerLedgerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customerWiseSaleReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyGroupWiseItemSalesReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.daysStockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.discountRegisterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeSalaryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expiredItemReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBrandCategoryWiseStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupSaleReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.holdModifiedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemBillingHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPurchaseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemQOHBelowReorderLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemQOHBelowReorderLevelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSalesMarginAnalysisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSalesReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSizeStockReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemUtilizationReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemWiseMarginReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemWisePurchaseEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kOTModifiedReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lotsReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.minMaxItemStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderTypeItemSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderTypeSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pURCHASEGRAPHDATEWISEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pURCHASEGRAPHMONTHWISEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReportMonthWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReturnDebitNoteReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseSupplierWiseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.qOHWithDifferentPurchaseCostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quantityOnHandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptIssueSummaryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.returnDebitNoteSupplierWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sALEGRAPHDATEWISEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sALEGRAPHMONTHWISEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salePersonWiseSalesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salePurchaseConsolidatedToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saleRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleReportMonthWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleReturnCreditNoteReportMonthWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesRegisterTimeWiseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReturnCancelReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesReturnReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockItemCheckListToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stockLedgerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stockRegisterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stockStatusOnDateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stockStatusOnSaleRateOnDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockStatusOnSaleRateOnDateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stockStatusWithItemSaleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stockStatusWithPurchaseRateOnDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supplierWiseItemPurchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableBillReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topBottomItemSalesReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionCheckListToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionRegisterToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferIssueReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferReceiptReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dbManagementToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTInwardReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTOutwardReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gSTR3BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.profitLossAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salePurchaseTaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taxCollectionReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.taxComputationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradingAccountOrderTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tradingAccountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backDateUtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billFoundNotFoundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billMismatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billPrinterSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureSmsAPIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureSmsTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createAlterQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseBackupToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseRestoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateChangeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dayEndInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAllReportHeaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editBulkProductMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editBulkProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.externalDeviceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importCustomerCreditLimitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenuItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importParticularOpeningBalanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPurchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPurchaseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importSaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.initializeWhatsAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemImageBulkEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportPrinterSetupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sETLOCALDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sETPOSMACHINEWISEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSaleGoods = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripBillModify = new System.Windows.Forms.ToolStripButton();
            this.toolStripBillOperate = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsPE = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsPO = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsWastage = new System.Windows.Forms.ToolStripButton();
            this.toolStripChooseFirm = new System.Windows.Forms.ToolStripButton();
            this.toolStripDayEnd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsLBSaleCaption = new System.Windows.Forms.ToolStripLabel();
            this.tsLBSale = new System.Windows.Forms.ToolStripLabel();
            this.tsLBSReturnCaption = new System.Windows.Forms.ToolStripLabel();
            this.tsLBSReturn = new System.Windows.Forms.ToolStripLabel();
            this.tsLBPurchaseCaption = new System.Windows.Forms.ToolStripLabel();
            this.tsLBPurchase = new System.Windows.Forms.ToolStripLabel();
            this.tsLBPReturnCaption = new System.Windows.Forms.ToolStripLabel();
            this.tsLBPReturn = new System.Windows.Forms.ToolStripLabel();
            this.tslblTime = new System.Windows.Forms.ToolStripLabel();
            this.tslblClockSeparator = new System.Windows.Forms.ToolStripLabel();
            this.tslblDate = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnlReminder = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblUserId = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblSession = new System.Windows.Forms.Label();
            this.lblCCode = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.lbllicenseexp = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtCMPDETAIL = new System.Windows.Forms.TextBox();
            this.cmbSession = new System.Windows.Forms.ComboBox();
            this.cmbCCode = new System.Windows.Forms.ComboBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnReStructure = new System.Windows.Forms.Button();
            this.btnLICENSEREGISTER = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pbCLOSE = new System.Windows.Forms.PictureBox();
            this.pBar2 = new LoginProgressBar();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.tmrClock = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlReminder.SuspendLayout();
            this.SuspendLayout();
            // menuStrip1
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mastersToolStripMenuItem, this.saleToolStripMenuItem, this.purchaseStockToolStripMenuItem, this.customerLoyaltyToolStripMenuItem, this.reportsToolStripMenuItem, this.accountsTaxToolStripMenuItem, this.utilitiesToolStripMenuItem });
            this.menuStrip1.Name = "menuStrip1";
            this.mastersToolStripMenuItem.Name = "mastersToolStripMenuItem";
            this.mastersToolStripMenuItem.Text = "Masters";
            this.mastersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.aDDSTATEToolStripMenuItem,
                this.attributesToolStripMenuItem1,
                this.billTypeMasterToolStripMenuItem,
                this.changeItemCodeToolStripMenuItem1,
                this.changeItemTaxStructureToolStripMenuItem1,
                this.companyModificationToolStripMenuItem11,
                this.configureMembershipToolStripMenuItem,
                this.createAccountGroupToolStripMenuItem,
                this.createCategoryToolStripMenuItem,
                this.createCustomerToolStripMenuItem1,
                this.createGroupToolStripMenuItem,
                this.createItemNoteToolStripMenuItem,
                this.createItemToolStripMenuItem,
                this.createLocationToolStripMenuItem,
                this.createMenuRecipeToolStripMenuItem,
                this.createPOSToolStripMenuItem,
                this.createSeriesToolStripMenuItem,
                this.createUOMToolStripMenuItem,
                this.createUserToolStripMenuItem,
                this.discountMasterToolStripMenuItem,
                this.masterUtilityToolStripMenuItem,
                this.operationSetToolStripMenuItem1,
                this.orderTypeMasterToolStripMenuItem,
                this.preTransactionTypeMasterToolStripMenuItem,
                this.referenceNoSetupToolStripMenuItem,
                this.sESSIONToolStripMenuItem,
                this.suppOpnBalToolStripMenuItem
            });
            this.saleToolStripMenuItem.Name = "saleToolStripMenuItem";
            this.saleToolStripMenuItem.Text = "Sale";
            this.saleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.arReceiptToolStripMenuItem,
                this.billDateChangeToolStripMenuItem,
                this.billModifyToolStripMenuItem,
                this.billOperationToolStripMenuItem4,
                this.billRefundToolStripMenuItem2,
                this.billSplitToolStripMenuItem3,
                this.dELETEBILLToolStripMenuItem,
                this.editBillDateToolStripMenuItem,
                this.goodsOrderToolStripMenuItem,
                this.manageSaleToolStripMenuItem,
                this.pendingOrderToolStripMenuItem,
                this.printBarCodeToolStripMenuItem,
                this.reprintBillToolStripMenuItem,
                this.reprintOrderToolStripMenuItem,
                this.saleDashboardToolStripMenuItem,
                this.saleOfGoodsTouchToolStripMenuItem,
                this.saleOfNCToolStripMenuItem,
                this.saleReturnToolStripMenuItem,
                this.tableOrderToolStripMenuItem
            });
            this.purchaseStockToolStripMenuItem.Name = "purchaseStockToolStripMenuItem";
            this.purchaseStockToolStripMenuItem.Text = "Purchase && Stock";
            this.purchaseStockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.goodPurchaseDemandToolStripMenuItem,
                this.goodsPhysicalStockToolStripMenuItem1,
                this.goodsPurchaseEntryToolStripMenuItem,
                this.goodsPurchaseOrderToolStripMenuItem,
                this.goodsReturnToolStripMenuItem1,
                this.goodsWastageToolStripMenuItem,
                this.inventoryToolStripMenuItem,
                this.physicalStockToolStripMenuItem2,
                this.transactionToolStripMenuItem1,
                this.transferInternalToolStripMenuItem3,
                this.transferIssueToolStripMenuItem2,
                this.transferReceiptToolStripMenuItem1
            });
            this.customerLoyaltyToolStripMenuItem.Name = "customerLoyaltyToolStripMenuItem";
            this.customerLoyaltyToolStripMenuItem.Text = "Customer";
            this.customerLoyaltyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.activateDeActivateCardToolStripMenuItem,
                this.addValueToolStripMenuItem,
                this.assignGiftToolStripMenuItem,
                this.cardTypeToolStripMenuItem,
                this.couponEntryToolStripMenuItem,
                this.couponRangeToolStripMenuItem,
                this.customerToolStripMenuItem1,
                this.employeePlusToolStripMenuItem,
                this.giftMasterToolStripMenuItem,
                this.pointAsDiscountToolStripMenuItem,
                this.pointsCalculationToolStripMenuItem,
                this.sendEmailToolStripMenuItem,
                this.sendSMSToolStripMenuItem,
                this.setSMSEMAILMessageToolStripMenuItem,
                this.updateCustomeCardToolStripMenuItem,
                this.walletPlusToolStripMenuItem
            });
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Reports";
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.barcodePrintReportToolStripMenuItem,
                this.billModifiedReportToolStripMenuItem,
                this.billOperationToolStripMenuItem5,
                this.billWiseLOTMarginReportToolStripMenuItem,
                this.billWiseMarginReportToolStripMenuItem,
                this.brandGroupReportToolStripMenuItem1,
                this.brandSaleReportToolStripMenuItem1,
                this.cancelledBillReportToolStripMenuItem,
                this.cashCreditSaleReportToolStripMenuItem,
                this.cashierCollectionSummaryToolStripMenuItem1,
                this.categorySaleReportToolStripMenuItem1,
                this.categoryWiseItemSaleWithTaxDiscountToolStripMenuItem,
                this.categoryWiseSaleReportToolStripMenuItem,
                this.couponReportToolStripMenuItem,
                this.customerAmountReportToolStripMenuItem,
                this.customerDebtorBalanceToolStripMenuItem,
                this.customerGroupCategoryReportToolStripMenuItem1,
                this.customerLedgerToolStripMenuItem1,
                this.customerWiseSaleReportToolStripMenuItem1,
                this.dailyGroupWiseItemSalesReportToolStripMenuItem,
                this.daysStockToolStripMenuItem1,
                this.discountRegisterToolStripMenuItem1,
                this.employeeSalaryReportToolStripMenuItem,
                this.expiredItemReportToolStripMenuItem,
                this.groupBrandCategoryWiseStockToolStripMenuItem,
                this.groupReportToolStripMenuItem1,
                this.groupSaleReportToolStripMenuItem1,
                this.holdModifiedReportToolStripMenuItem,
                this.inventoryReportsToolStripMenuItem,
                this.itemBillingHistoryToolStripMenuItem,
                this.itemPurchaseReportToolStripMenuItem,
                this.itemQOHBelowReorderLevelToolStripMenuItem,
                this.itemQOHBelowReorderLevelToolStripMenuItem1,
                this.itemSalesMarginAnalysisToolStripMenuItem1,
                this.itemSalesReportToolStripMenuItem,
                this.itemSizeStockReportToolStripMenuItem,
                this.itemUtilizationReportToolStripMenuItem1,
                this.itemWiseMarginReportToolStripMenuItem,
                this.itemWisePurchaseEntryToolStripMenuItem,
                this.kOTModifiedReportToolStripMenuItem,
                this.lotsReportToolStripMenuItem1,
                this.minMaxItemStockToolStripMenuItem,
                this.orderTypeItemSaleReportToolStripMenuItem,
                this.orderTypeSaleReportToolStripMenuItem,
                this.pURCHASEGRAPHDATEWISEToolStripMenuItem,
                this.pURCHASEGRAPHMONTHWISEToolStripMenuItem,
                this.purchaseRegisterToolStripMenuItem,
                this.purchaseReportMonthWiseToolStripMenuItem,
                this.purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem,
                this.purchaseReturnDebitNoteReportToolStripMenuItem,
                this.purchaseSupplierWiseToolStripMenuItem1,
                this.qOHWithDifferentPurchaseCostToolStripMenuItem,
                this.quantityOnHandToolStripMenuItem1,
                this.receiptIssueSummaryToolStripMenuItem1,
                this.returnDebitNoteSupplierWiseToolStripMenuItem,
                this.sALEGRAPHDATEWISEToolStripMenuItem,
                this.sALEGRAPHMONTHWISEToolStripMenuItem,
                this.saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem,
                this.salePersonWiseSalesToolStripMenuItem1,
                this.salePurchaseConsolidatedToolStripMenuItem1,
                this.saleRegisterToolStripMenuItem,
                this.saleReportMonthWiseToolStripMenuItem,
                this.saleReturnCreditNoteReportMonthWiseToolStripMenuItem,
                this.salesRegisterTimeWiseToolStripMenuItem1,
                this.salesReportToolStripMenuItem1,
                this.salesReturnCancelReportToolStripMenuItem,
                this.salesReturnReportToolStripMenuItem,
                this.stockItemCheckListToolStripMenuItem1,
                this.stockLedgerToolStripMenuItem1,
                this.stockRegisterToolStripMenuItem1,
                this.stockStatusOnDateToolStripMenuItem1,
                this.stockStatusOnSaleRateOnDateToolStripMenuItem,
                this.stockStatusOnSaleRateOnDateToolStripMenuItem1,
                this.stockStatusWithItemSaleToolStripMenuItem1,
                this.stockStatusWithPurchaseRateOnDateToolStripMenuItem,
                this.supplierWiseItemPurchaseToolStripMenuItem,
                this.tableBillReportToolStripMenuItem,
                this.topBottomItemSalesReportToolStripMenuItem,
                this.transactionCheckListToolStripMenuItem1,
                this.transactionRegisterToolStripMenuItem1,
                this.transferIssueReportToolStripMenuItem,
                this.transferReceiptReportToolStripMenuItem
            });
            this.accountsTaxToolStripMenuItem.Name = "accountsTaxToolStripMenuItem";
            this.accountsTaxToolStripMenuItem.Text = "Accounts && Tax";
            this.accountsTaxToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.balanceSheetToolStripMenuItem,
                this.bankEntryToolStripMenuItem,
                this.dbManagementToolStripMenuItem1,
                this.gSTInwardReportToolStripMenuItem,
                this.gSTOutputToolStripMenuItem,
                this.gSTOutwardReportToolStripMenuItem,
                this.gSTR3BToolStripMenuItem,
                this.partLedgerToolStripMenuItem,
                this.profitLossAccountToolStripMenuItem,
                this.salePurchaseTaxToolStripMenuItem,
                this.taxCollectionReportToolStripMenuItem1,
                this.taxComputationToolStripMenuItem,
                this.tradingAccountOrderTypeToolStripMenuItem,
                this.tradingAccountToolStripMenuItem
            });
            this.utilitiesToolStripMenuItem.Name = "utilitiesToolStripMenuItem";
            this.utilitiesToolStripMenuItem.Text = "Utilities";
            this.utilitiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.backDateUtilityToolStripMenuItem,
                this.billFoundNotFoundToolStripMenuItem,
                this.billMismatchToolStripMenuItem,
                this.billPrinterSetupToolStripMenuItem,
                this.configureSmsAPIToolStripMenuItem,
                this.configureSmsTextToolStripMenuItem,
                this.createAlterQueryToolStripMenuItem,
                this.databaseBackupToolStripMenuItem2,
                this.databaseRestoreToolStripMenuItem,
                this.databaseSettingToolStripMenuItem,
                this.dateChangeToolStripMenuItem1,
                this.dayEndInfoToolStripMenuItem,
                this.editAllReportHeaderToolStripMenuItem,
                this.editBulkProductMenuToolStripMenuItem,
                this.editBulkProductToolStripMenuItem,
                this.externalDeviceToolStripMenuItem1,
                this.importCustomerCreditLimitToolStripMenuItem1,
                this.importCustomerToolStripMenuItem,
                this.importMenuItemsToolStripMenuItem,
                this.importParticularOpeningBalanceToolStripMenuItem,
                this.importPurchaseToolStripMenuItem,
                this.importPurchaseToolStripMenuItem1,
                this.importSaleToolStripMenuItem,
                this.initializationToolStripMenuItem,
                this.initializeWhatsAppToolStripMenuItem,
                this.itemImageBulkEditToolStripMenuItem,
                this.reportPrinterSetupToolStripMenuItem1,
                this.sETLOCALDBToolStripMenuItem,
                this.sETPOSMACHINEWISEToolStripMenuItem
            });
            this.aDDSTATEToolStripMenuItem.Name = "aDDSTATEToolStripMenuItem";
            this.aDDSTATEToolStripMenuItem.Text = "ADDSTATE";
            this.aDDSTATEToolStripMenuItem.Click += new System.EventHandler(this.aDDSTATEToolStripMenuItem_Click);
            this.attributesToolStripMenuItem1.Name = "attributesToolStripMenuItem1";
            this.attributesToolStripMenuItem1.Text = "Attributes";
            this.billTypeMasterToolStripMenuItem.Name = "billTypeMasterToolStripMenuItem";
            this.billTypeMasterToolStripMenuItem.Text = "Bill Type Master";
            this.billTypeMasterToolStripMenuItem.Click += new System.EventHandler(this.billTypeMasterToolStripMenuItem_Click);
            this.changeItemCodeToolStripMenuItem1.Name = "changeItemCodeToolStripMenuItem1";
            this.changeItemCodeToolStripMenuItem1.Text = "Change Item Code";
            this.changeItemTaxStructureToolStripMenuItem1.Name = "changeItemTaxStructureToolStripMenuItem1";
            this.changeItemTaxStructureToolStripMenuItem1.Text = "Change Item Tax Structure";
            this.companyModificationToolStripMenuItem11.Name = "companyModificationToolStripMenuItem11";
            this.companyModificationToolStripMenuItem11.Text = "Company Modification";
            this.companyModificationToolStripMenuItem11.Click += new System.EventHandler(this.companyModificationToolStripMenuItem11_Click);
            this.configureMembershipToolStripMenuItem.Name = "configureMembershipToolStripMenuItem";
            this.configureMembershipToolStripMenuItem.Text = "Configure Membership";
            this.createAccountGroupToolStripMenuItem.Name = "createAccountGroupToolStripMenuItem";
            this.createAccountGroupToolStripMenuItem.Text = "Account Group";
            this.createCategoryToolStripMenuItem.Name = "createCategoryToolStripMenuItem";
            this.createCategoryToolStripMenuItem.Text = "Create Category";
            this.createCustomerToolStripMenuItem1.Name = "createCustomerToolStripMenuItem1";
            this.createCustomerToolStripMenuItem1.Text = "Customer Profile";
            this.createCustomerToolStripMenuItem1.Click += new System.EventHandler(this.createCustomerToolStripMenuItem1_Click);
            this.createGroupToolStripMenuItem.Name = "createGroupToolStripMenuItem";
            this.createGroupToolStripMenuItem.Text = "Create Group";
            this.createItemNoteToolStripMenuItem.Name = "createItemNoteToolStripMenuItem";
            this.createItemNoteToolStripMenuItem.Text = "Create Item Note";
            this.createItemNoteToolStripMenuItem.Click += new System.EventHandler(this.createItemNoteToolStripMenuItem_Click);
            this.createItemToolStripMenuItem.Name = "createItemToolStripMenuItem";
            this.createItemToolStripMenuItem.Text = "Create Item";
            this.createItemToolStripMenuItem.Click += new System.EventHandler(this.createItemToolStripMenuItem_Click);
            this.createLocationToolStripMenuItem.Name = "createLocationToolStripMenuItem";
            this.createLocationToolStripMenuItem.Text = "Create Location";
            this.createMenuRecipeToolStripMenuItem.Name = "createMenuRecipeToolStripMenuItem";
            this.createMenuRecipeToolStripMenuItem.Text = "Create Recipe";
            this.createPOSToolStripMenuItem.Name = "createPOSToolStripMenuItem";
            this.createPOSToolStripMenuItem.Text = "Create POS";
            this.createSeriesToolStripMenuItem.Name = "createSeriesToolStripMenuItem";
            this.createSeriesToolStripMenuItem.Text = "Series Master";
            this.createUOMToolStripMenuItem.Name = "createUOMToolStripMenuItem";
            this.createUOMToolStripMenuItem.Text = "Create UOM";
            this.createUserToolStripMenuItem.Name = "createUserToolStripMenuItem";
            this.createUserToolStripMenuItem.Text = "Create User";
            this.discountMasterToolStripMenuItem.Name = "discountMasterToolStripMenuItem";
            this.discountMasterToolStripMenuItem.Text = "Discount Master";
            this.discountMasterToolStripMenuItem.Click += new System.EventHandler(this.discountMasterToolStripMenuItem_Click);
            this.masterUtilityToolStripMenuItem.Name = "masterUtilityToolStripMenuItem";
            this.masterUtilityToolStripMenuItem.Text = "Master Utility";
            this.operationSetToolStripMenuItem1.Name = "operationSetToolStripMenuItem1";
            this.operationSetToolStripMenuItem1.Text = "Operator Set";
            this.orderTypeMasterToolStripMenuItem.Name = "orderTypeMasterToolStripMenuItem";
            this.orderTypeMasterToolStripMenuItem.Text = "OrderType Master";
            this.orderTypeMasterToolStripMenuItem.Click += new System.EventHandler(this.orderTypeMasterToolStripMenuItem_Click);
            this.preTransactionTypeMasterToolStripMenuItem.Name = "preTransactionTypeMasterToolStripMenuItem";
            this.preTransactionTypeMasterToolStripMenuItem.Text = "Pre Transaction Type Master";
            this.preTransactionTypeMasterToolStripMenuItem.Click += new System.EventHandler(this.preTransactionTypeMasterToolStripMenuItem_Click);
            this.referenceNoSetupToolStripMenuItem.Name = "referenceNoSetupToolStripMenuItem";
            this.referenceNoSetupToolStripMenuItem.Text = "Reference No";
            this.sESSIONToolStripMenuItem.Name = "sESSIONToolStripMenuItem";
            this.sESSIONToolStripMenuItem.Text = "Create Session";
            this.suppOpnBalToolStripMenuItem.Name = "suppOpnBalToolStripMenuItem";
            this.suppOpnBalToolStripMenuItem.Text = "Supplier Balance";
            this.arReceiptToolStripMenuItem.Name = "arReceiptToolStripMenuItem";
            this.arReceiptToolStripMenuItem.Text = "AR Receipt";
            this.billDateChangeToolStripMenuItem.Name = "billDateChangeToolStripMenuItem";
            this.billDateChangeToolStripMenuItem.Text = "Change Bill Date";
            this.billModifyToolStripMenuItem.Name = "billModifyToolStripMenuItem";
            this.billModifyToolStripMenuItem.Text = "Bill Modification";
            this.billOperationToolStripMenuItem4.Name = "billOperationToolStripMenuItem4";
            this.billOperationToolStripMenuItem4.Text = "Bill Operation";
            this.billOperationToolStripMenuItem4.Click += new System.EventHandler(this.billOperationToolStripMenuItem4_Click);
            this.billRefundToolStripMenuItem2.Name = "billRefundToolStripMenuItem2";
            this.billRefundToolStripMenuItem2.Text = "Bill Refund";
            this.billRefundToolStripMenuItem2.Click += new System.EventHandler(this.billRefundToolStripMenuItem2_Click);
            this.billSplitToolStripMenuItem3.Name = "billSplitToolStripMenuItem3";
            this.billSplitToolStripMenuItem3.Text = "Bill Split";
            this.dELETEBILLToolStripMenuItem.Name = "dELETEBILLToolStripMenuItem";
            this.dELETEBILLToolStripMenuItem.Text = "DELETE BILL";
            this.dELETEBILLToolStripMenuItem.Click += new System.EventHandler(this.dELETEBILLToolStripMenuItem_Click);
            this.editBillDateToolStripMenuItem.Name = "editBillDateToolStripMenuItem";
            this.editBillDateToolStripMenuItem.Text = "Edit Bill Date";
            this.editBillDateToolStripMenuItem.Click += new System.EventHandler(this.editBillDateToolStripMenuItem_Click);
            this.goodsOrderToolStripMenuItem.Name = "goodsOrderToolStripMenuItem";
            this.goodsOrderToolStripMenuItem.Text = "Goods Order";
            this.goodsOrderToolStripMenuItem.Click += new System.EventHandler(this.goodsOrderToolStripMenuItem_Click);
            this.manageSaleToolStripMenuItem.Name = "manageSaleToolStripMenuItem";
            this.manageSaleToolStripMenuItem.Text = "Manage Sale";
            this.pendingOrderToolStripMenuItem.Name = "pendingOrderToolStripMenuItem";
            this.pendingOrderToolStripMenuItem.Text = "Pending Order";
            this.pendingOrderToolStripMenuItem.Click += new System.EventHandler(this.pendingOrderToolStripMenuItem_Click);
            this.printBarCodeToolStripMenuItem.Name = "printBarCodeToolStripMenuItem";
            this.printBarCodeToolStripMenuItem.Text = "BarCode Printing";
            this.printBarCodeToolStripMenuItem.Click += new System.EventHandler(this.printBarCodeToolStripMenuItem_Click);
            this.reprintBillToolStripMenuItem.Name = "reprintBillToolStripMenuItem";
            this.reprintBillToolStripMenuItem.Text = "Reprint Bill";
            this.reprintBillToolStripMenuItem.Click += new System.EventHandler(this.reprintBillToolStripMenuItem_Click);
            this.reprintOrderToolStripMenuItem.Name = "reprintOrderToolStripMenuItem";
            this.reprintOrderToolStripMenuItem.Text = "Reprint Order";
            this.reprintOrderToolStripMenuItem.Click += new System.EventHandler(this.reprintOrderToolStripMenuItem_Click);
            this.saleDashboardToolStripMenuItem.Name = "saleDashboardToolStripMenuItem";
            this.saleDashboardToolStripMenuItem.Text = "POS BILLING";
            this.saleDashboardToolStripMenuItem.Click += new System.EventHandler(this.saleDashboardToolStripMenuItem_Click);
            this.saleOfGoodsTouchToolStripMenuItem.Name = "saleOfGoodsTouchToolStripMenuItem";
            this.saleOfGoodsTouchToolStripMenuItem.Text = "Sale Of Goods Touch";
            this.saleOfGoodsTouchToolStripMenuItem.Click += new System.EventHandler(this.saleOfGoodsTouchToolStripMenuItem_Click);
            this.saleOfNCToolStripMenuItem.Name = "saleOfNCToolStripMenuItem";
            this.saleOfNCToolStripMenuItem.Text = "Sale NC";
            this.saleOfNCToolStripMenuItem.Click += new System.EventHandler(this.saleOfNCToolStripMenuItem_Click);
            this.saleReturnToolStripMenuItem.Name = "saleReturnToolStripMenuItem";
            this.saleReturnToolStripMenuItem.Text = "Sale Return";
            this.tableOrderToolStripMenuItem.Name = "tableOrderToolStripMenuItem";
            this.tableOrderToolStripMenuItem.Text = "Table Order";
            this.tableOrderToolStripMenuItem.Click += new System.EventHandler(this.tableOrderToolStripMenuItem_Click);
            this.goodPurchaseDemandToolStripMenuItem.Name = "goodPurchaseDemandToolStripMenuItem";
            this.goodPurchaseDemandToolStripMenuItem.Text = "Purchase Demand";
            this.goodPurchaseDemandToolStripMenuItem.Click += new System.EventHandler(this.goodPurchaseDemandToolStripMenuItem_Click);
            this.goodsPhysicalStockToolStripMenuItem1.Name = "goodsPhysicalStockToolStripMenuItem1";
            this.goodsPhysicalStockToolStripMenuItem1.Text = "Goods Physical Stock";
            this.goodsPurchaseEntryToolStripMenuItem.Name = "goodsPurchaseEntryToolStripMenuItem";
            this.goodsPurchaseEntryToolStripMenuItem.Text = "Goods Purchase Entry";
            this.goodsPurchaseOrderToolStripMenuItem.Name = "goodsPurchaseOrderToolStripMenuItem";
            this.goodsPurchaseOrderToolStripMenuItem.Text = "Purchase Order";
            this.goodsReturnToolStripMenuItem1.Name = "goodsReturnToolStripMenuItem1";
            this.goodsReturnToolStripMenuItem1.Text = "Return";
            this.goodsWastageToolStripMenuItem.Name = "goodsWastageToolStripMenuItem";
            this.goodsWastageToolStripMenuItem.Text = "Wastage";
            this.inventoryToolStripMenuItem.Name = "inventoryToolStripMenuItem";
            this.inventoryToolStripMenuItem.Text = "Inventory";
            this.physicalStockToolStripMenuItem2.Name = "physicalStockToolStripMenuItem2";
            this.physicalStockToolStripMenuItem2.Text = "Physical Stock";
            this.transactionToolStripMenuItem1.Name = "transactionToolStripMenuItem1";
            this.transactionToolStripMenuItem1.Text = "Transaction";
            this.transferInternalToolStripMenuItem3.Name = "transferInternalToolStripMenuItem3";
            this.transferInternalToolStripMenuItem3.Text = "Transfer Internal";
            this.transferIssueToolStripMenuItem2.Name = "transferIssueToolStripMenuItem2";
            this.transferIssueToolStripMenuItem2.Text = "Transfer Issue";
            this.transferIssueToolStripMenuItem2.Click += new System.EventHandler(this.transferIssueToolStripMenuItem2_Click);
            this.transferReceiptToolStripMenuItem1.Name = "transferReceiptToolStripMenuItem1";
            this.transferReceiptToolStripMenuItem1.Text = "Transfer Receipt";
            this.transferReceiptToolStripMenuItem1.Click += new System.EventHandler(this.transferReceiptToolStripMenuItem1_Click);
            this.activateDeActivateCardToolStripMenuItem.Name = "activateDeActivateCardToolStripMenuItem";
            this.activateDeActivateCardToolStripMenuItem.Text = "Wallet AD Card";
            this.addValueToolStripMenuItem.Name = "addValueToolStripMenuItem";
            this.addValueToolStripMenuItem.Text = "Wallet Add Value";
            this.addValueToolStripMenuItem.Click += new System.EventHandler(this.addValueToolStripMenuItem_Click);
            this.assignGiftToolStripMenuItem.Name = "assignGiftToolStripMenuItem";
            this.assignGiftToolStripMenuItem.Text = "Wallet Assign Gift";
            this.assignGiftToolStripMenuItem.Click += new System.EventHandler(this.assignGiftToolStripMenuItem_Click);
            this.cardTypeToolStripMenuItem.Name = "cardTypeToolStripMenuItem";
            this.cardTypeToolStripMenuItem.Text = "Wallet Card Type";
            this.cardTypeToolStripMenuItem.Click += new System.EventHandler(this.cardTypeToolStripMenuItem_Click);
            this.couponEntryToolStripMenuItem.Name = "couponEntryToolStripMenuItem";
            this.couponEntryToolStripMenuItem.Text = "Coupon Entry";
            this.couponEntryToolStripMenuItem.Click += new System.EventHandler(this.couponEntryToolStripMenuItem_Click);
            this.couponRangeToolStripMenuItem.Name = "couponRangeToolStripMenuItem";
            this.couponRangeToolStripMenuItem.Text = "Coupon Range";
            this.couponRangeToolStripMenuItem.Click += new System.EventHandler(this.couponRangeToolStripMenuItem_Click);
            this.customerToolStripMenuItem1.Name = "customerToolStripMenuItem1";
            this.customerToolStripMenuItem1.Text = "Customer";
            this.employeePlusToolStripMenuItem.Name = "employeePlusToolStripMenuItem";
            this.employeePlusToolStripMenuItem.Text = "Employee";
            this.giftMasterToolStripMenuItem.Name = "giftMasterToolStripMenuItem";
            this.giftMasterToolStripMenuItem.Text = "Wallet Gift Master";
            this.pointAsDiscountToolStripMenuItem.Name = "pointAsDiscountToolStripMenuItem";
            this.pointAsDiscountToolStripMenuItem.Text = "Wallet Point as Discount";
            this.pointAsDiscountToolStripMenuItem.Click += new System.EventHandler(this.pointAsDiscountToolStripMenuItem_Click);
            this.pointsCalculationToolStripMenuItem.Name = "pointsCalculationToolStripMenuItem";
            this.pointsCalculationToolStripMenuItem.Text = "Wallet Points Calculation";
            this.pointsCalculationToolStripMenuItem.Click += new System.EventHandler(this.pointsCalculationToolStripMenuItem_Click);
            this.sendEmailToolStripMenuItem.Name = "sendEmailToolStripMenuItem";
            this.sendEmailToolStripMenuItem.Text = "Wallet Send Email";
            this.sendEmailToolStripMenuItem.Click += new System.EventHandler(this.sendEmailToolStripMenuItem_Click);
            this.sendSMSToolStripMenuItem.Name = "sendSMSToolStripMenuItem";
            this.sendSMSToolStripMenuItem.Text = "Wallet Send SMS";
            this.sendSMSToolStripMenuItem.Click += new System.EventHandler(this.sendSMSToolStripMenuItem_Click);
            this.setSMSEMAILMessageToolStripMenuItem.Name = "setSMSEMAILMessageToolStripMenuItem";
            this.setSMSEMAILMessageToolStripMenuItem.Text = "Wallet Set SMS/Email";
            this.setSMSEMAILMessageToolStripMenuItem.Click += new System.EventHandler(this.setSMSEMAILMessageToolStripMenuItem_Click);
            this.updateCustomeCardToolStripMenuItem.Name = "updateCustomeCardToolStripMenuItem";
            this.updateCustomeCardToolStripMenuItem.Text = "Wallet Update Card";
            this.updateCustomeCardToolStripMenuItem.Click += new System.EventHandler(this.updateCustomeCardToolStripMenuItem_Click);
            this.walletPlusToolStripMenuItem.Name = "walletPlusToolStripMenuItem";
            this.walletPlusToolStripMenuItem.Text = "Wallet";
            this.barcodePrintReportToolStripMenuItem.Name = "barcodePrintReportToolStripMenuItem";
            this.barcodePrintReportToolStripMenuItem.Text = "Barcode Print Report";
            this.barcodePrintReportToolStripMenuItem.Click += new System.EventHandler(this.barcodePrintReportToolStripMenuItem_Click);
            this.billModifiedReportToolStripMenuItem.Name = "billModifiedReportToolStripMenuItem";
            this.billModifiedReportToolStripMenuItem.Text = "Bill Modified Report";
            this.billModifiedReportToolStripMenuItem.Click += new System.EventHandler(this.billModifiedReportToolStripMenuItem_Click);
            this.billOperationToolStripMenuItem5.Name = "billOperationToolStripMenuItem5";
            this.billOperationToolStripMenuItem5.Text = "Bill Operation";
            this.billOperationToolStripMenuItem5.Click += new System.EventHandler(this.billOperationToolStripMenuItem5_Click);
            this.billWiseLOTMarginReportToolStripMenuItem.Name = "billWiseLOTMarginReportToolStripMenuItem";
            this.billWiseLOTMarginReportToolStripMenuItem.Text = "Bill Wise Lot Margin Report";
            this.billWiseMarginReportToolStripMenuItem.Name = "billWiseMarginReportToolStripMenuItem";
            this.billWiseMarginReportToolStripMenuItem.Text = "Bill Wise Margin Report";
            this.brandGroupReportToolStripMenuItem1.Name = "brandGroupReportToolStripMenuItem1";
            this.brandGroupReportToolStripMenuItem1.Text = "Brand/Group Report";
            this.brandSaleReportToolStripMenuItem1.Name = "brandSaleReportToolStripMenuItem1";
            this.brandSaleReportToolStripMenuItem1.Text = "Brand/Sale Report";
            this.cancelledBillReportToolStripMenuItem.Name = "cancelledBillReportToolStripMenuItem";
            this.cancelledBillReportToolStripMenuItem.Text = "Cancelled Bill Report";
            this.cancelledBillReportToolStripMenuItem.Click += new System.EventHandler(this.cancelledBillReportToolStripMenuItem_Click);
            this.cashCreditSaleReportToolStripMenuItem.Name = "cashCreditSaleReportToolStripMenuItem";
            this.cashCreditSaleReportToolStripMenuItem.Text = "Cash/Credit Sale Report";
            this.cashCreditSaleReportToolStripMenuItem.Click += new System.EventHandler(this.cashCreditSaleReportToolStripMenuItem_Click);
            this.cashierCollectionSummaryToolStripMenuItem1.Name = "cashierCollectionSummaryToolStripMenuItem1";
            this.cashierCollectionSummaryToolStripMenuItem1.Text = "Cashier Collection Summary";
            this.cashierCollectionSummaryToolStripMenuItem1.Click += new System.EventHandler(this.cashierCollectionSummaryToolStripMenuItem1_Click);
            this.categorySaleReportToolStripMenuItem1.Name = "categorySaleReportToolStripMenuItem1";
            this.categorySaleReportToolStripMenuItem1.Text = "Category/Sale Report";
            this.categorySaleReportToolStripMenuItem1.Click += new System.EventHandler(this.categorySaleReportToolStripMenuItem1_Click);
            this.categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.Name = "categoryWiseItemSaleWithTaxDiscountToolStripMenuItem";
            this.categoryWiseItemSaleWithTaxDiscountToolStripMenuItem.Text = "Category Wise Item Sale with Tax & Discount";
            this.categoryWiseSaleReportToolStripMenuItem.Name = "categoryWiseSaleReportToolStripMenuItem";
            this.categoryWiseSaleReportToolStripMenuItem.Text = "Category Wise Sale Report";
            this.categoryWiseSaleReportToolStripMenuItem.Click += new System.EventHandler(this.categoryWiseSaleReportToolStripMenuItem_Click);
            this.couponReportToolStripMenuItem.Name = "couponReportToolStripMenuItem";
            this.couponReportToolStripMenuItem.Text = "Coupon Report";
            this.couponReportToolStripMenuItem.Click += new System.EventHandler(this.couponReportToolStripMenuItem_Click);
            this.customerAmountReportToolStripMenuItem.Name = "customerAmountReportToolStripMenuItem";
            this.customerAmountReportToolStripMenuItem.Text = "Customer Amount Report";
            this.customerDebtorBalanceToolStripMenuItem.Name = "customerDebtorBalanceToolStripMenuItem";
            this.customerDebtorBalanceToolStripMenuItem.Text = "Customer Balance";
            this.customerGroupCategoryReportToolStripMenuItem1.Name = "customerGroupCategoryReportToolStripMenuItem1";
            this.customerGroupCategoryReportToolStripMenuItem1.Text = "Customer Group/Category Report";
            this.customerGroupCategoryReportToolStripMenuItem1.Click += new System.EventHandler(this.customerGroupCategoryReportToolStripMenuItem1_Click);
            this.customerLedgerToolStripMenuItem1.Name = "customerLedgerToolStripMenuItem1";
            this.customerLedgerToolStripMenuItem1.Text = "Customer Ledger";
            this.customerLedgerToolStripMenuItem1.Click += new System.EventHandler(this.customerLedgerToolStripMenuItem1_Click);
            this.customerWiseSaleReportToolStripMenuItem1.Name = "customerWiseSaleReportToolStripMenuItem1";
            this.customerWiseSaleReportToolStripMenuItem1.Text = "Customer Wise Sale Report";
            this.customerWiseSaleReportToolStripMenuItem1.Click += new System.EventHandler(this.customerWiseSaleReportToolStripMenuItem1_Click);
            this.dailyGroupWiseItemSalesReportToolStripMenuItem.Name = "dailyGroupWiseItemSalesReportToolStripMenuItem";
            this.dailyGroupWiseItemSalesReportToolStripMenuItem.Text = "Daily Group Wise Item Sale Report";
            this.dailyGroupWiseItemSalesReportToolStripMenuItem.Click += new System.EventHandler(this.dailyGroupWiseItemSalesReportToolStripMenuItem_Click);
            this.daysStockToolStripMenuItem1.Name = "daysStockToolStripMenuItem1";
            this.daysStockToolStripMenuItem1.Text = "Days Stock";
            this.discountRegisterToolStripMenuItem1.Name = "discountRegisterToolStripMenuItem1";
            this.discountRegisterToolStripMenuItem1.Text = "Discount Register";
            this.discountRegisterToolStripMenuItem1.Click += new System.EventHandler(this.discountRegisterToolStripMenuItem1_Click);
            this.employeeSalaryReportToolStripMenuItem.Name = "employeeSalaryReportToolStripMenuItem";
            this.employeeSalaryReportToolStripMenuItem.Text = "Employee Salary Report";
            this.employeeSalaryReportToolStripMenuItem.Click += new System.EventHandler(this.employeeSalaryReportToolStripMenuItem_Click);
            this.expiredItemReportToolStripMenuItem.Name = "expiredItemReportToolStripMenuItem";
            this.expiredItemReportToolStripMenuItem.Text = "Expired Item Report";
            this.expiredItemReportToolStripMenuItem.Click += new System.EventHandler(this.expiredItemReportToolStripMenuItem_Click);
            this.groupBrandCategoryWiseStockToolStripMenuItem.Name = "groupBrandCategoryWiseStockToolStripMenuItem";
            this.groupBrandCategoryWiseStockToolStripMenuItem.Text = "Group Brand Category Wise Stock";
            this.groupBrandCategoryWiseStockToolStripMenuItem.Click += new System.EventHandler(this.groupBrandCategoryWiseStockToolStripMenuItem_Click);
            this.groupReportToolStripMenuItem1.Name = "groupReportToolStripMenuItem1";
            this.groupReportToolStripMenuItem1.Text = "Group Report";
            this.groupSaleReportToolStripMenuItem1.Name = "groupSaleReportToolStripMenuItem1";
            this.groupSaleReportToolStripMenuItem1.Text = "Group/Sale Report";
            this.groupSaleReportToolStripMenuItem1.Click += new System.EventHandler(this.groupSaleReportToolStripMenuItem1_Click);
            this.holdModifiedReportToolStripMenuItem.Name = "holdModifiedReportToolStripMenuItem";
            this.holdModifiedReportToolStripMenuItem.Text = "Hold Modified Report";
            this.holdModifiedReportToolStripMenuItem.Click += new System.EventHandler(this.holdModifiedReportToolStripMenuItem_Click);
            this.inventoryReportsToolStripMenuItem.Name = "inventoryReportsToolStripMenuItem";
            this.inventoryReportsToolStripMenuItem.Text = "Inventory Reports";
            this.itemBillingHistoryToolStripMenuItem.Name = "itemBillingHistoryToolStripMenuItem";
            this.itemBillingHistoryToolStripMenuItem.Text = "Item Billing History";
            this.itemBillingHistoryToolStripMenuItem.Click += new System.EventHandler(this.itemBillingHistoryToolStripMenuItem_Click);
            this.itemPurchaseReportToolStripMenuItem.Name = "itemPurchaseReportToolStripMenuItem";
            this.itemPurchaseReportToolStripMenuItem.Text = "Item Purchase Report";
            this.itemPurchaseReportToolStripMenuItem.Click += new System.EventHandler(this.itemPurchaseReportToolStripMenuItem_Click);
            this.itemQOHBelowReorderLevelToolStripMenuItem.Name = "itemQOHBelowReorderLevelToolStripMenuItem";
            this.itemQOHBelowReorderLevelToolStripMenuItem.Text = "Item QOH Below ReOrder Level";
            this.itemQOHBelowReorderLevelToolStripMenuItem1.Name = "itemQOHBelowReorderLevelToolStripMenuItem1";
            this.itemQOHBelowReorderLevelToolStripMenuItem1.Text = "Item QOHBelow Reorder Level";
            this.itemQOHBelowReorderLevelToolStripMenuItem1.Click += new System.EventHandler(this.itemQOHBelowReorderLevelToolStripMenuItem1_Click);
            this.itemSalesMarginAnalysisToolStripMenuItem1.Name = "itemSalesMarginAnalysisToolStripMenuItem1";
            this.itemSalesMarginAnalysisToolStripMenuItem1.Text = "Item Sales Margin Analysis";
            this.itemSalesMarginAnalysisToolStripMenuItem1.Click += new System.EventHandler(this.itemSalesMarginAnalysisToolStripMenuItem1_Click);
            this.itemSalesReportToolStripMenuItem.Name = "itemSalesReportToolStripMenuItem";
            this.itemSalesReportToolStripMenuItem.Text = "Item Sales Report";
            this.itemSalesReportToolStripMenuItem.Click += new System.EventHandler(this.itemSalesReportToolStripMenuItem_Click);
            this.itemSizeStockReportToolStripMenuItem.Name = "itemSizeStockReportToolStripMenuItem";
            this.itemSizeStockReportToolStripMenuItem.Text = "Item/Size Stock Report";
            this.itemSizeStockReportToolStripMenuItem.Click += new System.EventHandler(this.itemSizeStockReportToolStripMenuItem_Click);
            this.itemUtilizationReportToolStripMenuItem1.Name = "itemUtilizationReportToolStripMenuItem1";
            this.itemUtilizationReportToolStripMenuItem1.Text = "Item Utilization Report";
            this.itemWiseMarginReportToolStripMenuItem.Name = "itemWiseMarginReportToolStripMenuItem";
            this.itemWiseMarginReportToolStripMenuItem.Text = "Item Wise Margin Report";
            this.itemWiseMarginReportToolStripMenuItem.Click += new System.EventHandler(this.itemWiseMarginReportToolStripMenuItem_Click);
            this.itemWisePurchaseEntryToolStripMenuItem.Name = "itemWisePurchaseEntryToolStripMenuItem";
            this.itemWisePurchaseEntryToolStripMenuItem.Text = "Item Wise Purchase Entry";
            this.itemWisePurchaseEntryToolStripMenuItem.Click += new System.EventHandler(this.itemWisePurchaseEntryToolStripMenuItem_Click);
            this.kOTModifiedReportToolStripMenuItem.Name = "kOTModifiedReportToolStripMenuItem";
            this.kOTModifiedReportToolStripMenuItem.Text = "KOT Modified Report";
            this.kOTModifiedReportToolStripMenuItem.Click += new System.EventHandler(this.kOTModifiedReportToolStripMenuItem_Click);
            this.lotsReportToolStripMenuItem1.Name = "lotsReportToolStripMenuItem1";
            this.lotsReportToolStripMenuItem1.Text = "Lots Reports";
            this.minMaxItemStockToolStripMenuItem.Name = "minMaxItemStockToolStripMenuItem";
            this.minMaxItemStockToolStripMenuItem.Text = "Min Max Item Stock";
            this.minMaxItemStockToolStripMenuItem.Click += new System.EventHandler(this.minMaxItemStockToolStripMenuItem_Click);
            this.orderTypeItemSaleReportToolStripMenuItem.Name = "orderTypeItemSaleReportToolStripMenuItem";
            this.orderTypeItemSaleReportToolStripMenuItem.Text = "Order Type Item Sale Report";
            this.orderTypeItemSaleReportToolStripMenuItem.Click += new System.EventHandler(this.orderTypeItemSaleReportToolStripMenuItem_Click);
            this.orderTypeSaleReportToolStripMenuItem.Name = "orderTypeSaleReportToolStripMenuItem";
            this.orderTypeSaleReportToolStripMenuItem.Text = "OrderType Sale";
            this.orderTypeSaleReportToolStripMenuItem.Click += new System.EventHandler(this.orderTypeSaleReportToolStripMenuItem_Click);
            this.pURCHASEGRAPHDATEWISEToolStripMenuItem.Name = "pURCHASEGRAPHDATEWISEToolStripMenuItem";
            this.pURCHASEGRAPHDATEWISEToolStripMenuItem.Text = "Purchase Graph";
            this.pURCHASEGRAPHDATEWISEToolStripMenuItem.Click += new System.EventHandler(this.pURCHASEGRAPHDATEWISEToolStripMenuItem_Click);
            this.pURCHASEGRAPHMONTHWISEToolStripMenuItem.Name = "pURCHASEGRAPHMONTHWISEToolStripMenuItem";
            this.pURCHASEGRAPHMONTHWISEToolStripMenuItem.Text = "Purchase Graph";
            this.pURCHASEGRAPHMONTHWISEToolStripMenuItem.Click += new System.EventHandler(this.pURCHASEGRAPHMONTHWISEToolStripMenuItem_Click);
            this.purchaseRegisterToolStripMenuItem.Name = "purchaseRegisterToolStripMenuItem";
            this.purchaseRegisterToolStripMenuItem.Text = "Purchase Register";
            this.purchaseRegisterToolStripMenuItem.Click += new System.EventHandler(this.purchaseRegisterToolStripMenuItem_Click);
            this.purchaseReportMonthWiseToolStripMenuItem.Name = "purchaseReportMonthWiseToolStripMenuItem";
            this.purchaseReportMonthWiseToolStripMenuItem.Text = "Purchase Report(Monthly)";
            this.purchaseReportMonthWiseToolStripMenuItem.Click += new System.EventHandler(this.purchaseReportMonthWiseToolStripMenuItem_Click);
            this.purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem.Name = "purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem";
            this.purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem.Text = "Debit Note Report(Monthly)";
            this.purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem.Click += new System.EventHandler(this.purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem_Click);
            this.purchaseReturnDebitNoteReportToolStripMenuItem.Name = "purchaseReturnDebitNoteReportToolStripMenuItem";
            this.purchaseReturnDebitNoteReportToolStripMenuItem.Text = "Purchase Return Debit Note Report";
            this.purchaseReturnDebitNoteReportToolStripMenuItem.Click += new System.EventHandler(this.purchaseReturnDebitNoteReportToolStripMenuItem_Click);
            this.purchaseSupplierWiseToolStripMenuItem1.Name = "purchaseSupplierWiseToolStripMenuItem1";
            this.purchaseSupplierWiseToolStripMenuItem1.Text = "Purchase Supplier Wise";
            this.purchaseSupplierWiseToolStripMenuItem1.Click += new System.EventHandler(this.purchaseSupplierWiseToolStripMenuItem1_Click);
            this.qOHWithDifferentPurchaseCostToolStripMenuItem.Name = "qOHWithDifferentPurchaseCostToolStripMenuItem";
            this.qOHWithDifferentPurchaseCostToolStripMenuItem.Text = "QOH with Different Purchase Cost";
            this.quantityOnHandToolStripMenuItem1.Name = "quantityOnHandToolStripMenuItem1";
            this.quantityOnHandToolStripMenuItem1.Text = "Quantity On Hand";
            this.quantityOnHandToolStripMenuItem1.Click += new System.EventHandler(this.quantityOnHandToolStripMenuItem1_Click);
            this.receiptIssueSummaryToolStripMenuItem1.Name = "receiptIssueSummaryToolStripMenuItem1";
            this.receiptIssueSummaryToolStripMenuItem1.Text = "Receipt Issue Summary";
            this.receiptIssueSummaryToolStripMenuItem1.Click += new System.EventHandler(this.receiptIssueSummaryToolStripMenuItem1_Click);
            this.returnDebitNoteSupplierWiseToolStripMenuItem.Name = "returnDebitNoteSupplierWiseToolStripMenuItem";
            this.returnDebitNoteSupplierWiseToolStripMenuItem.Text = "Return/Debit Note Supplier Wise";
            this.returnDebitNoteSupplierWiseToolStripMenuItem.Click += new System.EventHandler(this.returnDebitNoteSupplierWiseToolStripMenuItem_Click);
            this.sALEGRAPHDATEWISEToolStripMenuItem.Name = "sALEGRAPHDATEWISEToolStripMenuItem";
            this.sALEGRAPHDATEWISEToolStripMenuItem.Text = "Sale Graph";
            this.sALEGRAPHDATEWISEToolStripMenuItem.Click += new System.EventHandler(this.sALEGRAPHDATEWISEToolStripMenuItem_Click);
            this.sALEGRAPHMONTHWISEToolStripMenuItem.Name = "sALEGRAPHMONTHWISEToolStripMenuItem";
            this.sALEGRAPHMONTHWISEToolStripMenuItem.Text = "Sale Graph";
            this.sALEGRAPHMONTHWISEToolStripMenuItem.Click += new System.EventHandler(this.sALEGRAPHMONTHWISEToolStripMenuItem_Click);
            this.saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem.Name = "saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem";
            this.saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem.Text = "SCPD Report(Monthly)";
            this.saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem.Click += new System.EventHandler(this.saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem_Click);
            this.salePersonWiseSalesToolStripMenuItem1.Name = "salePersonWiseSalesToolStripMenuItem1";
            this.salePersonWiseSalesToolStripMenuItem1.Text = "Sale Person Wise Sales";
            this.salePersonWiseSalesToolStripMenuItem1.Click += new System.EventHandler(this.salePersonWiseSalesToolStripMenuItem1_Click);
            this.salePurchaseConsolidatedToolStripMenuItem1.Name = "salePurchaseConsolidatedToolStripMenuItem1";
            this.salePurchaseConsolidatedToolStripMenuItem1.Text = "Sale Purchase Consolidated";
            this.salePurchaseConsolidatedToolStripMenuItem1.Click += new System.EventHandler(this.salePurchaseConsolidatedToolStripMenuItem1_Click);
            this.saleRegisterToolStripMenuItem.Name = "saleRegisterToolStripMenuItem";
            this.saleRegisterToolStripMenuItem.Text = "Sale Register";
            this.saleRegisterToolStripMenuItem.Click += new System.EventHandler(this.saleRegisterToolStripMenuItem_Click);
            this.saleReportMonthWiseToolStripMenuItem.Name = "saleReportMonthWiseToolStripMenuItem";
            this.saleReportMonthWiseToolStripMenuItem.Text = "Sale Report(Monthly)";
            this.saleReportMonthWiseToolStripMenuItem.Click += new System.EventHandler(this.saleReportMonthWiseToolStripMenuItem_Click);
            this.saleReturnCreditNoteReportMonthWiseToolStripMenuItem.Name = "saleReturnCreditNoteReportMonthWiseToolStripMenuItem";
            this.saleReturnCreditNoteReportMonthWiseToolStripMenuItem.Text = "Credit Note Report(Monthly)";
            this.saleReturnCreditNoteReportMonthWiseToolStripMenuItem.Click += new System.EventHandler(this.saleReturnCreditNoteReportMonthWiseToolStripMenuItem_Click);
            this.salesRegisterTimeWiseToolStripMenuItem1.Name = "salesRegisterTimeWiseToolStripMenuItem1";
            this.salesRegisterTimeWiseToolStripMenuItem1.Text = "Sale Register(Time Wise)";
            this.salesRegisterTimeWiseToolStripMenuItem1.Click += new System.EventHandler(this.salesRegisterTimeWiseToolStripMenuItem1_Click);
            this.salesReportToolStripMenuItem1.Name = "salesReportToolStripMenuItem1";
            this.salesReportToolStripMenuItem1.Text = "Sale Report";
            this.salesReportToolStripMenuItem1.Click += new System.EventHandler(this.salesReportToolStripMenuItem1_Click);
            this.salesReturnCancelReportToolStripMenuItem.Name = "salesReturnCancelReportToolStripMenuItem";
            this.salesReturnCancelReportToolStripMenuItem.Text = "Sale Return Cancel Report";
            this.salesReturnCancelReportToolStripMenuItem.Click += new System.EventHandler(this.salesReturnCancelReportToolStripMenuItem_Click);
            this.salesReturnReportToolStripMenuItem.Name = "salesReturnReportToolStripMenuItem";
            this.salesReturnReportToolStripMenuItem.Text = "Sale Return Report";
            this.salesReturnReportToolStripMenuItem.Click += new System.EventHandler(this.salesReturnReportToolStripMenuItem_Click);
            this.stockItemCheckListToolStripMenuItem1.Name = "stockItemCheckListToolStripMenuItem1";
            this.stockItemCheckListToolStripMenuItem1.Text = "Stock Item Check List";
            this.stockItemCheckListToolStripMenuItem1.Click += new System.EventHandler(this.stockItemCheckListToolStripMenuItem1_Click);
            this.stockLedgerToolStripMenuItem1.Name = "stockLedgerToolStripMenuItem1";
            this.stockLedgerToolStripMenuItem1.Text = "Stock Ledger";
            this.stockLedgerToolStripMenuItem1.Click += new System.EventHandler(this.stockLedgerToolStripMenuItem1_Click);
            this.stockRegisterToolStripMenuItem1.Name = "stockRegisterToolStripMenuItem1";
            this.stockRegisterToolStripMenuItem1.Text = "Stock Register";
            this.stockRegisterToolStripMenuItem1.Click += new System.EventHandler(this.stockRegisterToolStripMenuItem1_Click);
            this.stockStatusOnDateToolStripMenuItem1.Name = "stockStatusOnDateToolStripMenuItem1";
            this.stockStatusOnDateToolStripMenuItem1.Text = "Stock Status on Date";
            this.stockStatusOnDateToolStripMenuItem1.Click += new System.EventHandler(this.stockStatusOnDateToolStripMenuItem1_Click);
            this.stockStatusOnSaleRateOnDateToolStripMenuItem.Name = "stockStatusOnSaleRateOnDateToolStripMenuItem";
            this.stockStatusOnSaleRateOnDateToolStripMenuItem.Text = "Stock Status on Sale Rate on Date";
            this.stockStatusOnSaleRateOnDateToolStripMenuItem.Click += new System.EventHandler(this.stockStatusOnSaleRateOnDateToolStripMenuItem_Click);
            this.stockStatusOnSaleRateOnDateToolStripMenuItem1.Name = "stockStatusOnSaleRateOnDateToolStripMenuItem1";
            this.stockStatusOnSaleRateOnDateToolStripMenuItem1.Text = "Stock Status on Sale Rate on Date";
            this.stockStatusWithItemSaleToolStripMenuItem1.Name = "stockStatusWithItemSaleToolStripMenuItem1";
            this.stockStatusWithItemSaleToolStripMenuItem1.Text = "Stock Status with Item Sale";
            this.stockStatusWithItemSaleToolStripMenuItem1.Click += new System.EventHandler(this.stockStatusWithItemSaleToolStripMenuItem1_Click);
            this.stockStatusWithPurchaseRateOnDateToolStripMenuItem.Name = "stockStatusWithPurchaseRateOnDateToolStripMenuItem";
            this.stockStatusWithPurchaseRateOnDateToolStripMenuItem.Text = "Stock Status with Purchase Rate on Date";
            this.supplierWiseItemPurchaseToolStripMenuItem.Name = "supplierWiseItemPurchaseToolStripMenuItem";
            this.supplierWiseItemPurchaseToolStripMenuItem.Text = "Supplier wise Item Purchase";
            this.tableBillReportToolStripMenuItem.Name = "tableBillReportToolStripMenuItem";
            this.tableBillReportToolStripMenuItem.Text = "Table Wise Bill Report";
            this.tableBillReportToolStripMenuItem.Click += new System.EventHandler(this.tableBillReportToolStripMenuItem_Click);
            this.topBottomItemSalesReportToolStripMenuItem.Name = "topBottomItemSalesReportToolStripMenuItem";
            this.topBottomItemSalesReportToolStripMenuItem.Text = "Top/Bottom Item Sale Report";
            this.topBottomItemSalesReportToolStripMenuItem.Click += new System.EventHandler(this.topBottomItemSalesReportToolStripMenuItem_Click);
            this.transactionCheckListToolStripMenuItem1.Name = "transactionCheckListToolStripMenuItem1";
            this.transactionCheckListToolStripMenuItem1.Text = "Transaction CheckList";
            this.transactionCheckListToolStripMenuItem1.Click += new System.EventHandler(this.transactionCheckListToolStripMenuItem1_Click);
            this.transactionRegisterToolStripMenuItem1.Name = "transactionRegisterToolStripMenuItem1";
            this.transactionRegisterToolStripMenuItem1.Text = "Transaction Register";
            this.transactionRegisterToolStripMenuItem1.Click += new System.EventHandler(this.transactionRegisterToolStripMenuItem1_Click);
            this.transferIssueReportToolStripMenuItem.Name = "transferIssueReportToolStripMenuItem";
            this.transferIssueReportToolStripMenuItem.Text = "Transfer Issue Report";
            this.transferIssueReportToolStripMenuItem.Click += new System.EventHandler(this.transferIssueReportToolStripMenuItem_Click);
            this.transferReceiptReportToolStripMenuItem.Name = "transferReceiptReportToolStripMenuItem";
            this.transferReceiptReportToolStripMenuItem.Text = "Transfer Receipt Report";
            this.transferReceiptReportToolStripMenuItem.Click += new System.EventHandler(this.transferReceiptReportToolStripMenuItem_Click);
            this.balanceSheetToolStripMenuItem.Name = "balanceSheetToolStripMenuItem";
            this.balanceSheetToolStripMenuItem.Text = "Balance Sheet";
            this.bankEntryToolStripMenuItem.Name = "bankEntryToolStripMenuItem";
            this.bankEntryToolStripMenuItem.Text = "BANK ENTRY";
            this.dbManagementToolStripMenuItem1.Name = "dbManagementToolStripMenuItem1";
            this.dbManagementToolStripMenuItem1.Text = "DayBook Management";
            this.dbManagementToolStripMenuItem1.Click += new System.EventHandler(this.dbManagementToolStripMenuItem1_Click);
            this.gSTInwardReportToolStripMenuItem.Name = "gSTInwardReportToolStripMenuItem";
            this.gSTInwardReportToolStripMenuItem.Text = "GST INPUT Report";
            this.gSTInwardReportToolStripMenuItem.Click += new System.EventHandler(this.gSTInwardReportToolStripMenuItem_Click);
            this.gSTOutputToolStripMenuItem.Name = "gSTOutputToolStripMenuItem";
            this.gSTOutputToolStripMenuItem.Text = "VAT & SAT OUTPUT";
            this.gSTOutputToolStripMenuItem.Click += new System.EventHandler(this.gSTOutputToolStripMenuItem_Click);
            this.gSTOutwardReportToolStripMenuItem.Name = "gSTOutwardReportToolStripMenuItem";
            this.gSTOutwardReportToolStripMenuItem.Text = "GST REPORT";
            this.gSTOutwardReportToolStripMenuItem.Click += new System.EventHandler(this.gSTOutwardReportToolStripMenuItem_Click);
            this.gSTR3BToolStripMenuItem.Name = "gSTR3BToolStripMenuItem";
            this.gSTR3BToolStripMenuItem.Text = "GSTR3B";
            this.gSTR3BToolStripMenuItem.Click += new System.EventHandler(this.gSTR3BToolStripMenuItem_Click);
            this.partLedgerToolStripMenuItem.Name = "partLedgerToolStripMenuItem";
            this.partLedgerToolStripMenuItem.Text = "Party Ledger";
            this.profitLossAccountToolStripMenuItem.Name = "profitLossAccountToolStripMenuItem";
            this.profitLossAccountToolStripMenuItem.Text = "PROFIT LOSS ACCOUNT";
            this.salePurchaseTaxToolStripMenuItem.Name = "salePurchaseTaxToolStripMenuItem";
            this.salePurchaseTaxToolStripMenuItem.Text = "Sale Purchase Tax";
            this.taxCollectionReportToolStripMenuItem1.Name = "taxCollectionReportToolStripMenuItem1";
            this.taxCollectionReportToolStripMenuItem1.Text = "Tax Collection Report";
            this.taxCollectionReportToolStripMenuItem1.Click += new System.EventHandler(this.taxCollectionReportToolStripMenuItem1_Click);
            this.taxComputationToolStripMenuItem.Name = "taxComputationToolStripMenuItem";
            this.taxComputationToolStripMenuItem.Text = "Tax Computation";
            this.tradingAccountOrderTypeToolStripMenuItem.Name = "tradingAccountOrderTypeToolStripMenuItem";
            this.tradingAccountOrderTypeToolStripMenuItem.Text = "Trading Account(Order Type)";
            this.tradingAccountOrderTypeToolStripMenuItem.Click += new System.EventHandler(this.tradingAccountOrderTypeToolStripMenuItem_Click);
            this.tradingAccountToolStripMenuItem.Name = "tradingAccountToolStripMenuItem";
            this.tradingAccountToolStripMenuItem.Text = "Trading Account";
            this.tradingAccountToolStripMenuItem.Click += new System.EventHandler(this.tradingAccountToolStripMenuItem_Click);
            this.backDateUtilityToolStripMenuItem.Name = "backDateUtilityToolStripMenuItem";
            this.backDateUtilityToolStripMenuItem.Text = "BackDate Utility";
            this.billFoundNotFoundToolStripMenuItem.Name = "billFoundNotFoundToolStripMenuItem";
            this.billFoundNotFoundToolStripMenuItem.Text = "Bill Found/Not Found";
            this.billFoundNotFoundToolStripMenuItem.Click += new System.EventHandler(this.billFoundNotFoundToolStripMenuItem_Click);
            this.billMismatchToolStripMenuItem.Name = "billMismatchToolStripMenuItem";
            this.billMismatchToolStripMenuItem.Text = "Bill Mismatch";
            this.billMismatchToolStripMenuItem.Click += new System.EventHandler(this.billMismatchToolStripMenuItem_Click);
            this.billPrinterSetupToolStripMenuItem.Name = "billPrinterSetupToolStripMenuItem";
            this.billPrinterSetupToolStripMenuItem.Text = "Bill Printer Setup";
            this.configureSmsAPIToolStripMenuItem.Name = "configureSmsAPIToolStripMenuItem";
            this.configureSmsAPIToolStripMenuItem.Text = "Configure Sms API";
            this.configureSmsAPIToolStripMenuItem.Click += new System.EventHandler(this.configureSmsAPIToolStripMenuItem_Click);
            this.configureSmsTextToolStripMenuItem.Name = "configureSmsTextToolStripMenuItem";
            this.configureSmsTextToolStripMenuItem.Text = "Configure Sms Text";
            this.configureSmsTextToolStripMenuItem.Click += new System.EventHandler(this.configureSmsTextToolStripMenuItem_Click);
            this.createAlterQueryToolStripMenuItem.Name = "createAlterQueryToolStripMenuItem";
            this.createAlterQueryToolStripMenuItem.Text = "Create/Alter Query";
            this.createAlterQueryToolStripMenuItem.Click += new System.EventHandler(this.createAlterQueryToolStripMenuItem_Click);
            this.databaseBackupToolStripMenuItem2.Name = "databaseBackupToolStripMenuItem2";
            this.databaseBackupToolStripMenuItem2.Text = "Database Backup";
            this.databaseRestoreToolStripMenuItem.Name = "databaseRestoreToolStripMenuItem";
            this.databaseRestoreToolStripMenuItem.Text = "Database Restore";
            this.databaseSettingToolStripMenuItem.Name = "databaseSettingToolStripMenuItem";
            this.databaseSettingToolStripMenuItem.Text = "Database Setting";
            this.dateChangeToolStripMenuItem1.Name = "dateChangeToolStripMenuItem1";
            this.dateChangeToolStripMenuItem1.Text = "Day End(Selected Date)";
            this.dateChangeToolStripMenuItem1.Click += new System.EventHandler(this.dateChangeToolStripMenuItem1_Click);
            this.dayEndInfoToolStripMenuItem.Name = "dayEndInfoToolStripMenuItem";
            this.dayEndInfoToolStripMenuItem.Text = "Day End Info";
            this.dayEndInfoToolStripMenuItem.Click += new System.EventHandler(this.dayEndInfoToolStripMenuItem_Click);
            this.editAllReportHeaderToolStripMenuItem.Name = "editAllReportHeaderToolStripMenuItem";
            this.editAllReportHeaderToolStripMenuItem.Text = "Edit All Report Header";
            this.editAllReportHeaderToolStripMenuItem.Click += new System.EventHandler(this.editAllReportHeaderToolStripMenuItem_Click);
            this.editBulkProductMenuToolStripMenuItem.Name = "editBulkProductMenuToolStripMenuItem";
            this.editBulkProductMenuToolStripMenuItem.Text = "Bulk Edit(Product Menu)";
            this.editBulkProductMenuToolStripMenuItem.Click += new System.EventHandler(this.editBulkProductMenuToolStripMenuItem_Click);
            this.editBulkProductToolStripMenuItem.Name = "editBulkProductToolStripMenuItem";
            this.editBulkProductToolStripMenuItem.Text = "Bulk Edit(Product)";
            this.editBulkProductToolStripMenuItem.Click += new System.EventHandler(this.editBulkProductToolStripMenuItem_Click);
            this.externalDeviceToolStripMenuItem1.Name = "externalDeviceToolStripMenuItem1";
            this.externalDeviceToolStripMenuItem1.Text = "External Device";
            this.externalDeviceToolStripMenuItem1.Click += new System.EventHandler(this.externalDeviceToolStripMenuItem1_Click);
            this.importCustomerCreditLimitToolStripMenuItem1.Name = "importCustomerCreditLimitToolStripMenuItem1";
            this.importCustomerCreditLimitToolStripMenuItem1.Text = "Import Customer Credit Limit";
            this.importCustomerToolStripMenuItem.Name = "importCustomerToolStripMenuItem";
            this.importCustomerToolStripMenuItem.Text = "Import Customer";
            this.importMenuItemsToolStripMenuItem.Name = "importMenuItemsToolStripMenuItem";
            this.importMenuItemsToolStripMenuItem.Text = "Import Particulars";
            this.importMenuItemsToolStripMenuItem.Click += new System.EventHandler(this.importMenuItemsToolStripMenuItem_Click);
            this.importParticularOpeningBalanceToolStripMenuItem.Name = "importParticularOpeningBalanceToolStripMenuItem";
            this.importParticularOpeningBalanceToolStripMenuItem.Text = "Import Particulars Opening Balance";
            this.importPurchaseToolStripMenuItem.Name = "importPurchaseToolStripMenuItem";
            this.importPurchaseToolStripMenuItem.Text = "Import Purchase";
            this.importPurchaseToolStripMenuItem1.Name = "importPurchaseToolStripMenuItem1";
            this.importPurchaseToolStripMenuItem1.Text = "Import Purchase(Tally)";
            this.importSaleToolStripMenuItem.Name = "importSaleToolStripMenuItem";
            this.importSaleToolStripMenuItem.Text = "Import Sale(Tally)";
            this.initializationToolStripMenuItem.Name = "initializationToolStripMenuItem";
            this.initializationToolStripMenuItem.Text = "Data Initialization";
            this.initializeWhatsAppToolStripMenuItem.Name = "initializeWhatsAppToolStripMenuItem";
            this.initializeWhatsAppToolStripMenuItem.Text = "WhatsApp Automation";
            this.initializeWhatsAppToolStripMenuItem.Click += new System.EventHandler(this.initializeWhatsAppToolStripMenuItem_Click);
            this.itemImageBulkEditToolStripMenuItem.Name = "itemImageBulkEditToolStripMenuItem";
            this.itemImageBulkEditToolStripMenuItem.Text = "Item Image Bulk Edit";
            this.itemImageBulkEditToolStripMenuItem.Click += new System.EventHandler(this.itemImageBulkEditToolStripMenuItem_Click);
            this.reportPrinterSetupToolStripMenuItem1.Name = "reportPrinterSetupToolStripMenuItem1";
            this.reportPrinterSetupToolStripMenuItem1.Text = "Report Printer Setup";
            this.reportPrinterSetupToolStripMenuItem1.Click += new System.EventHandler(this.reportPrinterSetupToolStripMenuItem1_Click);
            this.sETLOCALDBToolStripMenuItem.Name = "sETLOCALDBToolStripMenuItem";
            this.sETLOCALDBToolStripMenuItem.Text = "Set Local DB";
            this.sETLOCALDBToolStripMenuItem.Click += new System.EventHandler(this.sETLOCALDBToolStripMenuItem_Click);
            this.sETPOSMACHINEWISEToolStripMenuItem.Name = "sETPOSMACHINEWISEToolStripMenuItem";
            this.sETPOSMACHINEWISEToolStripMenuItem.Text = "Set POS Machine Wise";
            this.sETPOSMACHINEWISEToolStripMenuItem.Click += new System.EventHandler(this.sETPOSMACHINEWISEToolStripMenuItem_Click);
            // toolStrip1
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripSaleGoods, this.toolStripGoodsOrder, this.toolStripBillModify, this.toolStripBillOperate, this.toolStripGoodsPE, this.toolStripGoodsPO, this.toolStripGoodsWastage, this.toolStripChooseFirm, this.toolStripDayEnd, this.toolStripSeparator1, this.tsLBSaleCaption, this.tsLBSale, this.tsLBSReturnCaption, this.tsLBSReturn, this.tsLBPurchaseCaption, this.tsLBPurchase, this.tsLBPReturnCaption, this.tsLBPReturn, this.tslblTime, this.tslblClockSeparator, this.tslblDate });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripSaleGoods.Name = "toolStripSaleGoods";
            this.toolStripSaleGoods.Text = "Sale";
            this.toolStripSaleGoods.Tag = this.saleDashboardToolStripMenuItem;
            this.toolStripSaleGoods.Click += new System.EventHandler(this.toolStripMenuButton_Click);
            this.toolStripGoodsOrder.Name = "toolStripGoodsOrder";
            this.toolStripGoodsOrder.Text = "Goods Order";
            this.toolStripGoodsOrder.Tag = this.goodsOrderToolStripMenuItem;
            this.toolStripGoodsOrder.Click += new System.EventHandler(this.toolStripMenuButton_Click);
            this.toolStripBillModify.Name = "toolStripBillModify";
            this.toolStripBillModify.Text = "Bill Modify";
            this.toolStripBillModify.Tag = this.billModifyToolStripMenuItem;
            this.toolStripBillModify.Click += new System.EventHandler(this.toolStripMenuButton_Click);
            this.toolStripBillOperate.Name = "toolStripBillOperate";
            this.toolStripBillOperate.Text = "Bill Operation";
            this.toolStripBillOperate.Tag = this.billOperationToolStripMenuItem4;
            this.toolStripBillOperate.Click += new System.EventHandler(this.toolStripMenuButton_Click);
            this.toolStripGoodsPE.Name = "toolStripGoodsPE";
            this.toolStripGoodsPE.Text = "Purchase Entry";
            this.toolStripGoodsPE.Tag = this.goodsPurchaseEntryToolStripMenuItem;
            this.toolStripGoodsPE.Click += new System.EventHandler(this.toolStripMenuButton_Click);
            this.toolStripGoodsPO.Name = "toolStripGoodsPO";
            this.toolStripGoodsPO.Text = "Purchase Order";
            this.toolStripGoodsPO.Tag = this.goodsPurchaseOrderToolStripMenuItem;
            this.toolStripGoodsPO.Click += new System.EventHandler(this.toolStripMenuButton_Click);
            this.toolStripGoodsWastage.Name = "toolStripGoodsWastage";
            this.toolStripGoodsWastage.Text = "Wastage";
            this.toolStripGoodsWastage.Tag = this.goodsWastageToolStripMenuItem;
            this.toolStripGoodsWastage.Click += new System.EventHandler(this.toolStripMenuButton_Click);
            this.toolStripChooseFirm.Name = "toolStripChooseFirm";
            this.toolStripChooseFirm.Text = "Firm / Session";
            this.toolStripChooseFirm.Click += new System.EventHandler(this.toolStripChooseFirm_Click);
            this.toolStripDayEnd.Name = "toolStripDayEnd";
            this.toolStripDayEnd.Text = "Day End";
            this.toolStripDayEnd.Click += new System.EventHandler(this.toolStripDayEnd_Click);
            this.tsLBSaleCaption.Name = "tsLBSaleCaption";
            this.tsLBSaleCaption.Text = "Sale :";
            this.tsLBSale.Name = "tsLBSale";
            this.tsLBSale.Text = "";
            this.tsLBSReturnCaption.Name = "tsLBSReturnCaption";
            this.tsLBSReturnCaption.Text = "Sale Return :";
            this.tsLBSReturn.Name = "tsLBSReturn";
            this.tsLBSReturn.Text = "";
            this.tsLBPurchaseCaption.Name = "tsLBPurchaseCaption";
            this.tsLBPurchaseCaption.Text = "Purchase :";
            this.tsLBPurchase.Name = "tsLBPurchase";
            this.tsLBPurchase.Text = "";
            this.tsLBPReturnCaption.Name = "tsLBPReturnCaption";
            this.tsLBPReturnCaption.Text = "Purchase Return :";
            this.tsLBPReturn.Name = "tsLBPReturn";
            this.tsLBPReturn.Text = "";
            this.tslblTime.Name = "tslblTime";
            this.tslblTime.Text = "";
            this.tslblTime.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblClockSeparator.Name = "tslblClockSeparator";
            this.tslblClockSeparator.Text = "|";
            this.tslblClockSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblDate.Name = "tslblDate";
            this.tslblDate.Text = "";
            this.tslblDate.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslblClockSeparator.Visible = false;
            // 
            // label1 (copyright)
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1000, 20);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6 (scrolling messages)
            // 
            this.panel6.Controls.Add(this.label4);
            this.panel6.Controls.Add(this.label27);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1000, 52);
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(0, 4);
            this.label4.Name = "label4";
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label27.Location = new System.Drawing.Point(0, 28);
            this.label27.Name = "label27";
            // 
            // panel3 (sign-in)
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.lblUserId);
            this.panel3.Controls.Add(this.txtUserId);
            this.panel3.Controls.Add(this.lblPassword);
            this.panel3.Controls.Add(this.txtPassword);
            this.panel3.Controls.Add(this.lblSession);
            this.panel3.Controls.Add(this.cmbSession);
            this.panel3.Controls.Add(this.lblCCode);
            this.panel3.Controls.Add(this.cmbCCode);
            this.panel3.Controls.Add(this.txtCMPDETAIL);
            this.panel3.Controls.Add(this.btnNext);
            this.panel3.Controls.Add(this.btnReStructure);
            this.panel3.Location = new System.Drawing.Point(290, 150);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(420, 300);
            this.pictureBox2.Location = new System.Drawing.Point(10, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(340, 50);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.Location = new System.Drawing.Point(360, 10);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(50, 50);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new System.Drawing.Point(20, 80);
            this.lblUserId.Text = "User Id";
            this.txtUserId.Location = new System.Drawing.Point(150, 77);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(240, 22);
            this.txtUserId.TabIndex = 0;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(20, 115);
            this.lblPassword.Text = "Password";
            this.txtPassword.Location = new System.Drawing.Point(150, 112);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(240, 22);
            this.txtPassword.TabIndex = 1;
            this.lblSession.AutoSize = true;
            this.lblSession.Location = new System.Drawing.Point(20, 150);
            this.lblSession.Text = "Session";
            this.cmbSession.Location = new System.Drawing.Point(150, 147);
            this.cmbSession.Name = "cmbSession";
            this.cmbSession.Size = new System.Drawing.Size(240, 22);
            this.cmbSession.TabIndex = 2;
            this.lblCCode.AutoSize = true;
            this.lblCCode.Location = new System.Drawing.Point(20, 185);
            this.lblCCode.Text = "Company Code";
            this.cmbCCode.Location = new System.Drawing.Point(150, 182);
            this.cmbCCode.Name = "cmbCCode";
            this.cmbCCode.Size = new System.Drawing.Size(100, 22);
            this.cmbCCode.TabIndex = 3;
            this.cmbCCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCCode_KeyDown);
            this.cmbCCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCCode_KeyPress);
            this.txtCMPDETAIL.Location = new System.Drawing.Point(260, 182);
            this.txtCMPDETAIL.Name = "txtCMPDETAIL";
            this.txtCMPDETAIL.Size = new System.Drawing.Size(130, 22);
            this.txtCMPDETAIL.TabStop = false;
            this.txtCMPDETAIL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCMPDETAIL_KeyDown);
            this.txtCMPDETAIL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCMPDETAIL_KeyPress);
            this.btnNext.Location = new System.Drawing.Point(150, 225);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(110, 32);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "Login";
            this.btnNext.Click += new System.EventHandler(this.btnSignIn_Click);
            this.btnReStructure.Location = new System.Drawing.Point(280, 225);
            this.btnReStructure.Name = "btnReStructure";
            this.btnReStructure.Size = new System.Drawing.Size(110, 32);
            this.btnReStructure.TabStop = false;
            this.btnReStructure.Text = "Restructure";
            this.btnReStructure.Click += new System.EventHandler(this.btnReStructure_Click);
            // 
            // panel2 (start-up progress)
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblLoading);
            this.panel2.Controls.Add(this.pBar2);
            this.panel2.Location = new System.Drawing.Point(290, 150);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(420, 300);
            this.panel2.Visible = false;
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(20, 110);
            this.lblLoading.Text = "Loading...";
            this.pBar2.Location = new System.Drawing.Point(20, 140);
            this.pBar2.Maximum = 55;
            this.pBar2.Name = "pBar2";
            this.pBar2.Size = new System.Drawing.Size(378, 24);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 10);
            this.panel1.Visible = false;
            // 
            // pnlReminder (licence reminder / expiry)
            // 
            this.pnlReminder.BackColor = System.Drawing.Color.LightYellow;
            this.pnlReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReminder.Controls.Add(this.lbllicenseexp);
            this.pnlReminder.Controls.Add(this.lblMessage);
            this.pnlReminder.Controls.Add(this.btnLICENSEREGISTER);
            this.pnlReminder.Controls.Add(this.pbCLOSE);
            this.pnlReminder.Location = new System.Drawing.Point(270, 470);
            this.pnlReminder.Name = "pnlReminder";
            this.pnlReminder.Size = new System.Drawing.Size(460, 150);
            this.pnlReminder.Visible = false;
            this.lbllicenseexp.AutoSize = true;
            this.lbllicenseexp.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lbllicenseexp.ForeColor = System.Drawing.Color.Red;
            this.lbllicenseexp.Location = new System.Drawing.Point(15, 20);
            this.lbllicenseexp.Name = "lbllicenseexp";
            this.lblMessage.Location = new System.Drawing.Point(15, 55);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(430, 40);
            this.btnLICENSEREGISTER.Location = new System.Drawing.Point(15, 105);
            this.btnLICENSEREGISTER.Name = "btnLICENSEREGISTER";
            this.btnLICENSEREGISTER.Size = new System.Drawing.Size(120, 30);
            this.btnLICENSEREGISTER.Text = "Register";
            this.btnLICENSEREGISTER.Click += new System.EventHandler(this.btnLICENSEREGISTER_Click);
            this.pbCLOSE.BackColor = System.Drawing.Color.IndianRed;
            this.pbCLOSE.Location = new System.Drawing.Point(430, 5);
            this.pbCLOSE.Name = "pbCLOSE";
            this.pbCLOSE.Size = new System.Drawing.Size(22, 22);
            this.pbCLOSE.Click += new System.EventHandler(this.pbCLOSE_Click);
            // 
            // timers, serial port
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer3.Interval = 50;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            this.timer4.Interval = 60000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            this.tmrClock.Interval = 1000;
            this.tmrClock.Tick += new System.EventHandler(this.tmrClock_Tick);
            // 
            // Login
            // 
            this.AcceptButton = this.btnNext;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlReminder);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new System.Drawing.Point(0, 0);
            this.Text = "Login";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pnlReminder.ResumeLayout(false);
            this.pnlReminder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.ToolStripMenuItem mastersToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem purchaseStockToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem customerLoyaltyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem accountsTaxToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem utilitiesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem aDDSTATEToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem attributesToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem billTypeMasterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem changeItemCodeToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem changeItemTaxStructureToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem companyModificationToolStripMenuItem11;
        public System.Windows.Forms.ToolStripMenuItem configureMembershipToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createAccountGroupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createCategoryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createCustomerToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem createGroupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createItemNoteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createItemToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createLocationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createMenuRecipeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createPOSToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createSeriesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createUOMToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createUserToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem discountMasterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem masterUtilityToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem operationSetToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem orderTypeMasterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem preTransactionTypeMasterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem referenceNoSetupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sESSIONToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem suppOpnBalToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem arReceiptToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billDateChangeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billModifyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billOperationToolStripMenuItem4;
        public System.Windows.Forms.ToolStripMenuItem billRefundToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem billSplitToolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem dELETEBILLToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem editBillDateToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem manageSaleToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pendingOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem printBarCodeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reprintBillToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reprintOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleDashboardToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleOfGoodsTouchToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleOfNCToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleReturnToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tableOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodPurchaseDemandToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsPhysicalStockToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem goodsPurchaseEntryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsPurchaseOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsReturnToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem goodsWastageToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem inventoryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem physicalStockToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem transactionToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem transferInternalToolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem transferIssueToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem transferReceiptToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem activateDeActivateCardToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem addValueToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem assignGiftToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem cardTypeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem couponEntryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem couponRangeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem customerToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem employeePlusToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem giftMasterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pointAsDiscountToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pointsCalculationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sendEmailToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sendSMSToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem setSMSEMAILMessageToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem updateCustomeCardToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem walletPlusToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem barcodePrintReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billModifiedReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billOperationToolStripMenuItem5;
        public System.Windows.Forms.ToolStripMenuItem billWiseLOTMarginReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billWiseMarginReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem brandGroupReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem brandSaleReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem cancelledBillReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem cashCreditSaleReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem cashierCollectionSummaryToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem categorySaleReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem categoryWiseItemSaleWithTaxDiscountToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem categoryWiseSaleReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem couponReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem customerAmountReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem customerDebtorBalanceToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem customerGroupCategoryReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem customerLedgerToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem customerWiseSaleReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem dailyGroupWiseItemSalesReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem daysStockToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem discountRegisterToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem employeeSalaryReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem expiredItemReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem groupBrandCategoryWiseStockToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem groupReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem groupSaleReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem holdModifiedReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem inventoryReportsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem itemBillingHistoryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem itemPurchaseReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem itemQOHBelowReorderLevelToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem itemQOHBelowReorderLevelToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem itemSalesMarginAnalysisToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem itemSalesReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem itemSizeStockReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem itemUtilizationReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem itemWiseMarginReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem itemWisePurchaseEntryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem kOTModifiedReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem lotsReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem minMaxItemStockToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem orderTypeItemSaleReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem orderTypeSaleReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pURCHASEGRAPHDATEWISEToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pURCHASEGRAPHMONTHWISEToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem purchaseRegisterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem purchaseReportMonthWiseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem purchaseReturnDebitNoteReportMonthWiseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem purchaseReturnDebitNoteReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem purchaseSupplierWiseToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem qOHWithDifferentPurchaseCostToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem quantityOnHandToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem receiptIssueSummaryToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem returnDebitNoteSupplierWiseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sALEGRAPHDATEWISEToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sALEGRAPHMONTHWISEToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleCreditNotePurchaseDebitNoteReportMonthWiseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem salePersonWiseSalesToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem salePurchaseConsolidatedToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem saleRegisterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleReportMonthWiseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleReturnCreditNoteReportMonthWiseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem salesRegisterTimeWiseToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem salesReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem salesReturnCancelReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem salesReturnReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem stockItemCheckListToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem stockLedgerToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem stockRegisterToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem stockStatusOnDateToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem stockStatusOnSaleRateOnDateToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem stockStatusOnSaleRateOnDateToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem stockStatusWithItemSaleToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem stockStatusWithPurchaseRateOnDateToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem supplierWiseItemPurchaseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tableBillReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem topBottomItemSalesReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem transactionCheckListToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem transactionRegisterToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem transferIssueReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem transferReceiptReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem balanceSheetToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem bankEntryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dbManagementToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem gSTInwardReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem gSTOutputToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem gSTOutwardReportToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem gSTR3BToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem partLedgerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem profitLossAccountToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem salePurchaseTaxToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem taxCollectionReportToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem taxComputationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tradingAccountOrderTypeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem tradingAccountToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem backDateUtilityToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billFoundNotFoundToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billMismatchToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billPrinterSetupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem configureSmsAPIToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem configureSmsTextToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createAlterQueryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem databaseBackupToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem databaseRestoreToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem databaseSettingToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dateChangeToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem dayEndInfoToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem editAllReportHeaderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem editBulkProductMenuToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem editBulkProductToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem externalDeviceToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem importCustomerCreditLimitToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem importCustomerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem importMenuItemsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem importParticularOpeningBalanceToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem importPurchaseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem importPurchaseToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem importSaleToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem initializationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem initializeWhatsAppToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem itemImageBulkEditToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reportPrinterSetupToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem sETLOCALDBToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem sETPOSMACHINEWISEToolStripMenuItem;
        public System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton toolStripSaleGoods;
        public System.Windows.Forms.ToolStripButton toolStripGoodsOrder;
        public System.Windows.Forms.ToolStripButton toolStripBillModify;
        public System.Windows.Forms.ToolStripButton toolStripBillOperate;
        public System.Windows.Forms.ToolStripButton toolStripGoodsPE;
        public System.Windows.Forms.ToolStripButton toolStripGoodsPO;
        public System.Windows.Forms.ToolStripButton toolStripGoodsWastage;
        public System.Windows.Forms.ToolStripButton toolStripChooseFirm;
        public System.Windows.Forms.ToolStripButton toolStripDayEnd;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        public System.Windows.Forms.ToolStripLabel tsLBSaleCaption;
        public System.Windows.Forms.ToolStripLabel tsLBSale;
        public System.Windows.Forms.ToolStripLabel tsLBSReturnCaption;
        public System.Windows.Forms.ToolStripLabel tsLBSReturn;
        public System.Windows.Forms.ToolStripLabel tsLBPurchaseCaption;
        public System.Windows.Forms.ToolStripLabel tsLBPurchase;
        public System.Windows.Forms.ToolStripLabel tsLBPReturnCaption;
        public System.Windows.Forms.ToolStripLabel tsLBPReturn;
        public System.Windows.Forms.ToolStripLabel tslblTime;
        public System.Windows.Forms.ToolStripLabel tslblClockSeparator;
        public System.Windows.Forms.ToolStripLabel tslblDate;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Panel panel6;
        public System.Windows.Forms.Panel pnlReminder;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label27;
        public System.Windows.Forms.Label lblUserId;
        public System.Windows.Forms.Label lblPassword;
        public System.Windows.Forms.Label lblSession;
        public System.Windows.Forms.Label lblCCode;
        public System.Windows.Forms.Label lblLoading;
        public System.Windows.Forms.Label lbllicenseexp;
        public System.Windows.Forms.Label lblMessage;
        public System.Windows.Forms.TextBox txtUserId;
        public System.Windows.Forms.TextBox txtPassword;
        public System.Windows.Forms.TextBox txtCMPDETAIL;
        public System.Windows.Forms.ComboBox cmbSession;
        public System.Windows.Forms.ComboBox cmbCCode;
        public System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.Button btnReStructure;
        public System.Windows.Forms.Button btnLICENSEREGISTER;
        public System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.PictureBox pictureBox3;
        public System.Windows.Forms.PictureBox pbCLOSE;
        public LoginProgressBar pBar2;
        public System.IO.Ports.SerialPort serialPort1;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.Timer timer3;
        public System.Windows.Forms.Timer timer4;
        public System.Windows.Forms.Timer tmrClock;
    }
}
