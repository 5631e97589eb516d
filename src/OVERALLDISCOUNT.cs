/*
 * A borderless touch dialog collects one overall discount value, typed or entered on its keypad,
 * as either a percentage or an amount, and hands it back to the screen that opened it. The opener
 * uses the constructor for its own screen type, calls DATA to set the mode string and any saved
 * values, then shows the dialog with itself as Owner. Load disables that owner and pre-fills the
 * box. OK, the X key, Enter and Escape each re-enable the owner, focus one of its text boxes and
 * close the dialog; only OK passes a value back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
    public class OVERALLDISCOUNT : Form
    {
        /// <summary>
        /// Set only by the SALETOUCH constructor and read only in the "ST" branches, so gtext must
        /// match the constructor that was used.
        /// </summary>
        private SALETOUCH ownerForm;
        private SALETABLETOUCH ownerForm1;

        /// <summary>
        /// Any value other than these two makes OK, X and Escape leave the dialog open, because
        /// neither branch runs.
        /// </summary>
        private string gtext = "";        // "ST" or "STT"
        /// <summary>
        /// When non-empty, Load shows spdisc and the "ST" paths focus txtCCARD instead of
        /// txtDescription.
        /// </summary>
        private string getqeno = "";
        private double spdisc = 0;
        private double spdiscamt = 0;

        /// <summary>
        /// Holds the text of the last keypad key pressed.
        /// </summary>
        private string i;
        private string passdisc = "0";
        /// <summary>
        /// Replaced in btnOK_Click by "PERCENTAGE" or "AMOUNT" before it is sent.
        /// </summary>
        private string disctype = "P-Percentage";

        private IContainer components;
        private Button btnCLOSE;
        private Button btnOK;
        private Button btnC;
        private Button btn0;
        private Button btnDOT;
        private Button btn3;
        private Button btn2;
        private Button btn1;
        private Button btn6;
        private Button btn5;
        private Button btn4;
        private Button btn9;
        private Button btn8;
        private Button btn7;
        private TextBox txtDISCPER;
        private Label label1;
        private RadioButton rbtnPERCENT;
        private RadioButton rbtnAmount;
        private TableLayoutPanel tlpMain;
        private TableLayoutPanel tlpKeys;
        private Button btnBACK;

        private TableLayoutPanel tlpMode;

        /// <summary>
        /// Leaves both owner references null.
        /// </summary>
        public OVERALLDISCOUNT()
        {
            InitializeComponent();
        }

        public OVERALLDISCOUNT(SALETOUCH ownerForm)
        {
            this.ownerForm = ownerForm;
            InitializeComponent();
        }

        public OVERALLDISCOUNT(SALETABLETOUCH ownerForm1)
        {
            this.ownerForm1 = ownerForm1;
            InitializeComponent();
        }

        // Called by the opening screen before showing; a non-empty qeno
        // pre-fills the textbox with the already-saved discount.
        public void DATA(string tstr, string qeno, double qediscper, double qediscamt)
        {
            // Must run before the dialog is shown, because Load reads getqeno and spdisc.
            this.gtext = tstr;
            this.getqeno = qeno;
            this.spdisc = qediscper;
            this.spdiscamt = qediscamt;
        }

        private void OVERALLDISCOUNT_Load(object sender, EventArgs e)
        {
            // Needs an Owner; it stays disabled until one of the close paths runs.
            Owner.Enabled = false;
            this.txtDISCPER.Text = string.IsNullOrEmpty(this.getqeno) ? "" : this.spdisc.ToString();
            this.ActiveControl = this.txtDISCPER;
            // Selecting all pre-filled text makes the first keypad press replace it, since the
            // digit handlers replace whenever SelectionLength > 0.
            this.txtDISCPER.Select(0, this.txtDISCPER.Text.Trim().Length);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank box sends "0"; the text is passed on unparsed, e.g. "12.5" with Amount
            // checked gives ("12.5", "AMOUNT").
            this.passdisc = string.IsNullOrEmpty(this.txtDISCPER.Text.Trim())
                ? "0" : this.txtDISCPER.Text.Trim();
            this.disctype = this.rbtnPERCENT.Checked ? "PERCENTAGE" : "AMOUNT";

            if (gtext == "ST")
            {
                new SALETOUCH();
                this.ownerForm.PassValueOADISC(this.passdisc, this.disctype);
                // Re-enabled before Focus, because a disabled form's controls cannot take focus.
                Owner.Enabled = true;
                if (string.IsNullOrEmpty(this.getqeno))
                    this.ownerForm.txtDescription.Focus();
                else
                    this.ownerForm.txtCCARD.Focus();
                this.Close();
            }

            if (gtext == "STT")
            {
                new SALETABLETOUCH();
                this.ownerForm1.PassValueOADISC(this.passdisc, this.disctype);
                Owner.Enabled = true;
                this.ownerForm1.txtDescription.Focus();
                this.Close();
            }
        }

        /// <summary>
        /// Same close path as OK, but nothing is passed, so the owner's discount stays as it was.
        /// </summary>
        private void btnCLOSE_Click(object sender, EventArgs e)
        {
            if (gtext == "ST")
            {
                Owner.Enabled = true;
                if (string.IsNullOrEmpty(this.getqeno))
                    this.ownerForm.txtDescription.Focus();
                else
                    this.ownerForm.txtCCARD.Focus();
                this.Close();
            }

            if (gtext == "STT")
            {
                Owner.Enabled = true;
                this.ownerForm1.txtDescription.Focus();
                this.Close();
            }
        }

        private void OVERALLDISCOUNT_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter counts only while the box has focus; a blank box cancels instead of submitting
            // "0".
            if (e.KeyCode == Keys.Return && txtDISCPER.Focused)
            {
                if (!string.IsNullOrEmpty(this.txtDISCPER.Text.Trim()))
                    this.btnOK.PerformClick();
                else
                    this.btnCLOSE.PerformClick();
            }
            // Duplicates the X-button path rather than calling it.
            if (e.KeyCode == Keys.Escape)
            {
                if (gtext == "ST")
                {
                    Owner.Enabled = true;
                    if (string.IsNullOrEmpty(this.getqeno))
                        this.ownerForm.txtDescription.Focus();
                    else
                        this.ownerForm.txtCCARD.Focus();
                    this.Close();
                }
                if (gtext == "STT")
                {
                    Owner.Enabled = true;
                    this.ownerForm1.txtDescription.Focus();
                    this.Close();
                }
            }
            // Switching mode raises CheckedChanged, which puts focus back on the box.
            if (e.KeyCode == Keys.F1)
            {
                rbtnPERCENT.Checked = true;
            }
            if (e.KeyCode == Keys.F2)
            {
                rbtnAmount.Checked = true;
            }
        }

        private void txtDISCPER_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only control chars, digits, and a single '.'
            if (e.KeyChar == (char)Keys.Back)
                return;                                          // backspace always allowed
            // The check looks at the whole text, so a dot is refused even when selected text
            // containing one would be overwritten.
            if (e.KeyChar == '.')
            {
                if (txtDISCPER.Text.Contains("."))
                    e.Handled = true;                            // one '.' allowed
                return;
            }
            if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;                                          // action keys / digits
            e.Handled = true;                                    // reject letters & symbols
        }

        private void btn7_Click(object sender, EventArgs e)
        {
            this.i = this.btn7.Text;
            // A selection of any length replaces the whole text with the digit, not just the
            // selected part; otherwise the digit goes at the end whatever the caret position. E.g.
            // after Load selects "25", pressing 7 gives "7", and then 8 gives "78", because
            // setting Text clears the selection.
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btn8_Click(object sender, EventArgs e)
        {
            this.i = this.btn8.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btn9_Click(object sender, EventArgs e)
        {
            this.i = this.btn9.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btn4_Click(object sender, EventArgs e)
        {
            this.i = this.btn4.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btn5_Click(object sender, EventArgs e)
        {
            this.i = this.btn5.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            this.i = this.btn6.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            this.i = this.btn1.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            this.i = this.btn2.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btn3_Click(object sender, EventArgs e)
        {
            this.i = this.btn3.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void rbtnPERCENT_CheckedChanged(object sender, EventArgs e)
        {
            // Returns focus to the box so Enter and typing work after tapping a mode button.
            this.txtDISCPER.Focus();
        }

        private void rbtnAmount_CheckedChanged(object sender, EventArgs e)
        {
            this.txtDISCPER.Focus();
        }

        private void btnDOT_Click(object sender, EventArgs e)
        {
            // With a dot already present, the press is ignored even if the text is selected.
            if (!txtDISCPER.Text.Contains("."))
            {
                this.i = this.btnDOT.Text;
                this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
            }
        }

        private void btn0_Click(object sender, EventArgs e)
        {
            this.i = this.btn0.Text;
            this.txtDISCPER.Text = this.txtDISCPER.SelectionLength > 0 ? this.i : this.txtDISCPER.Text + this.i;
        }

        private void btnBACK_Click(object sender, EventArgs e)
        {
            if (this.txtDISCPER.Text.Length > 0)
            {
                // Always removes the last character, whatever the caret or selection, then moves
                // the caret to the end.
                this.txtDISCPER.Text = this.txtDISCPER.Text.Substring(0, this.txtDISCPER.Text.Length - 1);
            }
            this.txtDISCPER.Focus();
            this.txtDISCPER.SelectionStart = this.txtDISCPER.Text.Length;
        }

        private void btnC_Click(object sender, EventArgs e)
        {
            // Leaves the box empty, which OK turns into "0" and Enter treats as cancel.
            this.txtDISCPER.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one column of mode buttons, caption, entry box and keypad; the 4x4 keypad leaves
        /// its cell at column 3, row 2 empty. Percentage starts checked, and KeyPreview lets
        /// OVERALLDISCOUNT_KeyDown see keys before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OVERALLDISCOUNT));
            this.btnCLOSE = new Button();
            this.btnOK = new Button();
            this.btnC = new Button();
            this.btn0 = new Button();
            this.btnDOT = new Button();
            this.btn3 = new Button();
            this.btn2 = new Button();
            this.btn1 = new Button();
            this.btn6 = new Button();
            this.btn5 = new Button();
            this.btn4 = new Button();
            this.btn9 = new Button();
            this.btn8 = new Button();
            this.btn7 = new Button();
            this.txtDISCPER = new TextBox();
            this.label1 = new Label();
            this.rbtnPERCENT = new RadioButton();
            this.rbtnAmount = new RadioButton();
            this.tlpMain = new TableLayoutPanel();
            this.tlpMode = new TableLayoutPanel();
            this.tlpKeys = new TableLayoutPanel();
            this.btnBACK = new Button();
            this.tlpMain.SuspendLayout();
            this.tlpMode.SuspendLayout();
            this.tlpKeys.SuspendLayout();
            this.SuspendLayout();

            // ---- shared control appearance ----
            Font keyFont = new Font("Segoe UI", 16F, FontStyle.Bold);
            Color keyBg = Color.FromArgb(243, 244, 246);
            Padding stdMargin = new Padding(4);

            // ---- numeric keypad: 4x4 grid ----
            // 7 8 9 <
            // 4 5 6 C
            // 1 2 3
            // 0 . X OK
            this.tlpKeys.ColumnCount = 4;
            for (int c = 0; c < 4; c++)
                this.tlpKeys.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tlpKeys.RowCount = 4;
            for (int r = 0; r < 4; r++)
                this.tlpKeys.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tlpKeys.Dock = DockStyle.Fill;
            this.tlpKeys.Margin = new Padding(0);
            this.tlpKeys.Location = new Point(16, 145);
            this.tlpKeys.Name = "tlpKeys";
            this.tlpKeys.Size = new Size(312, 329);
            this.tlpKeys.TabIndex = 186;

            this.tlpKeys.Controls.Add(this.btn7, 0, 0);
            this.tlpKeys.Controls.Add(this.btn8, 1, 0);
            this.tlpKeys.Controls.Add(this.btn9, 2, 0);
            this.tlpKeys.Controls.Add(this.btn4, 0, 1);
            this.tlpKeys.Controls.Add(this.btn5, 1, 1);
            this.tlpKeys.Controls.Add(this.btn6, 2, 1);
            this.tlpKeys.Controls.Add(this.btn1, 0, 2);
            this.tlpKeys.Controls.Add(this.btn2, 1, 2);
            this.tlpKeys.Controls.Add(this.btn3, 2, 2);
            this.tlpKeys.Controls.Add(this.btn0, 0, 3);
            this.tlpKeys.Controls.Add(this.btnDOT, 1, 3);
            this.tlpKeys.Controls.Add(this.btnBACK, 3, 0);
            this.tlpKeys.Controls.Add(this.btnC, 3, 1);
            this.tlpKeys.Controls.Add(this.btnCLOSE, 2, 3);
            this.tlpKeys.Controls.Add(this.btnOK, 3, 3);

            // backspace
            this.btnBACK.Text = "<";
            this.btnBACK.BackColor = Color.FromArgb(229, 231, 235);
            this.btnBACK.ForeColor = Color.FromArgb(31, 41, 55);
            foreach (Button b in new Button[] { this.btnBACK })
            {
                b.Font = keyFont;
                b.Dock = DockStyle.Fill;
                b.Margin = stdMargin;
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.FlatAppearance.MouseOverBackColor = Color.FromArgb(209, 213, 219);
                b.FlatAppearance.MouseDownBackColor = Color.FromArgb(191, 196, 204);
                b.UseVisualStyleBackColor = false;
                b.Cursor = Cursors.Hand;
                b.ImeMode = ImeMode.NoControl;
            }
            this.btnBACK.Location = new Point(238, 4);
            this.btnBACK.Name = "btnBACK";
            this.btnBACK.Size = new Size(70, 74);
            this.btnBACK.TabIndex = 190;
            this.btnBACK.Click += new EventHandler(this.btnBACK_Click);

            // C / CLOSE / OK render with full surface colours
            Color closeBg = Color.FromArgb(239, 68, 68);
            Color okBg = Color.FromArgb(16, 185, 129);
            Color cBg = Color.FromArgb(229, 231, 235);
            foreach (Button b in new Button[] { this.btnC, this.btnCLOSE, this.btnOK })
            {
                b.Font = keyFont;
                b.Dock = DockStyle.Fill;
                b.Margin = stdMargin;
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.UseVisualStyleBackColor = false;
                b.Cursor = Cursors.Hand;
                b.ImeMode = ImeMode.NoControl;
                if (b == this.btnC)
                {
                    b.BackColor = cBg;
                    b.ForeColor = Color.FromArgb(31, 41, 55);
                    b.FlatAppearance.MouseOverBackColor = Color.FromArgb(209, 213, 219);
                    b.FlatAppearance.MouseDownBackColor = Color.FromArgb(191, 196, 204);
                }
                else if (b == this.btnCLOSE)
                {
                    b.BackColor = closeBg;
                    b.ForeColor = Color.White;
                    b.FlatAppearance.MouseOverBackColor = Color.FromArgb(248, 113, 113);
                    b.FlatAppearance.MouseDownBackColor = Color.FromArgb(220, 38, 38);
                }
                else
                {
                    b.BackColor = okBg;
                    b.ForeColor = Color.White;
                    b.FlatAppearance.MouseOverBackColor = Color.FromArgb(52, 211, 153);
                    b.FlatAppearance.MouseDownBackColor = Color.FromArgb(5, 150, 105);
                }
            }
            this.btnC.Location = new Point(238, 86);
            this.btnC.Name = "btnC";
            this.btnC.Size = new Size(70, 74);
            this.btnC.TabIndex = 15;
            this.btnC.Text = "C";
            this.btnC.Click += new EventHandler(this.btnC_Click);

            this.btnCLOSE.Location = new Point(160, 250);
            this.btnCLOSE.Name = "btnCLOSE";
            this.btnCLOSE.Size = new Size(70, 75);
            this.btnCLOSE.TabIndex = 17;
            this.btnCLOSE.Text = "X";
            this.btnCLOSE.Click += new EventHandler(this.btnCLOSE_Click);

            this.btnOK.Location = new Point(238, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(70, 75);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            // digits & dot
            foreach (Button b in new Button[]{
                this.btn0, this.btn1, this.btn2, this.btn3, this.btn4,
                this.btn5, this.btn6, this.btn7, this.btn8, this.btn9, this.btnDOT })
            {
                b.Font = keyFont;
                b.Dock = DockStyle.Fill;
                b.Margin = stdMargin;
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.BackColor = keyBg;
                b.ForeColor = Color.FromArgb(31, 41, 55);
                b.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
                b.FlatAppearance.MouseDownBackColor = Color.FromArgb(209, 213, 219);
                b.UseVisualStyleBackColor = false;
                b.Cursor = Cursors.Hand;
                b.ImeMode = ImeMode.NoControl;
            }

            this.btn7.Location = new Point(4, 4);
            this.btn7.Name = "btn7";
            this.btn7.Size = new Size(70, 74);
            this.btn7.TabIndex = 4;
            this.btn7.Text = "7";
            this.btn7.Click += new EventHandler(this.btn7_Click);

            this.btn8.Location = new Point(82, 4);
            this.btn8.Name = "btn8";
            this.btn8.Size = new Size(70, 74);
            this.btn8.TabIndex = 5;
            this.btn8.Text = "8";
            this.btn8.Click += new EventHandler(this.btn8_Click);

            this.btn9.Location = new Point(160, 4);
            this.btn9.Name = "btn9";
            this.btn9.Size = new Size(70, 74);
            this.btn9.TabIndex = 6;
            this.btn9.Text = "9";
            this.btn9.Click += new EventHandler(this.btn9_Click);

            this.btn4.Location = new Point(4, 86);
            this.btn4.Name = "btn4";
            this.btn4.Size = new Size(70, 74);
            this.btn4.TabIndex = 7;
            this.btn4.Text = "4";
            this.btn4.Click += new EventHandler(this.btn4_Click);

            this.btn5.Location = new Point(82, 86);
            this.btn5.Name = "btn5";
            this.btn5.Size = new Size(70, 74);
            this.btn5.TabIndex = 8;
            this.btn5.Text = "5";
            this.btn5.Click += new EventHandler(this.btn5_Click);

            this.btn6.Location = new Point(160, 86);
            this.btn6.Name = "btn6";
            this.btn6.Size = new Size(70, 74);
            this.btn6.TabIndex = 9;
            this.btn6.Text = "6";
            this.btn6.Click += new EventHandler(this.btn6_Click);

            this.btn1.Location = new Point(4, 168);
            this.btn1.Name = "btn1";
            this.btn1.Size = new Size(70, 74);
            this.btn1.TabIndex = 10;
            this.btn1.Text = "1";
            this.btn1.Click += new EventHandler(this.btn1_Click);

            this.btn2.Location = new Point(82, 168);
            this.btn2.Name = "btn2";
            this.btn2.Size = new Size(70, 74);
            this.btn2.TabIndex = 11;
            this.btn2.Text = "2";
            this.btn2.Click += new EventHandler(this.btn2_Click);

            this.btn3.Location = new Point(160, 168);
            this.btn3.Name = "btn3";
            this.btn3.Size = new Size(70, 74);
            this.btn3.TabIndex = 12;
            this.btn3.Text = "3";
            this.btn3.Click += new EventHandler(this.btn3_Click);

            this.btnDOT.Location = new Point(82, 250);
            this.btnDOT.Name = "btnDOT";
            this.btnDOT.Size = new Size(70, 75);
            this.btnDOT.TabIndex = 13;
            this.btnDOT.Text = ".";
            this.btnDOT.Click += new EventHandler(this.btnDOT_Click);

            this.btn0.Location = new Point(4, 250);
            this.btn0.Name = "btn0";
            this.btn0.Size = new Size(70, 75);
            this.btn0.TabIndex = 14;
            this.btn0.Text = "0";
            this.btn0.Click += new EventHandler(this.btn0_Click);

            // ---- discount field ----
            this.txtDISCPER.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtDISCPER.BackColor = Color.White;
            this.txtDISCPER.BorderStyle = BorderStyle.FixedSingle;
            this.txtDISCPER.Font = new Font("Segoe UI", 22F, FontStyle.Bold);
            this.txtDISCPER.ForeColor = Color.FromArgb(17, 24, 39);
            this.txtDISCPER.Location = new Point(16, 87);
            this.txtDISCPER.Margin = new Padding(0, 0, 0, 10);
            this.txtDISCPER.MaxLength = 12;
            this.txtDISCPER.Name = "txtDISCPER";
            this.txtDISCPER.Size = new Size(312, 47);
            this.txtDISCPER.TabIndex = 3;
            this.txtDISCPER.TextAlign = HorizontalAlignment.Right;
            this.txtDISCPER.KeyPress += new KeyPressEventHandler(this.txtDISCPER_KeyPress);

            // ---- caption ----
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular);
            this.label1.ForeColor = Color.FromArgb(107, 114, 128);
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(16, 64);
            this.label1.Margin = new Padding(0, 0, 0, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 17);
            this.label1.TabIndex = 185;
            this.label1.Text = "DISCOUNT";

            // ---- mode toggle: Percentage / Amount ----
            this.tlpMode.ColumnCount = 2;
            this.tlpMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMode.RowCount = 1;
            this.tlpMode.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMode.Dock = DockStyle.Fill;
            this.tlpMode.Margin = new Padding(0);
            this.tlpMode.Location = new Point(16, 12);
            this.tlpMode.Name = "tlpMode";
            this.tlpMode.Size = new Size(312, 52);
            this.tlpMode.TabIndex = 0;

            Color selBg = Color.FromArgb(187, 222, 251);
            Color selFg = Color.FromArgb(25, 118, 210);

            foreach (RadioButton rb in new RadioButton[] { this.rbtnPERCENT, this.rbtnAmount })
            {
                rb.Appearance = Appearance.Button;
                rb.BackColor = keyBg;
                rb.ForeColor = Color.FromArgb(31, 41, 55);
                rb.Font = new Font("Segoe UI", 11F, FontStyle.Bold);
                rb.Dock = DockStyle.Fill;
                rb.Margin = new Padding(3);
                rb.FlatStyle = FlatStyle.Flat;
                rb.FlatAppearance.BorderSize = 0;
                rb.FlatAppearance.MouseOverBackColor = Color.FromArgb(229, 231, 235);
                rb.FlatAppearance.CheckedBackColor = selBg;
                rb.UseVisualStyleBackColor = false;
                rb.Cursor = Cursors.Hand;
                rb.TabStop = true;
                rb.TextAlign = ContentAlignment.MiddleCenter;
                rb.Size = new Size(150, 46);
            }
            this.rbtnPERCENT.Checked = true;
            this.rbtnPERCENT.Location = new Point(3, 3);
            this.rbtnPERCENT.Name = "rbtnPERCENT";
            this.rbtnPERCENT.TabIndex = 1;
            this.rbtnPERCENT.Text = "Percentage(F1)";
            this.rbtnPERCENT.CheckedChanged += new EventHandler(this.rbtnPERCENT_CheckedChanged);

            this.rbtnAmount.Location = new Point(159, 3);
            this.rbtnAmount.Name = "rbtnAmount";
            this.rbtnAmount.TabIndex = 2;
            this.rbtnAmount.Text = "Amount(F2)";
            this.rbtnAmount.CheckedChanged += new EventHandler(this.rbtnAmount_CheckedChanged);

            this.tlpMode.Controls.Add(this.rbtnPERCENT, 0, 0);
            this.tlpMode.Controls.Add(this.rbtnAmount, 1, 0);

            // ---- main layout ----
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));   // mode cards
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));        // LABEL
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 58F));   // discount field
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));   // keypad
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Margin = new Padding(0);
            this.tlpMain.Padding = new Padding(16, 12, 16, 14);
            this.tlpMain.Location = new Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Size = new Size(344, 488);
            this.tlpMain.TabIndex = 0;

            this.tlpMain.Controls.Add(this.tlpMode, 0, 0);
            this.tlpMain.Controls.Add(this.label1, 0, 1);
            this.tlpMain.Controls.Add(this.txtDISCPER, 0, 2);
            this.tlpMain.Controls.Add(this.tlpKeys, 0, 3);

            // ---- form ----
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;

            this.Controls.Add(this.tlpMain);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            this.ClientSize = new Size(344, 488);
            this.MinimumSize = new Size(300, 456);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OVERALLDISCOUNT";
            this.Text = "OVERALL DISCOUNT";
            this.Load += new EventHandler(this.OVERALLDISCOUNT_Load);
            this.KeyDown += new KeyEventHandler(this.OVERALLDISCOUNT_KeyDown);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tlpMode.ResumeLayout(false);
            this.tlpKeys.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // ------------------------------------------------------------
        // rounded-corner helper
        // ------------------------------------------------------------
        private static void SetRounded(Control c, int radius)
        {
            // A control with no area yet gets no region.
            if (c.Width <= 0 || c.Height <= 0)
                return;
            // Caps the corner so opposite arcs never overlap: radius 14 on a 70x74 key gives
            // min(14, 35) * 2 = 28, while a 20x10 control gives min(14, 5) * 2 = 10.
            int diameter = Math.Min(radius, Math.Min(c.Width, c.Height) / 2) * 2;
            using (System.Drawing.Drawing2D.GraphicsPath path =
                new System.Drawing.Drawing2D.GraphicsPath())
            {
                // Arcs run clockwise from top-left, and CloseAllFigures joins them with straight
                // edges.
                path.AddArc(0, 0, diameter, diameter, 180, 90);
                path.AddArc(c.Width - diameter, 0, diameter, diameter, 270, 90);
                path.AddArc(c.Width - diameter, c.Height - diameter, diameter, diameter, 0, 90);
                path.AddArc(0, c.Height - diameter, diameter, diameter, 90, 90);
                path.CloseAllFigures();
                // Painting and clicks outside the rounded path are clipped away.
                c.Region = new Region(path);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises Load, so OVERALLDISCOUNT_Load runs before the keys are rounded.
            base.OnLoad(e);
            foreach (Control c in new Control[] {
                this.btn0, this.btn1, this.btn2, this.btn3, this.btn4,
                this.btn5, this.btn6, this.btn7, this.btn8, this.btn9,
                this.btnDOT, this.btnC, this.btnBACK, this.btnOK, this.btnCLOSE })
            {
                // Uses the size each key has at load time, before docking changes it.
                SetRounded(c, 14);
                // re-apply the region on resize so corners stay round
                c.SizeChanged += (sender, ev) => SetRounded((Control)sender, 14);
            }
        }
    }
}
