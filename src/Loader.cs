using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace IxvaRo
{
    public partial class Loader : Form
    {
        public Loader()
        {
            InitializeComponent();
            Statics.Disconnecting = false;
            // Blanking Text lets useDeskNumber tell "nothing typed" apart from a typed number.
            deskNumericUpDown.Text = "";
            // Hooked here rather than in the designer. It is the only digit filter on the desk
            // box, and it makes Enter start the connection.
            deskNumericUpDown.KeyPress += key_Press;
        }

        /// <summary>
        /// Toggles the visibility of the advanced checkbox when the F5 key is pressed.
        /// </summary>
        /// <param name="msg">The msg.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F5)
            {
                if (!advancedCheckbox.Visible)
                {
                    advancedCheckbox.Visible = true;
                }
                else
                {
                    advancedCheckbox.Visible = false;
                }
                // Returning true consumes F5, so the focused control never sees it.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Toggles between entering a help desk number versus entering an ip address and a port.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void advanced_checkbox_CheckedChanged(object sender, EventArgs e)
        {
            ipBlock0.Text = "";
            ipBlock1.Text = "";
            ipBlock2.Text = "";
            ipBlock3.Text = "";
            ipPort.Text = "";
            // Unchecking raises localCheckBox_CheckedChanged. advancedCheckbox.Checked already
            // holds its new value at that point, so that handler only resets the address controls
            // when advanced mode is being entered.
            localCheckBox.Checked = false;
            if (advancedCheckbox.Checked)
            {
                loaderLabel.Text = "Enter Help Desk IP:";

                deskNumericUpDown.Visible = false;
                deskNumericUpDown.Enabled = false;

                localCheckBox.Visible = true;
                localCheckBox.Enabled = true;

                ipBlock0.Visible = true;
                ipBlock0.Enabled = true;
                ipBlock1.Visible = true;
                ipBlock1.Enabled = true;
                ipBlock2.Visible = true;
                ipBlock2.Enabled = true;
                ipBlock3.Visible = true;
                ipBlock3.Enabled = true;
                portLabel.Visible = true;
                ipPort.Visible = true;
                ipPort.Enabled = true;
                ipBlock0.Focus();
            }
            else
            {
                loaderLabel.Text = "Enter Help Desk Number:";

                localCheckBox.Visible = false;
                localCheckBox.Enabled = false;

                ipBlock0.Enabled = false;
                ipBlock0.Visible = false;
                ipBlock1.Enabled = false;
                ipBlock1.Visible = false;
                ipBlock2.Enabled = false;
                ipBlock2.Visible = false;
                ipBlock3.Enabled = false;
                ipBlock3.Visible = false;
                portLabel.Visible = false;
                ipPort.Enabled = false;
                ipPort.Visible = false;

                deskNumericUpDown.Enabled = true;
                deskNumericUpDown.Visible = true;
                deskNumericUpDown.Focus();
            }
        }

        /// <summary>
        /// Toggles between a local connection versus an remote connection.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void localCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (localCheckBox.Checked)
            {
                // Setting "168" raises ipBlock1_TextChanged, whose three-character rule also moves
                // focus on. Only the last two blocks are left to type, and no port is asked for.
                ipBlock0.Text = "192";
                ipBlock1.Text = "168";
                portLabel.Visible = false;
                ipPort.Enabled = false;
                ipPort.Visible = false;
                ipBlock2.Focus();
            }
            else
            {
                // This acts only while the address entry is shown. When leaving advanced mode, the
                // else branch of advanced_checkbox_CheckedChanged hides these controls instead.
                if (!localCheckBox.Checked && advancedCheckbox.Checked)
                {
                    ipBlock0.Text = "";
                    ipBlock1.Text = "";
                    ipBlock2.Text = "";
                    ipBlock3.Text = "";
                    ipPort.Text = "";
                    portLabel.Visible = true;
                    ipPort.Visible = true;
                    ipPort.Enabled = true;
                    ipBlock0.Focus();
                }
            }
        }

        /// <summary>
        /// This handles the deskNumericUpDown key press: only digits and control keys are
        /// accepted, and the enter key starts the connection.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void key_Press(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            // Enter is a control character, so the filter above lets it through. It also starts
            // the connection without a click on the button.
            if (e.KeyChar == '\r')
            {
                connectToDesk_Click(sender, e);
            }
        }

        /// <summary>
        /// Restricts the length of the Desk NumericUpDown box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void deskNumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Back && e.KeyData != Keys.Delete && e.KeyData != Keys.Return)
            {
                // The cap of 4 matches the control's Maximum of 9999. Back, Delete and Return are
                // let through so a full box can still be edited and submitted.
                if (deskNumericUpDown.Text.Length >= 4 || e.KeyCode == Keys.Subtract)
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// This ensures that the IP address section of the form and the Port section of the form
        /// are only numbers.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        private void textBoxFilter(object sender)
        {
            // Any non-TextBox sender returns unchanged. Pasting "1a2" leaves "12".
            TextBox tb = sender as TextBox;
            if (tb == null)
            {
                return;
            }
            // Filter non-digits.
            // We need to traverse the string backwards so as direct chars in the text
            // can be deleted without loosing track of the index. Setting Text re-enters this
            // filter, which may shorten the text below i, so i is checked against the length.
            for (int i = tb.Text.Length - 1; i > -1; i--)
            {
                // Throw away non-digit characters.
                if (i < tb.Text.Length && !Char.IsDigit(tb.Text[i]))
                {
                    // Remove the char.
                    tb.Text = tb.Text.Remove(i, 1);
                    // Move cursor to the end.
                    tb.SelectionStart = tb.Text.Length;
                    tb.SelectionLength = 0;
                }
            }
        }

        /// <summary>
        /// Handles the IP block first block text changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ipBlock0_TextChanged(object sender, EventArgs e)
        {
            textBoxFilter(sender);
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the ipBlock0 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void ipBlock0_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Focus moves on with either period key. Any '.' that ends up in a block is stripped
            // by textBoxFilter.
            if (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal)
            {
                ipBlock1.Focus();
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the ipBlock1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ipBlock1_TextChanged(object sender, EventArgs e)
        {
            textBoxFilter(sender);
            // Three characters match the block's MaxLength, so a full block moves focus to the
            // next one.
            if (ipBlock1.Text.Length == 3)
            {
                ipBlock2.Focus();
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the ipBlock1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void ipBlock1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Backspace in an empty block steps back to the previous one, so a whole address can
            // be erased with one key.
            if (e.KeyCode == Keys.Back)
            {
                if (ipBlock1.Text.Length == 0)
                {
                    ipBlock0.Focus();
                }
            }
            if (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal)
            {
                ipBlock2.Focus();
            }
        }

        /// <summary>
        /// Handles the ipBlock2 Text changed event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ipBlock2_TextChanged(object sender, EventArgs e)
        {
            textBoxFilter(sender);
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the ipBlock2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void ipBlock2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (ipBlock2.Text.Length == 0)
                {
                    ipBlock1.Focus();
                }
            }
            if (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal)
            {
                ipBlock3.Focus();
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the ipBlock3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ipBlock3_TextChanged(object sender, EventArgs e)
        {
            textBoxFilter(sender);
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the ipBlock3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void ipBlock3_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (ipBlock3.Text.Length == 0)
                {
                    ipBlock2.Focus();
                }
            }
            // In local mode the port box is hidden, so focus skips straight to the connect button.
            if (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemSemicolon)
            {
                if (localCheckBox.Checked)
                {
                    connectToDesk.Focus();
                    return;
                }
                ipPort.Focus();
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the ipPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ipPort_TextChanged(object sender, EventArgs e)
        {
            textBoxFilter(sender);
            // Four characters match ipPort's MaxLength, so a port has at most four digits. Once it
            // is full, focus moves to the connect button.
            if (ipPort.Text.Length == 4)
            {
                connectToDesk.Focus();
            }
        }

        /// <summary>
        /// Handles the PreviewKeyDown event of the ipPort control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PreviewKeyDownEventArgs"/> instance containing the event data.</param>
        private void ipPort_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (ipPort.Text.Length == 0)
                {
                    ipBlock3.Focus();
                }
            }
        }

        /// <summary>
        /// Handles the connect to desk button click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void connectToDesk_Click(object sender, EventArgs e)
        {
            // This runs before any address is built or any winvnc process is stopped.
            if (!criticalFilesCheck())
            {
                return;
            }
            string address = "";
            string deskNumber = "";

            if (advancedCheckbox.Checked)
            {
                address = usedAdvanced();
            }
            else
            {
                // NumericUpDown.Value is a decimal, so it is rounded before conversion. The
                // Maximum of 9999 and the four-character cap in deskNumericUpDown_KeyDown keep it
                // inside int range.
                int deskConversion = Convert.ToInt32(Math.Round(deskNumericUpDown.Value, 0));
                address = useDeskNumber(deskConversion);
                // This stays "" in advanced mode, so ConnectionAttempt gets a number only when the
                // desk number path was used.
                deskNumber = Convert.ToString(deskConversion);
            }
            // Foreign servers are stopped before the connection dialog opens.
            winvncChecking();

            // The launcher stays hidden while the modal dialog is open. OK passes the result on,
            // and anything else resets the desk box and shows the launcher again.
            Hide();
            ConnectionAttempt dialog = new ConnectionAttempt(true, address, deskNumber, advancedCheckbox.Checked);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Value is reset before Text is cleared, so the box shows empty rather than 0, as
                // it does after the constructor runs.
                deskNumericUpDown.Value = 0;
                deskNumericUpDown.Text = "";
                Show();
            }
        }

        /// <summary>
        /// This figures out the desk number conversion for those who don't want to remember the
        /// help desk IP addresses but want to help out the help desk over the internet.
        /// </summary>
        /// <returns></returns>
        private string useDeskNumber(int deskNumber)
        {
            // Actual conversion done in the VNCConnection.GetHelpDeskAddress static method.
            if (string.IsNullOrEmpty(deskNumericUpDown.Text))
            {
                return "";
            }
            // The control accepts up to 9999, so only 1 to 3999 counts as a help desk number. For
            // example, 4500 shows the message and yields an empty address.
            if (deskNumber > 3999 || deskNumber < 1)
            {
                MessageBox.Show("The number you entered: \"" + Convert.ToString(deskNumber) + "\", is not a valid help desk number.", "Oops!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
            // The map file is read from the program folder.
            string path = Statics.ProgramPath + "\\helpdesk_map.txt";
            string deskIP = VNCConnection.GetHelpDeskAddress(deskNumber, path);
            return deskIP;
        }

        /// <summary>
        /// This handles the fact that the person wants to use the advanced connection panel.
        /// Meaning that they have used the local connection button and did not modify the five
        /// textboxes or they used the keyboard combination to open the panel for a custom
        /// connection.
        /// </summary>
        /// <returns></returns>
        private string usedAdvanced()
        {
            string deskIP = $"{ipBlock0.Text}.{ipBlock1.Text}.{ipBlock2.Text}.{ipBlock3.Text}";
            if (!string.IsNullOrEmpty(ipPort.Text))
            {
                deskIP += ":" + ipPort.Text;
            }
            return deskIP;
        }

        /// <summary>
        /// Stops any running winvnc process that is not the one shipped with this program.
        /// </summary>
        private void winvncChecking()
        {
            // Matched by process name without ".exe".
            Process[] instances = Process.GetProcessesByName("winvnc");
            if (instances.Length >= 1)
            {
                // WinVNC is running, make sure it's the right one!
                string ourPath = (Statics.ProgramPath + "\\winvnc.exe").ToLower();
                foreach (Process process in instances)
                {
                    // Each Process is disposed after it is checked, whether or not it is killed.
                    using (process)
                    {
                        // Paths are compared in lower case, so only the winvnc.exe in ProgramPath
                        // is left running. One whose module cannot be read (another account or
                        // bitness) cannot be shown to be ours, so it counts as an extra one.
                        string fileName = "";
                        try
                        {
                            fileName = process.MainModule.FileName;
                        }
                        catch (Win32Exception)
                        {
                        }
                        if (fileName.ToLower() != ourPath)
                        {
                            // An extra one, kill it (we can't trust this one)
                            try
                            {
                                process.Kill();
                            }
                            catch (Win32Exception)
                            {
                                // Failed to kill process, ignore
                            }
                            catch (InvalidOperationException)
                            {
                                // Thrown if the process ends before we can kill it.
                                // Means it's fine, we just ignore it
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This solves the problem of ever accidentally deleting any of the basic critical files that
        /// the help desk needs in order to function. That's all this statically does.
        /// </summary>
        /// <returns>False when a file is missing and the program is exiting.</returns>
        private bool criticalFilesCheck()
        {
            // Check if all critical files required to run the help desk exist, if not ask them to redownload it.
            List<string> failedChecking = new List<string>();
            if (!File.Exists(Statics.ProgramPath + "\\logging.dll"))
            {
                failedChecking.Add("logging.dll");
            }
            // Either hook DLL is enough; the entry is added only when both are absent.
            if (!File.Exists(Statics.ProgramPath + "\\vnchooks.dll") && !(File.Exists(Statics.ProgramPath + "\\schook.dll")))
            {
                failedChecking.Add("Hook DLL File (vnchooks.dll or schook.dll)");
            }
            if (!File.Exists(Statics.ProgramPath + "\\winvnc.exe"))
            {
                failedChecking.Add("winvnc.exe");
            }
            if (!File.Exists(Statics.ProgramPath + "\\SecureVNCPlugin.dsm"))
            {
                failedChecking.Add("SecureVNCPlugin.dsm");
            }
            if (!File.Exists(Statics.ProgramPath + "\\Server_ClientAuth.pubkey"))
            {
                failedChecking.Add("Server_ClientAuth.pubkey");
            }
            if (failedChecking.Count > 0)
            {
                // Missing names are joined with " | ", for example "winvnc.exe |
                // SecureVNCPlugin.dsm".
                LogWriter.LogEntry("Missing critical files: " + string.Join(" | ", failedChecking.ToArray()));
                MessageBox.Show("Missing critical files needed for the help desk to function. Please try downloading the help desk again.", "Critical Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Application.Exit();
                return false;
            }
            return true;
        }
    }
}
