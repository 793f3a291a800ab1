using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IxvaRo.Tests
{
    public class LoaderTests
    {
        /// <summary>
        /// Shows the Loader, enters the desk number and clicks Connect.
        /// </summary>
        private static void Connect(Loader loader, int desk)
        {
            loader.Show();
            Private.Get<NumericUpDown>(loader, "deskNumericUpDown").Value = desk;
            Private.Click(loader, "connectToDesk_Click");
        }

        private static string WinvncRunning()
        {
            // -f matches the whole command line. Empty output means no such process.
            return Machine.Shell("pgrep", "-f", "winvnc.exe -connect");
        }

        [Fact]
        public void DeskNumberAndEnterConnectToTheHelpDeskAndTheToolbarShowsTheDesk()
        {
            using (new Machine())
            using (HelpDesk desk = new HelpDesk(5500))
            using (Dialogs dialogs = new Dialogs())
            using (Loader loader = new Loader())
            {
                loader.Show();
                NumericUpDown box = Private.Get<NumericUpDown>(loader, "deskNumericUpDown");
                box.Value = 1;
                // '\r' is the Enter key.
                Private.Call(loader, "key_Press", box, new KeyPressEventArgs('\r'));

                Assert.Equal(DialogResult.OK, loader.DialogResult);
                Assert.Equal("RFB 003.008", desk.Received);
                Assert.Equal("127.0.0.1:5500", Statics.Address);
                Manager manager = Toolbar.Open();
                Assert.Equal("Desk: 1", Toolbar.Item<Label>(manager, "desklabel").Text);
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void AdvancedAddressAfterF5ConnectsAndTheToolbarShowsTheAddress()
        {
            using (new Machine())
            using (HelpDesk desk = new HelpDesk(5500))
            using (Dialogs dialogs = new Dialogs())
            using (Loader loader = new Loader())
            {
                loader.Show();
                CheckBox advanced = Private.Get<CheckBox>(loader, "advancedCheckbox");
                Assert.False(advanced.Visible);
                // True means F5 was handled, and handling it reveals the advanced checkbox.
                Assert.True((bool)Private.Call(loader, "ProcessCmdKey", new Message(), Keys.F5));
                Assert.True(advanced.Visible);
                advanced.Checked = true;
                Private.Get<TextBox>(loader, "ipBlock0").Text = "127";
                Private.Get<TextBox>(loader, "ipBlock1").Text = "0";
                Private.Get<TextBox>(loader, "ipBlock2").Text = "0";
                Private.Get<TextBox>(loader, "ipBlock3").Text = "1";
                Private.Get<TextBox>(loader, "ipPort").Text = "5500";
                Private.Click(loader, "connectToDesk_Click");

                Assert.Equal(DialogResult.OK, loader.DialogResult);
                Assert.Equal("RFB 003.008", desk.Received);
                Manager manager = Toolbar.Open();
                Assert.Equal("IP: 127.0.0.1:5500", Toolbar.Item<Label>(manager, "desklabel").Text);
                Toolbar.Close(manager);
            }
        }

        [Fact]
        public void AddressBlocksKeepDigitsAndLocalConnectionFillsTheNetworkWithoutAPort()
        {
            // No Machine is made here, because no tool runs.
            using (Loader loader = new Loader())
            {
                loader.Show();
                Private.Get<CheckBox>(loader, "advancedCheckbox").Checked = true;
                TextBox port = Private.Get<TextBox>(loader, "ipPort");
                port.Text = "55a0";
                // Non-digits are dropped: "55a0" gives "550", and "1.2." gives "12".
                Assert.Equal("550", port.Text);
                TextBox block = Private.Get<TextBox>(loader, "ipBlock0");
                block.Text = "1.2.";
                Assert.Equal("12", block.Text);

                CheckBox local = Private.Get<CheckBox>(loader, "localCheckBox");
                local.Checked = true;
                // Local connection fills the first two blocks with 192.168 and hides the port.
                // Unchecking clears the blocks and shows the port again.
                Assert.Equal("192", Private.Get<TextBox>(loader, "ipBlock0").Text);
                Assert.Equal("168", Private.Get<TextBox>(loader, "ipBlock1").Text);
                Assert.False(port.Visible);

                local.Checked = false;
                Assert.Equal("", Private.Get<TextBox>(loader, "ipBlock0").Text);
                Assert.True(port.Visible);
            }
        }

        [Fact]
        public void NumberOutsideTheHelpDesksIsRefusedAndTheLoaderStays()
        {
            using (new Machine())
            using (Dialogs dialogs = new Dialogs())
            using (Loader loader = new Loader())
            {
                // 4500 is not a help desk number, so nothing is started.
                Connect(loader, 4500);

                Assert.True(dialogs.Saw("Oops!: The number you entered: \"4500\", is not a valid help desk number."));
                Assert.NotEqual(DialogResult.OK, loader.DialogResult);
                Assert.True(loader.Visible);
            }
        }

        [Fact]
        public void MissingCriticalFileIsLoggedAndTheProgramExitsWithoutConnecting()
        {
            // winvnc.exe is moved in the program folder, not in Machine. The finally must put it
            // back or later tests fail. The log is deleted first so only this run is read.
            string winvnc = Statics.ProgramPath + "/winvnc.exe";
            string log = Statics.ProgramPath + "/IxvaRo.log";
            File.Delete(log);
            File.Move(winvnc, winvnc + ".away");
            try
            {
                using (new Machine())
                using (HelpDesk desk = new HelpDesk(5500))
                using (Dialogs dialogs = new Dialogs())
                using (Loader loader = new Loader())
                {
                    Connect(loader, 1);

                    Assert.True(dialogs.Saw("Critical Error: Missing critical files needed for the help desk to function."));
                    Assert.Contains("Missing critical files: winvnc.exe", File.ReadAllText(log));
                    Assert.False(loader.Visible);
                    Assert.False(dialogs.Saw("Connecting"));
                }
            }
            finally
            {
                File.Move(winvnc + ".away", winvnc);
                // A missing file ends the program with Application.Exit. This takes the quit
                // message it leaves before the next test's dialog.
                Toolbar.AfterExit();
            }
        }

        [Fact]
        public void UnansweredConnectionTimesOutWithTheNoticeAndTheLoaderComesBack()
        {
            using (new Machine())
            using (Dialogs dialogs = new Dialogs())
            using (Loader loader = new Loader())
            {
                Connect(loader, 2);

                Assert.True(dialogs.Saw("Notice...: FinalTimeOut"));
                Assert.NotEqual(DialogResult.OK, loader.DialogResult);
                Assert.True(loader.Visible);
                // No winvnc may be left running after a timeout.
                Assert.Equal("", WinvncRunning());
            }
        }

        [Fact]
        public void ConnectionAttemptEndsAtOnceOnAnEmptyAddressAndOnCancel()
        {
            using (new Machine())
            using (Dialogs dialogs = new Dialogs())
            {
                using (ConnectionAttempt attempt = new ConnectionAttempt(true, "", "", false))
                {
                    // An empty address ends the dialog before anything starts.
                    Assert.Equal(DialogResult.Cancel, attempt.ShowDialog());
                }

                // None keeps the Cancel that cancel_Click sets, instead of overwriting it with OK.
                dialogs.Answer = form =>
                {
                    Private.Click(form, "cancel_Click");
                    return DialogResult.None;
                };
                Stopwatch waited = Stopwatch.StartNew();
                using (ConnectionAttempt attempt = new ConnectionAttempt(true, "127.0.0.1:5501", "2", false))
                {
                    Assert.Equal(DialogResult.Cancel, attempt.ShowDialog());
                }
                // Far below the timeout, so Cancel ended the wait rather than the timeout.
                Assert.True(waited.Elapsed.TotalSeconds < 5);
                Assert.False(dialogs.Saw("FinalTimeOut"));
                Assert.Equal("", WinvncRunning());
            }
        }

        [Fact]
        public void HelpDeskMapGivesNothingForAnUnlistedNumberOrAMissingFile()
        {
            using (new Machine())
            {
                string map = Statics.ProgramPath + "/helpdesk_map.txt";
                Assert.Equal("127.0.0.1:5501", VNCConnection.GetHelpDeskAddress(2, map));
                // An unlisted number and a missing map file both give "" rather than throwing.
                Assert.Equal("", VNCConnection.GetHelpDeskAddress(3999, map));
                Assert.Equal("", VNCConnection.GetHelpDeskAddress(1, map + ".missing"));
            }
        }
    }
}
