/*
 * A configuration dialog for external devices that loads and saves the pole display settings
 * through stored procedures and can send a test message to the display over a serial port. On load
 * it reads the firm name from the owner window's caption and the machine name, fills the port
 * list, and then pulls any saved pole display row into the controls. Save, load and tab switching
 * all reuse the one connection `con` and the `cmd` field, opening the connection just for each
 * call. The test button clears the display first and then writes both message lines, opening and
 * closing the port each time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using POS.Properties;

namespace POS
{
    public partial class External_Device : Form
    {
        /// <summary>
        /// Shared by `btnSave_Click` and `PDSELECT`. Each of them opens it right before executing
        /// and closes it in `finally`, so it is closed between calls.
        /// </summary>
        SqlConnection con = new SqlConnection();
        DataLAccess dlac = new DataLAccess();
        SqlCommand cmd;
        DataSet ds;
        string firm; string session; string mname;

        public External_Device()
        {
            // The connection string comes from `dlac` once `CreateConnection` has run. This
            // happens before `InitializeComponent`, so the form's Load handler already has a
            // usable connection.
            dlac.CreateConnection();
            con = new SqlConnection(dlac.SqlCon.ConnectionString);
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {
            // A message numbered 274 is dropped when its WParam, with the low four bits masked off
            // by 0xFFF0, equals 0xF010. For example, 0xF012 & 0xFFF0 = 0xF010, so it is dropped
            // too. Every other message goes through normal Form processing.
            int z_Msg = m.Msg;
            if (z_Msg == 274)
            {
                if ((m.WParam.ToInt32() & 0xFFF0) == 0xF010)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                      MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void External_Device_Load(object sender, EventArgs e)
        {
            try
            {
                // `Owner` must be set, or this throws and the catch shows the message. Example:
                // for "A ->X -@- B --12-34", `str2` is "-12-34" and `session` becomes "12-34",
                // while `firm` is the text between "->" and "-@-", trimmed to "X". Without "--",
                // `IndexOf` gives -1, so the whole caption is searched. Without "->…-@-", `firm`
                // is empty.
                string str1 = Owner.Text;
                string str2 = str1.Substring(str1.IndexOf("--") + 1);
                System.Text.RegularExpressions.Regex MyRegex = new System.Text.RegularExpressions.Regex(@"(\d+)[-](\d+)");
                System.Text.RegularExpressions.Match mmm = MyRegex.Match(str2);
                session = mmm.Value;
                string pattern = "->(.*?)-@-"; System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(str1, pattern);
                firm = m.Groups[1].Value.Trim();
                mname = Environment.MachineName;
                // The port list is filled before `PDSELECT` sets `cmbPDCOMPORT.Text`. Code page
                // 932 is only a default: `PDSELECT` overwrites it when a saved row exists.
                BINDPDCOMPORT();
                txtCodePage.Text = "932";
                PDSELECT();
                ActiveControl = chkActivatePD;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        void BINDPDCOMPORT()
        {
            // Ports are appended without clearing the list, so calling this more than once would
            // list each port again. The form calls it only from Load.
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                cmbPDCOMPORT.Items.Add(port);
            }
        }

        private void External_Device_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void toolStripClose_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel,
                   MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                this.Close();
            }
        }


        void DISPLAY(TextBox gptext1, TextBox gptext2)
        {
            try
            {
                // The port name is whatever text is in the combo box, so a typed name works as
                // well as a listed one. An empty or unknown name makes `Open` throw, and the catch
                // shows "Display Error !!".
                serialPort1.PortName = cmbPDCOMPORT.Text.Trim();
                serialPort1.Open();
                // Fixed control byte sequences are written before the text. They go through
                // `Write(string)`, so each char is sent as one byte, and all these values are
                // below 128.
                serialPort1.Write(Convert.ToString((char)27) + Convert.ToString((char)82) + Convert.ToString((char)2));
                serialPort1.Write(Convert.ToString((char)27) + Convert.ToString((char)116) + Convert.ToString((char)19));
                serialPort1.Write(Convert.ToString((char)31) + Convert.ToString((char)36) + Convert.ToString((char)1) + Convert.ToString((char)1));

                // Only code page 932 gets this extra three-byte sequence. If the text is not a
                // number, `Convert.ToInt32` throws and the error is shown.
                if (Convert.ToInt32(txtCodePage.Text.Trim()) == 932)
                {
                    serialPort1.Write(Convert.ToString((char)27));
                    serialPort1.Write(Convert.ToString((char)116));
                    serialPort1.Write(Convert.ToString((char)1));
                }

                // The message text is encoded with the code page typed by the user, and the raw
                // bytes are written. A number the runtime does not know as an encoding throws, and
                // the catch shows it.
                Encoding sjisEncoding = Encoding.GetEncoding(Convert.ToInt32(txtCodePage.Text.Trim()));
                byte[] enc1 = sjisEncoding.GetBytes(gptext1.Text.Trim());
                serialPort1.Write(enc1, 0, enc1.Length);
                serialPort1.Write(Convert.ToString((char)31) + Convert.ToString((char)36) + Convert.ToString((char)1) + Convert.ToString((char)2));
                byte[] enc2 = sjisEncoding.GetBytes(gptext2.Text.Trim());
                serialPort1.Write(enc2, 0, enc2.Length);
                serialPort1.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Display Error !!" + ex.Message);
            }
        }
        void CLEAR()
        {
            try
            {
                serialPort1.PortName = cmbPDCOMPORT.Text.Trim();
                serialPort1.Open();
                // Writes the single byte 12 and closes the port right away, so `DISPLAY` can open
                // the same port afterwards.
                serialPort1.Write(Convert.ToString((char)12));
                serialPort1.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Display Error !!" + ex.Message);
            }
        }

        private void btnTPDisplay_Click(object sender, EventArgs e)
        {
            // Clearing runs first, and each call opens and closes the port on its own. So the two
            // lines are written to an empty display.
            serialPort1.Close(); serialPort1.Dispose(); CLEAR();
            DISPLAY(txtMsgL1, txtMsgL2);
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the first tab (pole display) is saved. The COM port is checked before the
                // code page, and the first empty field stops the save and takes focus.
                if (tabED.SelectedIndex == 0)
                {
                    if (string.IsNullOrEmpty(cmbPDCOMPORT.Text.Trim()))
                    {
                        MessageBox.Show("COM Port Shouldn't Empty");
                        cmbPDCOMPORT.Focus();
                    }
                    else if (string.IsNullOrEmpty(txtCodePage.Text.Trim()))
                    {
                        MessageBox.Show("Code Page Shouldn't Empty");
                        txtCodePage.Focus();
                    }
                    else
                    {
                        cmd = new SqlCommand("SP_EDSAVE", con);
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "Pole Display");
                        cmd.Parameters.AddWithValue("@Comport", cmbPDCOMPORT.Text.Trim());
                        cmd.Parameters.AddWithValue("@CodePage", txtCodePage.Text.Trim());
                        cmd.Parameters.AddWithValue("@MsgL1", txtMsgL1.Text.Trim());
                        cmd.Parameters.AddWithValue("@MsgL2", txtMsgL2.Text.Trim());
                        // The two flags go to the procedure as booleans. `@Action` and `@EDType`
                        // both carry "Pole Display".
                        cmd.Parameters.AddWithValue("@SetDefault", Convert.ToBoolean(chkPDMsgDefault.Checked));
                        cmd.Parameters.AddWithValue("@Activate", Convert.ToBoolean(chkActivatePD.Checked));
                        cmd.Parameters.AddWithValue("@EDType", "Pole Display");
                        cmd.Parameters.AddWithValue("@MName", mname);
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 50);
                        cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // The procedure's `@TEXTRETURN` output, up to 50 characters, is shown as
                        // the result of the save.
                        MessageBox.Show(cmd.Parameters["@TEXTRETURN"].Value.ToString(), "OUTPUT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtMsgL1.Focus();
                    }
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message); return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); return;
            }
            finally
            {
                con.Close();
            }
        }

        void PDSELECT()
        {
            try
            {
                // Every output parameter is declared, but only the six pole display values are
                // copied into the controls below.
                cmd = new SqlCommand("SP_EDSELECT", con);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "Pole Display");
                cmd.Parameters.AddWithValue("@EDType", "Pole Display");
                cmd.Parameters.AddWithValue("@MName", mname);
                cmd.Parameters.AddWithValue("@Firm", firm);
                cmd.Parameters.Add("@Activate", SqlDbType.Bit);
                cmd.Parameters.Add("@MsgL1", SqlDbType.NVarChar, 45);
                cmd.Parameters.Add("@MsgL2", SqlDbType.NVarChar, 45);
                cmd.Parameters.Add("@SetDefault", SqlDbType.Bit);
                cmd.Parameters.Add("@ComPort", SqlDbType.VarChar, 15);
                cmd.Parameters.Add("@CodePage", SqlDbType.VarChar, 12);
                cmd.Parameters.Add("@StartSequence", SqlDbType.Int);
                cmd.Parameters.Add("@EndSequence", SqlDbType.Int);
                cmd.Parameters.Add("@OutputString", SqlDbType.NVarChar, 45);
                cmd.Parameters.Add("@CommParameterSetting", SqlDbType.VarChar, 45);
                cmd.Parameters.Add("@SerialPort", SqlDbType.VarChar, 20);
                cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 35);
                cmd.Parameters["@Activate"].Direction = ParameterDirection.Output;
                cmd.Parameters["@MsgL1"].Direction = ParameterDirection.Output;
                cmd.Parameters["@MsgL2"].Direction = ParameterDirection.Output;
                cmd.Parameters["@SetDefault"].Direction = ParameterDirection.Output;
                cmd.Parameters["@ComPort"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CodePage"].Direction = ParameterDirection.Output;
                cmd.Parameters["@StartSequence"].Direction = ParameterDirection.Output;
                cmd.Parameters["@EndSequence"].Direction = ParameterDirection.Output;
                cmd.Parameters["@OutputString"].Direction = ParameterDirection.Output;
                cmd.Parameters["@CommParameterSetting"].Direction = ParameterDirection.Output;
                cmd.Parameters["@SerialPort"].Direction = ParameterDirection.Output;
                cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // An empty or NULL `@TEXTRETURN` counts as "no saved row" and leaves the controls
                // as they are, including the default code page 932. A NULL flag here would make
                // `Convert.ToBoolean` throw, and the catch would show it.
                if (!string.IsNullOrEmpty(cmd.Parameters["@TEXTRETURN"].Value.ToString()))
                {
                    chkActivatePD.Checked = Convert.ToBoolean(cmd.Parameters["@Activate"].Value.ToString());
                    txtMsgL1.Text = cmd.Parameters["@MsgL1"].Value.ToString();
                    txtMsgL2.Text = cmd.Parameters["@MsgL2"].Value.ToString();
                    chkPDMsgDefault.Checked = Convert.ToBoolean(cmd.Parameters["@SetDefault"].Value.ToString());
                    cmbPDCOMPORT.Text = cmd.Parameters["@ComPort"].Value.ToString();
                    txtCodePage.Text = cmd.Parameters["@CodePage"].Value.ToString();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message); return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); return;
            }
            finally
            {
                con.Close();
            }
        }
        private void tabED_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Coming back to the first tab reloads the saved values, which throws away any
                // edits not yet saved on that tab.
                if (tabED.SelectedIndex == 0)
                {
                    PDSELECT();
                    ActiveControl = chkActivatePD;
                }
            }
            catch (SqlException ex)
            { MessageBox.Show(ex.Message); return; }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); return; }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Because `KeyPreview` is on, this handler sees keys before the focused control does.
        /// </summary>
        private void External_Device_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult result1 = MessageBox.Show("Do You want to Close ?", "Warning", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if (result1 == DialogResult.OK)
                {
                    this.Close();
                }
                if (result1 == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Enter is suppressed so controls never receive it. Focus moves forward to the next
            // tab-stop control, searching nested controls and wrapping past the last one.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

    }
}
