/*
 * Base filter dialog for the report launchers. A subclass constructor calls Choice, Lookup, Date
 * or Field once per row, and each call adds a label and a control and grows the window. Lookup and
 * Date queue work for Load, which first reads firm, session and running date from the owner's
 * caption. OK or Enter calls the subclass's OpenReport; Escape or Close dismisses the dialog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace POS
{
    /// <summary>
    /// Plain filter dialog shared by the report launchers. Firm, session and the running date come
    /// from the owner's caption as the other forms read it; OK hands the fields to the report form.
    /// </summary>
    public class ReportLauncher : Form
    {
        protected DataLAccess dlac = new DataLAccess();
        protected SqlConnection con;
        protected string session = "";
        protected string firm = "";
        protected string rundate = "";
        private TableLayoutPanel pnl;
        private Button btnOK;
        private Button btnClose;
        /// <summary>
        /// Filled by Lookup and Date and run once on Load, after the caption is parsed, so their
        /// queries and defaults see firm, session and rundate.
        /// </summary>
        private System.Collections.Generic.List<Action> loads = new System.Collections.Generic.List<Action>();

        public ReportLauncher()
        {
            dlac.CreateConnection();
            // A separate connection built from dlac's connection string. Every query here uses it,
            // and Fill opens and closes it around each query when it is closed.
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            pnl = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, AutoSize = true, Padding = new Padding(8) };
            btnOK = new Button { Text = "OK", Width = 90 };
            btnClose = new Button { Text = "Close", Width = 90 };
            // Any exception from OpenReport, such as a failed query, is shown as its message, and
            // the dialog stays open for another try.
            btnOK.Click += (s, e) => { try { OpenReport(); } catch (Exception ex) { MessageBox.Show(ex.Message); } };
            btnClose.Click += (s, e) => Close();
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.Add(btnClose);
            bar.Controls.Add(btnOK);
            Controls.Add(pnl);
            Controls.Add(bar);
            Font = new Font("Tahoma", 9.75F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 80);
            KeyPreview = true;
            AcceptButton = btnOK;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            Load += ReportLauncher_Load;
        }

        private void ReportLauncher_Load(object sender, EventArgs e)
        {
            try
            {
                if (Owner != null)
                {
                    string text = Owner.Text;
                    // Session is the first digits-dash-digits run after the first "--". Example: a
                    // caption ending "--7-8" yields "7-8". Without "--", IndexOf gives -1, so the
                    // whole caption is searched. No match gives "".
                    session = new Regex(@"(\d+)[-](\d+)").Match(text.Substring(text.IndexOf("--") + 1)).Value;
                    // Firm is the text between "->" and the next "-@-", trimmed, so "->ABC -@-"
                    // gives "ABC".
                    firm = Regex.Match(text, "->(.*?)-@-").Groups[1].Value.Trim();
                    // The running date is the first number/number/number run in the caption, or ""
                    // when there is none.
                    rundate = new Regex(@"(\d+)[/](\d+)[/](\d+)").Match(text).Value;
                }
                // A throwing action stops those after it. The catch shows the message, and finally
                // closes the connection in either case.
                foreach (Action a in loads) a();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>Runs when OK is pressed: opens the report form with the fields.</summary>
        protected virtual void OpenReport() { }

        /// <summary>
        /// The label goes in column one and the control in column two, so call order is row order.
        /// Each row adds 30 to the height: three rows give 80 + 90 = 170.
        /// </summary>
        private void Add(string label, Control c)
        {
            pnl.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            c.Width = 220;
            pnl.Controls.Add(c);
            ClientSize = new Size(380, ClientSize.Height + 30);
        }

        /// <summary>A fixed list; the first entry is selected.</summary>
        protected ComboBox Choice(string label, params string[] items)
        {
            // DropDownList accepts only listed values, so once the first is selected Text is
            // always one of items. With no items, Text stays empty.
            ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.Items.AddRange(items);
            if (items.Length > 0) c.SelectedIndex = 0;
            Add(label, c);
            return c;
        }

        /// <summary>An editable list filled on Load from the first column of sql (@Firm, @Session).</summary>
        protected ComboBox Lookup(string label, string sql, bool first = false)
        {
            ComboBox c = new ComboBox();
            Add(label, c);
            loads.Add(() =>
            {
                SqlDataAdapter da = new SqlDataAdapter(sql, con);
                // Parameters are added only when the SQL names them, so a query without @Firm gets
                // none.
                if (sql.Contains("@Firm")) da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                if (sql.Contains("@Session")) da.SelectCommand.Parameters.AddWithValue("@Session", session);
                DataTable dt = new DataTable();
                da.Fill(dt);
                foreach (DataRow r in dt.Rows) c.Items.Add(r[0].ToString());
                if (first && c.Items.Count > 0) c.SelectedIndex = 0;
            });
            return c;
        }

        protected ComboBox POSList()
        {
            return Lookup("POS", "select POS_Code from APOS_SaleInfo where Firm=@Firm", true);
        }

        protected ComboBox LocationList()
        {
            return Lookup("Location", "select Location from APOS_DefaultLocation where Firm=@Firm", true);
        }

        /// <summary>A date picker set to the running date; its text is dd/MM/yyyy, which both
        /// Convert.ToDateTime and the queries' CONVERT(DateTime, @x, 103) read.</summary>
        protected DateTimePicker Date(string label)
        {
            DateTimePicker d = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" };
            Add(label, d);
            // With no owner, rundate is empty and the picker keeps its initial value.
            loads.Add(() => { if (rundate != "") d.Text = rundate; });
            return d;
        }

        protected TextBox Field(string label)
        {
            TextBox t = new TextBox();
            Add(label, t);
            return t;
        }

        protected static void Set(Control c, string value)
        {
            c.Text = value;
        }
    }
}
