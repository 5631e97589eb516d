/*
 * Declares a pop-up list window with a search box, a grid, Select and Close buttons, and Code,
 * Description and customer-id radio buttons. Many different forms can open it. Each constructor
 * takes one of those forms, keeps the reference and builds a SQL Server connection from the shared
 * data-access object before the controls are created. The caller then uses one of the setter
 * methods to copy a context string, a code, a firm and a session into public fields. When the
 * window loads, it moves to the lower-right corner of the rightmost monitor.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Data;
using System.Windows.Forms;

namespace POS
{
    public partial class ListofUser : Form
    {
        /// <summary>
        /// Each window gets its own data-access object. Its CreateConnection must run before SqlCon
        /// is read, which is the order every parameterized constructor uses.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
         /// <summary>
         /// The field initializer gives an empty connection with no connection string. Each
         /// parameterized constructor replaces it, but the parameterless constructor keeps this
         /// empty one.
         /// </summary>
         System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection();

        /// <summary>
        /// set and pos are filled by the setter methods below, and dbtype only by DBData. cell1,
        /// cell2, nm and id are public, and none of the setters here touches them, so they keep
        /// whatever value other code gives them.
        /// </summary>
        public string set, cell1, cell2, nm, id, pos, dbtype;
        public string searchcustid;
        public string gt;
        /// <summary>
        /// The new modifier hides Form.Text. Assigning Text inside this class stores a plain string
        /// and does not change the window caption. Code that holds the window as a Form or Control
        /// still sees the base caption property.
        /// </summary>
        public new string Text;
        public string usersrch;
        public string spd;
        /// <summary>
        /// Set by TXTSSNData, TXTBDATA, TXTPData, DBData and SSNDATA. The other setters leave the
        /// value from any earlier call.
        /// </summary>
        public string session;
        /// <summary>
        /// Set by TXTData, TXTSSNData, TXTBDATA, TXTPData and DBData. TXTGData, TXTAData and
        /// SSNDATA leave it as it was.
        /// </summary>
        public string firm;
        /// <summary>
        /// These ADO.NET working objects are shared across the whole instance and stay null until
        /// something assigns them.
        /// </summary>
        SqlCommand cmd;
            SqlDataAdapter da;
            System.Data.DataTable dt;
            System.Data.DataSet ds;
        /// <summary>
        /// Each window keeps at most one caller reference. The constructor that was called fills
        /// the field matching its parameter type, and every other caller field stays null.
        /// </summary>
        private CustomerProfile ownerForm;
        private POSBilling ownerForm1;
        private OrderBooking ownerForm2;
        private ItemMaster ownerForm3;
        private ComboItem ownerForm4;
        private SettlementCodeMaster ownerForm5;
        private ItemCategoryMaster ownerForm6;
        private UnitofMeasurement ownerForm7;
        private SupplierMaster ownerForm8;
        private BillModify ownerForm9;
        private BillOperation ownerForm10;
        private Bill_Refund ownerForm11;
        private ChangeItemCode ownerForm12;
        private DayBookMngt ownerForm13;
        private ARSettlement ownerForm14;
        private PhysicalStock ownerForm15;     
        private Wastage ownerForm18;
        private ReturnForm ownerForm19;
        private ItemSale ownerForm20;
        private BarCodePrinting ownerForm21;
        private Transfer_Internal ownerForm22;
        private Transfer_Receipt ownerForm23;
        private TransferIssue ownerForm24;
        private CustomerWiseSale ownerForm25;
        private CustomerLedger ownerForm26;
        private PurchaseOrder ownerForm27;
        private PurchaseEntry ownerForm28;     
        private StockStatus ownerForm29;
        private QuantityonHand ownerForm30;
        private StockItemCheckList ownerForm31;
        private StockRegister ownerForm32;
        private SalePurchaseConsolidate ownerForm33;
        private TransactionChecklist ownerForm34;
        private PurchaseSupplier ownerForm35;
        private ItemWiseLedger ownerForm36;
        private StockStatusOnDate ownerForm37;
        private CustomerGC ownerForm38;
        private ItemQuantity ownerForm39;
        private CustomerAmount ownerForm40;
        private SupplierWiseItems ownerForm42;
        private StockStatusSaleRate ownerForm43;
        private ITEMPURCHASE ownerForm44;
        private ReceiptIssueSummary ownerForm45;
        private PAYMENTMODE ownerForm46;
        private CREATEMENU ownerForm47;
        private PARTYLEDGER ownerForm48;
        private SALERETURN ownerForm49;
        private PurchaseEntryReport ownerForm50;
        private PurchaseNonEntry ownerForm51;
        private PurchaseDemand ownerForm52;
        private BARCODEPRINTFORM ownerForm53;
        private EMPATTENDANCE ownerForm54;
        private EMPSALARY ownerForm55;
        private ATTENDANCEREPORT ownerForm56;
        private OrderTypeWiseItemSale ownerForm57;
        private SALENC ownerForm58;
        /// <summary>
        /// These three caller fields follow the same one-per-constructor rule as the numbered ones,
        /// but are named after their types and have default (private) access.
        /// </summary>
        QuotationEstimate quotationEstimate;
        GoodsReturnSupplierWise goodsReturnSupplierWise;
        ItemWisePurchaseEntry itemWisePurchaseEntry;
        /// <summary>
        /// This is the container the WinForms designer uses to track components created with the
        /// form, so they can be released together with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Text box where the user types what to search for.
        /// </summary>
        private System.Windows.Forms.TextBox txtSearch;
        /// <summary>
        /// Grid that shows the list of results.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvHELP;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Text box showing the number of records in the list.
        /// </summary>
        private System.Windows.Forms.TextBox txtCountRecord;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// These three radio buttons choose the search field: code, description or customer id.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnCode;
        private System.Windows.Forms.RadioButton rbtnDesc;
        private System.Windows.Forms.RadioButton rbtnCustId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        /// <summary>
        /// This constructor only builds the controls. It skips CreateConnection, so con keeps the
        /// empty connection from the field initializer and no caller reference is stored.
        /// </summary>
        public ListofUser()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The window is positioned before base.OnLoad raises the Load event, so any Load handler
        /// already sees the final Left and Top values.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            PlaceLowerRight();
            base.OnLoad(e);
        }

        /// <summary>
        /// Moves the window flush against the bottom-right of the working area of whichever monitor
        /// reaches furthest right. It uses the window's Width and Height as they are when it loads.
        /// </summary>
        private void PlaceLowerRight()
        {
            //Determine "rightmost" screen
            Screen rightmost = Screen.AllScreens[0];
            // The search starts from the first entry in AllScreens and scans every monitor. With
            // two side-by-side 1920-pixel monitors, the one whose working area ends at 3840 wins
            // over the one ending at 1920.
            foreach (Screen screen in Screen.AllScreens)
            {
                // Because the comparison is strict, when two monitors share the same right edge
                // the one found first in AllScreens is kept.
                if (screen.WorkingArea.Right > rightmost.WorkingArea.Right)
                    rightmost = screen;
            }

            // WorkingArea leaves out docked taskbars, so the window sits just inside them. For
            // example, with a right edge of 3840 and a width of 400, Left becomes 3440.
            this.Left = rightmost.WorkingArea.Right - this.Width;
            // Same for the bottom edge: with a working-area bottom of 1040 and a height of 300,
            // Top becomes 740, which keeps the whole window on screen if it fits.
            this.Top = rightmost.WorkingArea.Bottom - this.Height;
        }
        /// <summary>
        /// Every parameterized constructor repeats the same three steps: open the shared
        /// data-access connection, copy its connection string into this window's own SqlConnection,
        /// and remember the caller. InitializeComponent comes last, so the connection is already in
        /// place by the time the controls exist.
        /// </summary>
        public ListofUser(CustomerProfile ownerForm)
        {
            dlac.CreateConnection();
            // This copies only the connection string from dlac.SqlCon into a new SqlConnection.
            // Nothing in this class opens con, so a connection is only opened wherever Open is
            // called on it.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm = ownerForm;
            InitializeComponent();
        }
        /// <summary>
        /// The C# compiler picks the overload from the static type of the argument. Passing a bare
        /// null literal would match many overloads and not compile, while passing a typed variable
        /// selects its matching constructor.
        /// </summary>
        public ListofUser(POSBilling ownerForm1)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm1 = ownerForm1;
            InitializeComponent();
        }
        public ListofUser(OrderBooking ownerForm2)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm2 = ownerForm2;
            InitializeComponent();
        }

        public ListofUser(ItemMaster ownerForm3)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm3 = ownerForm3;
            InitializeComponent();
        }
        public ListofUser(ComboItem ownerForm4)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm4 = ownerForm4;
            InitializeComponent();
        }
        public ListofUser(SettlementCodeMaster ownerForm5)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm5 = ownerForm5;
            InitializeComponent();
        }
        public ListofUser(ItemCategoryMaster ownerForm6)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm6 = ownerForm6;
            InitializeComponent();
        }
        public ListofUser(UnitofMeasurement ownerForm7)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm7 = ownerForm7;
            InitializeComponent();
        }
        public ListofUser(SupplierMaster ownerForm8)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm8 = ownerForm8;
            InitializeComponent();
        }
        public ListofUser(BillModify ownerForm9)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm9 = ownerForm9;
            InitializeComponent();
        }
        public ListofUser(BillOperation ownerForm10)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm10 = ownerForm10;
            InitializeComponent();
        }
        public ListofUser(Bill_Refund ownerForm11)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm11 = ownerForm11;
            InitializeComponent();
        }
        public ListofUser(ChangeItemCode ownerForm12)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm12 = ownerForm12;
            InitializeComponent();
        }
        public ListofUser(DayBookMngt ownerForm13)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm13 = ownerForm13;
            InitializeComponent();
        }
        public ListofUser(ARSettlement ownerForm14)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm14 = ownerForm14;
            InitializeComponent();
        }
        /// <summary>
        /// This overload sits out of numeric order among the others, but it works like all the
        /// rest: only ownerForm20 is set.
        /// </summary>
        public ListofUser(ItemSale ownerForm20)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm20 = ownerForm20;
            InitializeComponent();
        }
        public ListofUser(PhysicalStock ownerForm15)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm15 = ownerForm15;
            InitializeComponent();
        }      
        public ListofUser(Wastage ownerForm18)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm18 = ownerForm18;
            InitializeComponent();
        }
        public ListofUser(ReturnForm ownerForm19)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm19 = ownerForm19;
            InitializeComponent();
        }
        public ListofUser(BarCodePrinting ownerForm21)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm21 = ownerForm21;
            InitializeComponent();
        }
        public ListofUser(Transfer_Internal ownerForm22)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm22 = ownerForm22;
            InitializeComponent();
        }
        public ListofUser(Transfer_Receipt ownerForm23)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm23 = ownerForm23;
            InitializeComponent();
        }
        public ListofUser(TransferIssue ownerForm24)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm24 = ownerForm24;
            InitializeComponent();
        }
        public ListofUser(CustomerWiseSale ownerForm25)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm25 = ownerForm25;
            InitializeComponent();
        }
        public ListofUser(CustomerLedger ownerForm26)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm26 = ownerForm26;
            InitializeComponent();
        }
        public ListofUser(PurchaseOrder ownerForm27)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm27 = ownerForm27;
            InitializeComponent();
        }
        public ListofUser(PurchaseEntry ownerForm28)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm28 = ownerForm28;
            InitializeComponent();
        }
       
        public ListofUser(StockStatus ownerForm29)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm29 = ownerForm29;
            InitializeComponent();
        }
        public ListofUser(QuantityonHand ownerForm30)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm30 = ownerForm30;
            InitializeComponent();
        }
        public ListofUser(StockItemCheckList ownerForm31)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm31 = ownerForm31;
            InitializeComponent();
        }
        public ListofUser(StockRegister ownerForm32)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm32 = ownerForm32;
            InitializeComponent();
        }
        public ListofUser(SalePurchaseConsolidate ownerForm33)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm33 = ownerForm33;
            InitializeComponent();
        }
        public ListofUser(TransactionChecklist ownerForm34)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm34 = ownerForm34;
            InitializeComponent();
        }
        public ListofUser(PurchaseSupplier ownerForm35)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm35 = ownerForm35;
            InitializeComponent();
        }
        public ListofUser(ItemWiseLedger ownerForm36)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm36 = ownerForm36;
            InitializeComponent();
        }
        public ListofUser(StockStatusOnDate ownerForm37)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm37 = ownerForm37;
            InitializeComponent();
        }
        public ListofUser(CustomerGC ownerForm38)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm38 = ownerForm38;
            InitializeComponent();
        }
        public ListofUser(ItemQuantity ownerForm39)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm39 = ownerForm39;
            InitializeComponent();
        }
        public ListofUser(CustomerAmount ownerForm40)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm40 = ownerForm40;
            InitializeComponent();
        }
        public ListofUser(SupplierWiseItems ownerForm42)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm42 = ownerForm42;
            InitializeComponent();
        }
        public ListofUser(StockStatusSaleRate ownerForm43)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm43 = ownerForm43;
            InitializeComponent();
        }
        public ListofUser(ITEMPURCHASE ownerForm44)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm44 = ownerForm44;
            InitializeComponent();
        }
        public ListofUser(ReceiptIssueSummary ownerForm45)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm45 = ownerForm45;
            InitializeComponent();
        }
        public ListofUser(PAYMENTMODE ownerForm46)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm46 = ownerForm46;
            InitializeComponent();
        }
        public ListofUser(CREATEMENU ownerForm47)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm47 = ownerForm47;
            InitializeComponent();
        }
        public ListofUser(PARTYLEDGER ownerForm48)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm48 = ownerForm48;
            InitializeComponent();
        }
        public ListofUser(SALERETURN ownerForm49)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm49 = ownerForm49;
            InitializeComponent();
        }
        public ListofUser(PurchaseEntryReport ownerForm50)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm50 = ownerForm50;
            InitializeComponent();
        }
        public ListofUser(PurchaseNonEntry ownerForm51)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm51 = ownerForm51;
            InitializeComponent();
        }
        public ListofUser(PurchaseDemand ownerForm52)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm52 = ownerForm52;
            InitializeComponent();
        }
        public ListofUser(BARCODEPRINTFORM ownerForm53)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm53 = ownerForm53;
            InitializeComponent();
        }
        public ListofUser(EMPATTENDANCE ownerForm54)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm54 = ownerForm54;
            InitializeComponent();
        }
        public ListofUser(EMPSALARY ownerForm55)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm55 = ownerForm55;
            InitializeComponent();
        }
        public ListofUser(ATTENDANCEREPORT ownerForm56)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm56 = ownerForm56;
            InitializeComponent();
        }
        public ListofUser(OrderTypeWiseItemSale ownerForm57)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm57 = ownerForm57;
            InitializeComponent();
        }
        public ListofUser(SALENC ownerForm58)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.ownerForm58 = ownerForm58;
            InitializeComponent();
        }
        /// <summary>
        /// The constructors for QuotationEstimate, GoodsReturnSupplierWise and
        /// ItemWisePurchaseEntry fill fields named after their types instead of numbered ownerForm
        /// fields.
        /// </summary>
        public ListofUser(QuotationEstimate quotationEstimate)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.quotationEstimate = quotationEstimate;
            InitializeComponent();
        }
        public ListofUser(GoodsReturnSupplierWise goodsReturnSupplierWise)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.goodsReturnSupplierWise = goodsReturnSupplierWise;
            InitializeComponent();
        }
        public ListofUser(ItemWisePurchaseEntry itemWisePurchaseEntry)
        {
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            this.itemWisePurchaseEntry = itemWisePurchaseEntry;
            InitializeComponent();
        }
        /// <summary>
        /// TXTData copies the caller's context string, the current ComboBox text, and a firm value
        /// into fields. The session field is left unchanged.
        /// </summary>
        public void TXTData(string get, ComboBox pcode,string fm)
        {
            // Calling ToString on a null get throws NullReferenceException, so callers must pass a
            // non-null string. For a string, ToString returns the same value.
            set = get.ToString();
            // Only the combo box's text at this moment is stored. Later edits to that combo box do
            // not reach pos, and a null pcode throws here.
            pos = pcode.Text;
            // This assigns the hidden Text field, not the caption (see the field declaration), so
            // the window title is not changed here.
            Text = set;
            firm = fm;
        }
        /// <summary>
        /// TXTGData sets set, pos and Text from plain strings; firm and session keep their previous
        /// values. A null get throws at the ToString call, while a null pcode is stored as null.
        /// </summary>
        public void TXTGData(string get, string pcode)
        {
            set = get.ToString();
            pos = pcode;
            Text = set;
        }
        /// <summary>
        /// Same as TXTData but also records the session. Both get and pcode must be non-null,
        /// because get is dereferenced by ToString and pcode by its Text property.
        /// </summary>
        public void TXTSSNData(string get, ComboBox pcode,string fm,string ssn)
        {
            set = get.ToString();
            pos = pcode.Text;
            Text = set;
            firm = fm;
            session = ssn;
        }
        /// <summary>
        /// TXTAData has the same body as TXTGData: it stores set, pos and Text, and leaves firm and
        /// session untouched.
        /// </summary>
        public void TXTAData(string get, string pcode)
        {
            set = get.ToString();
            pos = pcode;
            Text = set;
        }
        /// <summary>
        /// TXTBDATA fills set, pos, Text, firm and session together from plain strings.
        /// </summary>
        public void TXTBDATA(string get, string pcode, string fm, string ssn)
        {
            // Without ToString, a null get is stored as null instead of throwing, unlike most
            // other setters.
            set = get;
            pos = pcode;
            Text = set;
            firm = fm;
            session = ssn;
        }
        /// <summary>
        /// TXTPData does not take a code, so pos keeps whatever an earlier setter stored, or null
        /// on a fresh window.
        /// </summary>
        public void TXTPData(string get, string fm, string ssn)
        {
            set = get.ToString();
            Text = set;
            firm = fm;
            session = ssn;
        }
        /// <summary>
        /// DBData is the only setter that fills dbtype. Both get and pcode are assigned directly,
        /// so nulls are stored without throwing.
        /// </summary>
        public void DBData(string get, string pcode, ComboBox type, string ssn, string fm)
        {
            set = get;
            pos = pcode;
            // This reads the combo box's current text once, so a null type throws here, and later
            // changes to the combo box are not seen.
            dbtype = type.Text;
            Text = set;           
            session = ssn;
            firm = fm;
        }
        /// <summary>
        /// SSNDATA changes only session. set, pos, firm and dbtype keep their earlier values, so it
        /// can follow another setter to switch the session alone.
        /// </summary>
        public void SSNDATA(string ssn)
        {
            session = ssn;
        }
    }
}
