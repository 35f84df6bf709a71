/*
 * Tests the System settings page and the password dialog against the process-wide system module
 * from lmModules and the static address and port of lmTCPClient. Each test saves the fields it
 * will change, sets known values, and opens a fresh page whose Load handler fills the controls
 * from that data. It then drives the page through text boxes with Enter, clicks and radio buttons,
 * asserts on the module, and restores the saved values in a finally block. The data is shared by
 * the whole process, so the class joins the Singletons collection, which stops xUnit from running
 * it in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using lmComm;
using lmCore;
using lmUtility;
using renbeRen;
using renbeRen.solvaTor.Helper;
using Xunit;
using static Program.Tests.Reach;

namespace Program.Tests
{
    /// <summary>The System page on the shared system module (only a failed save opens a message box).</summary>
    [Collection("Singletons")]
    public class SystemTests
    {

        private static lmSystemModule System_
        {
            // Every call returns the same module, so a change made through one page is seen by
            // every page and every test.
            get { return lmModules.GetInstance().system; }
        }

        /// <summary>Opens the page: its Load handler fills it from the data.</summary>
        private static FormSystem OpenPage()
        {
            lmMultiLanguage.ExportLangPackages();
            var page = new FormSystem();
            // OnLoad is protected on Form, so it is invoked by reflection; the page is never
            // shown, and this call runs its Load handler.
            typeof(Form).GetMethod("OnLoad", Any).Invoke(page, new object[] { EventArgs.Empty });
            return page;
        }

        /// <summary>Types text into a box of the page and presses Enter.</summary>
        private static void Enter(FormSystem page, string box, string text)
        {
            TextBox textBox = Field<TextBox>(page, box);
            textBox.Text = text;
            PressEnter(textBox);
        }

        private static void Click(FormSystem page, string button)
        {
            // The class name is needed because the local Click, which takes a page and a button
            // name, hides Reach.Click.
            Reach.Click(Field<Control>(page, button));
        }

        /// <summary>renbeRen.Program.startupDir (the class is internal).</summary>
        private static FieldInfo StartupDir
        {
            // startupDir is static, so it is read and written with a null target.
            get { return typeof(FormSystem).Assembly.GetType("renbeRen.Program").GetField("startupDir"); }
        }

        private static byte[] Binary(string password)
        {
            // The expected passwords are built by the same conversion the module's stored values
            // are compared with, so byte arrays can be compared directly.
            return lmCommProtocol.lmPassword2Binary(password);
        }

        [Fact]
        public void OpeningThePageShowsTheModesTheCurrentModeAndTheDeviceId()
        {
            // The names array is edited in place, so a copy is kept; call and id are replaced
            // outright, so keeping the old references is enough.
            string[] names = (string[])System_._deviceModeNames.Clone();
            short call = System_._deviceModeCall;
            byte[] id = System_._deviceId;
            try
            {
                for (short i = 0; i < 9; i++)
                {
                    // Each name is padded to 20 characters, and the page is expected to show it
                    // without the padding.
                    System_._deviceModeNames[i] = ("Song " + (i + 1)).PadRight(20);
                }
                System_._deviceModeCall = 4;
                System_._deviceId = new byte[] { 0x0A, 0xBC, 0x01, 0xFF };
                FormSystem page = OpenPage();

                ComboBox modes = Field<ComboBox>(page, "comboBox1");
                Assert.Equal(9, modes.Items.Count);
                // Items read "number-name" with a 1-based number, so index 2 is "3-Song 3".
                Assert.Equal("3-Song 3", modes.Items[2]);
                // The selection matches _deviceModeCall, 4, while the label shows it 1-based as 5.
                Assert.Equal(4, modes.SelectedIndex);
                Assert.Equal("Song 5", Field<TextBox>(page, "textBox5").Text);
                Assert.EndsWith(": 5", Field<Control>(page, "labelCurrDeviceMode").Text);
                // The id bytes appear as uppercase hex with no separators.
                Assert.Equal("0ABC01FF", Field<TextBox>(page, "textBox6").Text);

                // Browsing shows the picked mode's name without its padding.
                modes.SelectedIndex = 7;
                Assert.Equal("Song 8", Field<TextBox>(page, "textBox5").Text);
                // Browsing the list leaves the stored current mode at 4.
                Assert.Equal(4, System_._deviceModeCall);
            }
            finally
            {
                names.CopyTo(System_._deviceModeNames, 0);
                System_._deviceModeCall = call;
                System_._deviceId = id;
            }
        }

        [Fact]
        public void RadioPairsShowTheDataAndWriteOnlyTheUsersChoice()
        {
            bool autoLock = System_._isAutoLockKeyboard;
            bool remote = System_._isEnableRemote;
            try
            {
                System_._isAutoLockKeyboard = true;
                System_._isEnableRemote = false;
                FormSystem page = OpenPage();
                Assert.True(Field<RadioButton>(page, "rdoEnableAutoKeyLock").Checked);
                Assert.True(Field<RadioButton>(page, "rdoOFF").Checked);

                // Checking the other button of each pair writes that choice into the module.
                Field<RadioButton>(page, "rdoDisableAutoKeyLock").Checked = true;
                Field<RadioButton>(page, "rdoON").Checked = true;
                Assert.False(System_._isAutoLockKeyboard);
                Assert.True(System_._isEnableRemote);

                // Reloading the page from other data does not write the data back.
                System_._isAutoLockKeyboard = true;
                // After the reload the page follows the data, with the enable button checked
                // again.
                page.InitUIFromData(false);
                Assert.True(System_._isAutoLockKeyboard);
                Assert.True(Field<RadioButton>(page, "rdoEnableAutoKeyLock").Checked);
            }
            finally
            {
                System_._isAutoLockKeyboard = autoLock;
                System_._isEnableRemote = remote;
            }
        }

        [Fact]
        public void AWrongKeyLockPasswordKeepsTheLockAndTheRightOneClearsIt()
        {
            byte[] stored = System_._keyboardLockPassword;
            try
            {
                System_._keyboardLockPassword = Binary("2468");
                FormSystem page = OpenPage();
                var flags = new List<bool>();
                // The handler records each flag and passes it back to SetInputKeyLockPasswordMode,
                // so the page reacts to its own request.
                page.RegisterSetKeyLockPasswordModeHandler((s, e) =>
                {
                    flags.Add(((InputKeyLockPasswordModeEventArgs)e)._isLockKey);
                    page.SetInputKeyLockPasswordMode(((InputKeyLockPasswordModeEventArgs)e)._isLockKey);
                });
                // Lock mode disables the user panel.
                page.SetInputKeyLockPasswordMode(true);
                Control users = Field<Control>(page, "panelUser");
                Assert.False(users.Enabled);

                // An empty entry and a wrong one raise no event, keep the panel disabled, clear
                // the box and start the timer.
                Enter(page, "textBox7", "");
                Enter(page, "textBox7", "1357");
                Assert.Empty(flags);
                Assert.False(users.Enabled);
                Assert.True(Field<Timer>(page, "timer").Enabled);
                Assert.Equal("", Field<TextBox>(page, "textBox7").Text);

                // The stored password raises a single event with false, re-enables the panel and
                // stops the timer.
                Enter(page, "textBox7", "2468");
                Assert.Equal(new[] { false }, flags.ToArray());
                Assert.True(users.Enabled);
                Assert.False(Field<Timer>(page, "timer").Enabled);
            }
            finally
            {
                System_._keyboardLockPassword = stored;
            }
        }

        [Fact]
        public void AdministratorStaysDisabledUntilTheSystemPasswordIsRight()
        {
            byte[] stored = System_._systemAuthorityPassword;
            lmUser user = System_._user;
            try
            {
                System_._systemAuthorityPassword = Binary("135790");
                // At User level the Administrator button starts disabled.
                System_._user = lmUser.User;
                FormSystem page = OpenPage();
                RadioButton admin = Field<RadioButton>(page, "rdoAdmin");
                Assert.False(admin.Enabled);

                // A password one digit off is refused.
                Enter(page, "textBox4", "135791");
                Assert.False(admin.Enabled);
                Enter(page, "textBox4", "135790");
                Assert.True(admin.Enabled);

                admin.Checked = true;
                // Choosing Administrator writes Admin to the module.
                Assert.Equal(lmUser.Admin, System_._user);
                // Choosing Administrator locks the button again.
                Assert.False(admin.Enabled);
            }
            finally
            {
                System_._systemAuthorityPassword = stored;
                System_._user = user;
            }
        }

        [Fact]
        public void TheOldPasswordPanelsOpenTheNewBoxesOnlyForTheStoredPassword()
        {
            byte[] keyLock = System_._keyboardLockPassword;
            byte[] sys = System_._systemAuthorityPassword;
            try
            {
                System_._keyboardLockPassword = Binary("1111");
                System_._systemAuthorityPassword = Binary("222222");
                FormSystem page = OpenPage();
                // textBox1 takes the old key lock password and is given a wrong one; textBox8
                // takes the old system password and is given the right one, so only textBox9
                // opens.
                Enter(page, "textBox1", "1112");
                Enter(page, "textBox8", "222222");
                Assert.False(Field<TextBox>(page, "textBox2").Enabled);
                Assert.True(Field<TextBox>(page, "textBox9").Enabled);

                // Editing the old password locks the new boxes again.
                Field<TextBox>(page, "textBox8").Text = "22222";
                Assert.False(Field<TextBox>(page, "textBox9").Enabled);
            }
            finally
            {
                System_._keyboardLockPassword = keyLock;
                System_._systemAuthorityPassword = sys;
            }
        }

        [Fact]
        public void ThePasswordDialogStoresANewPasswordOnlyAfterTheOldOneAndTwoMatchingEntries()
        {
            byte[] keyLock = System_._keyboardLockPassword;
            byte[] sys = System_._systemAuthorityPassword;
            try
            {
                System_._keyboardLockPassword = Binary("4321");
                System_._systemAuthorityPassword = Binary("654321");
                var dialog = new FormModifyPassword(PasswordType.KeyboardLock);
                // One dialog serves several attempts, and every call overwrites all three boxes
                // before ModifyPassword runs, so no text is left over from an earlier attempt.
                Func<string, string, string, bool> modify = (oldText, newText, confirm) =>
                {
                    Field<TextBox>(dialog, "textBoxOld").Text = oldText;
                    Field<TextBox>(dialog, "textBoxNew").Text = newText;
                    Field<TextBox>(dialog, "textBoxConfirm").Text = confirm;
                    return dialog.ModifyPassword();
                };
                // A wrong old password, a confirmation that differs and a three-digit password are
                // each refused, and the stored value stays the same.
                Assert.False(modify("4322", "1234", "1234"));
                Assert.False(modify("4321", "1234", "1235"));
                Assert.False(modify("4321", "123", "123"));
                Assert.Equal(Binary("4321"), System_._keyboardLockPassword);
                // The right old password with two matching four-digit entries is stored.
                Assert.True(modify("4321", "1234", "1234"));
                Assert.Equal(Binary("1234"), System_._keyboardLockPassword);

                // The system password takes six digits, so four are refused.
                dialog = new FormModifyPassword(PasswordType.SystemAuthority);
                Assert.False(modify("654321", "1234", "1234"));
                Assert.True(modify("654321", "112233", "112233"));
                Assert.Equal(Binary("112233"), System_._systemAuthorityPassword);
                // Changing the system password leaves the key lock password as set above.
                Assert.Equal(Binary("1234"), System_._keyboardLockPassword);
            }
            finally
            {
                System_._keyboardLockPassword = keyLock;
                System_._systemAuthorityPassword = sys;
            }
        }

        [Fact]
        public void ASavedBackupAppearsInTheListAndLoadingItRaisesTheDownload()
        {
            // The page's startup folder is pointed at a unique temporary folder, and the finally
            // block restores the old folder and deletes the temporary one.
            string startupDir = (string)StartupDir.GetValue(null);
            string dir = Path.Combine(Path.GetTempPath(), "SystemTests" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            try
            {
                StartupDir.SetValue(null, dir);
                FormSystem page = OpenPage();
                int downloads = 0;
                page.RegisterDownloadDataToDevice((s, e) => downloads++);
                DataGridView grid = Field<DataGridView>(page, "dgvFile");
                TextBox name = Field<TextBox>(page, "textBoxFileName");
                Assert.Equal(0, grid.Rows.Count);

                name.Text = "older";
                Click(page, "btnSave");
                name.Text = "live";
                Click(page, "btnSave");
                // Each save adds a row, and column 1 of the second row holds the name "live".
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("live", grid.Rows[1].Cells[1].Value);

                // A save that fails (here into a folder that is not there) tells the user.
                string shown = null;
                // The error box is modal and would block the test; the timer's ticks still run
                // during its modal loop, so the tick records the box's title and closes it.
                using (Timer closer = new Timer())
                {
                    closer.Interval = 50;
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms)
                        {
                            if (box.Modal) { shown = box.Text; box.Close(); break; }
                        }
                    };
                    closer.Start();
                    // The save targets a subfolder that does not exist, so it fails.
                    name.Text = "missing" + Path.DirectorySeparatorChar + "live";
                    Click(page, "btnSave");
                }
                // The title must equal the localized "Error" string.
                Assert.Equal(lmResource.GetInstance()._strDict["Error"], shown);

                // A name with no file behind it downloads nothing.
                name.Text = "missing";
                // Loading a name with no file behind it raises no download.
                Click(page, "btnLoad");
                Assert.Equal(0, downloads);

                // The list opens on the newest backup; picking a row names it.
                foreach (string file in Directory.GetFiles(dir, "*.xml", SearchOption.AllDirectories))
                {
                    // live.xml is made an hour older than the other saved files.
                    File.SetLastWriteTime(file, Path.GetFileName(file) == "live.xml" ? DateTime.Now.AddHours(-1) : DateTime.Now);
                }
                page = OpenPage();
                page.RegisterDownloadDataToDevice((s, e) => downloads++);
                grid = Field<DataGridView>(page, "dgvFile");
                // The reopened page selects the newest file, which is now "older".
                Assert.Equal("older", Field<TextBox>(page, "textBoxFileName").Text);
                // dgvFile_CellMouseDown is private; column 1 of row 0 is clicked, and row 0 is now
                // "live", the oldest file.
                typeof(FormSystem).GetMethod("dgvFile_CellMouseDown", Any).Invoke(page, new object[] { grid, new DataGridViewCellMouseEventArgs(1, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                Assert.Equal("live", Field<TextBox>(page, "textBoxFileName").Text);
                Click(page, "btnLoad");
                // Loading a file that exists raises exactly one download.
                Assert.Equal(1, downloads);
            }
            finally
            {
                StartupDir.SetValue(null, startupDir);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheAddressAndPortRefuseBadInputAndKeepGoodInput()
        {
            IPAddress address = lmTCPClient.remoteIpAddress;
            int port = lmTCPClient.remotePort;
            try
            {
                lmTCPClient.remotePort = 8889;
                lmTCPClient.remoteIpAddress = IPAddress.IPv6Loopback;
                FormSystem page = OpenPage();
                Assert.Equal("8889", Field<TextBox>(page, "txtPort").Text);

                // Port 0 and port 70000 are refused, and 9000 is kept.
                Enter(page, "txtPort", "0");
                Assert.Equal(8889, lmTCPClient.remotePort);
                Enter(page, "txtPort", "70000");
                Assert.Equal(8889, lmTCPClient.remotePort);
                Enter(page, "txtPort", "9000");
                Assert.Equal(9000, lmTCPClient.remotePort);

                // An address with an octet of 300 is refused, and so is the short form "127.1".
                Enter(page, "txtIPAddress", "127.0.0.300");
                Assert.Equal(IPAddress.IPv6Loopback, lmTCPClient.remoteIpAddress);
                Enter(page, "txtIPAddress", "127.1");
                Assert.Equal(IPAddress.IPv6Loopback, lmTCPClient.remoteIpAddress);
                Enter(page, "txtIPAddress", "127.0.0.1");
                // The accepted text is stored as IPAddress.Loopback.
                Assert.Equal(IPAddress.Loopback, lmTCPClient.remoteIpAddress);
            }
            finally
            {
                lmTCPClient.remoteIpAddress = address;
                lmTCPClient.remotePort = port;
            }
        }
    }
}
