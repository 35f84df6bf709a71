/*
 * Edits the settings held in the shared lmSystemModule instance and manages XML backup files for
 * them. The settings are auto key lock, user or admin role, infrared remote on/off, device mode
 * selection and names, the TCP endpoint, and the key-lock and system passwords. On Load the form
 * fills the backup grid, copies model values into the controls with InitUIFromData, then applies
 * the language. Radio and combo handlers are detached while code sets those controls from data and
 * reattached afterwards, so only user changes write back to the model. Work the form cannot finish
 * alone (leaving key-lock password mode, calling a device mode, sending loaded data) is raised
 * through EventHandler fields that the owner fills through the Register methods.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;

using renbeRen.solvaTor.Helper;
using lmCore;
using lmUtility;
using lmComm;
using System.Collections.Generic;

namespace renbeRen
{
    public partial class FormSystem : Form
    {
        /// <summary>
        /// Backup files are matched, named and located by this extension, while the grid and
        /// textBoxFileName show names without it.
        /// </summary>
        private const string BackupFileExtensionName = ".xml";

        #region : Private

        /// <summary>
        /// Handlers are attached here, after InitializeComponent has created the controls. The
        /// radio and combo handlers added here are the same ones the Init methods later remove and
        /// re-add, so each control keeps exactly one subscription.
        /// </summary>
        public FormSystem()
        {
            InitializeComponent();
            this.BackColor = renbeRen.solvaTor.SkinManager.CurrentSkin.ThemeColor;
            RegisterRadioCheckedChanged();
            RegisterComboBoxSelectedIndexChanged();
            dgvFile.BorderStyle = BorderStyle.Fixed3D;
        }


        /// <summary>
        /// Every setting change made on this form is written straight into this shared module;
        /// nothing in the form keeps a separate copy to commit later.
        /// </summary>
        private lmSystemModule system = lmModules.GetInstance().system;    //当前音箱系统的数据
        private lmResource resource = lmResource.GetInstance();

        /// <summary>
        /// Holds at most one subscriber, through RegisterSetKeyLockPasswordModeHandler. It is
        /// raised with false once the key-lock password typed in textBox7 matches.
        /// </summary>
        private EventHandler SetKeyLockPasswordModeHandler;
        /// <summary>
        /// Raised by CallMode after the user confirms. With no subscriber, CallMode also skips
        /// storing the chosen mode.
        /// </summary>
        private EventHandler CallDeviceMode;
        /// <summary>
        /// Raised by LoadDataToDevice after a backup file loads successfully, so the owner can send
        /// the data on.
        /// </summary>
        private EventHandler DownloadDataToDevice;

        /// <summary>
        /// Sorts file paths by last write time in ascending order, so the most recently written
        /// file ends up last in the array.
        /// </summary>
        private class TimeComparer : IComparer
        {
            /// <summary>
            /// Example: if xPath was written on Monday and yPath on Tuesday, the method returns -1
            /// and xPath sorts before yPath. Equal times return 0.
            /// </summary>
            public int Compare(object xPath, object yPath)
            {
                FileInfo xFile = new FileInfo((string)xPath);
                FileInfo yFile = new FileInfo((string)yPath);
                DateTime xTime = xFile?.LastWriteTime ?? new DateTime();
                DateTime yTime = yFile?.LastWriteTime ?? new DateTime();
                if (xTime < yTime)
                    return -1;
                if (xTime > yTime)
                    return 1;
                return 0;
            }
        }
        /// <summary>
        /// LoadLanguage runs last because it rewrites the current-mode label and the grid headers
        /// after the language texts are applied; running it earlier would let InitUIFromData text
        /// stand unlocalised for the header.
        /// </summary>
        private void FormSystem_Load(object sender, EventArgs e)
        {
            InitBackupFilesGridView();
            InitUIFromData();
            LoadLanguage();
        }

        /// <summary>
        /// Rebuilds the grid from the backup folder, one row per file, numbered from 1 in
        /// oldest-first order. The newest row is then selected and its name is copied to
        /// textBoxFileName, so Save and Load target it by default. A missing folder leaves the grid
        /// empty. An exception during listing leaves whatever rows were already added.
        /// </summary>
        private void InitBackupFilesGridView()
        {
            dgvFile.Rows.Clear();
            // Reading defDir creates the folder if it is missing, so the Exists check fails only
            // when that creation failed.
            string backupFileDir = defDir;
            if (Directory.Exists(backupFileDir))
            {
                try
                {
                    string[] fileArray = Directory.GetFiles(backupFileDir, "*" + BackupFileExtensionName);
                    // Example: files a.xml (older) and b.xml (newer) produce rows "1 a" and "2 b",
                    // and b is selected.
                    Array.Sort(fileArray, new TimeComparer());
                    foreach (string filePath in fileArray)
                    {
                        // The grid was just cleared and users cannot add rows, so the index
                        // returned here equals the loop position, and the row number shown is
                        // index + 1.
                        int rowIndex = dgvFile.Rows.Add();
                        dgvFile.Rows[rowIndex].Cells[0].Value = (rowIndex + 1).ToString();
                        dgvFile.Rows[rowIndex].Cells[1].Value = Path.GetFileNameWithoutExtension(filePath);
                    }
                    if (fileArray.Length > 0)
                    {
                        // Each file got exactly one row, so the last file's index is also the last
                        // row's index.
                        int lastFileIndex = fileArray.Length - 1;
                        dgvFile.Rows[lastFileIndex].Selected = true;//默认选择最后一次保存的文件，去掉光标，不允许编辑 
                        this.textBoxFileName.Text = dgvFile.Rows[lastFileIndex].Cells[1].Value.ToString();//默认选择最后一次保存的文件
                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Rebuilds the combo list as "n-name" entries and selects the current mode. The
        /// SelectedIndexChanged handler is off while the items are cleared and the index is set, so
        /// textBox5 is filled explicitly at the end. Requires system.deviceModeCall to lie within
        /// 0..DeviceModeCount-1, because it is used to index both the list and the names array.
        /// </summary>
        public void InitDeviceModeFromData()
        {
            RemoveComboBoxSelectedIndexChanged();

            comboBox1.Items.Clear();
            for (int i = 0; i < lmSystemModule.DeviceModeCount; ++i)//显示模式总是9个列表项
            {
                string modeName = system._deviceModeNames[i].Trim();//显示模式名称的时候移除空格
                // Example: index 0 with stored name "  Music " becomes the item "1-Music".
                string s = (i + 1).ToString() + "-" + modeName;
                comboBox1.Items.Add(s);//将序号和名称显示在JComBox组合框里面
            }
            comboBox1.SelectedIndex = system.deviceModeCall;//默认选择当前模式
            RegisterComboBoxSelectedIndexChanged();

            // Needed because the handler that normally copies the selected name was detached when
            // SelectedIndex was set above.
            textBox5.Text = system._deviceModeNames[system.deviceModeCall].Trim();
        }

        /// <summary>
        /// Builds, for example, "Current Mode: 3" when deviceModeCall is 2. The prefix word is
        /// picked by the isChinese flag, and the shown number is one-based.
        /// </summary>
        public void UpdateCurrentDeviceModeLabel()
        {
            string str = "Current Mode";
            if (lmConfig.GetInstance().isChinese)
            {
                str = "当前模式";
            }
            this.labelCurrDeviceMode.Text = string.Format("{0}: {1}", str, system.deviceModeCall + 1);    //当前模式                
        }

        /// <summary>
        /// Copies model values into the controls. The radio handlers are removed while Checked is
        /// set, otherwise each assignment would write the same value back into system, and checking
        /// rdoAdmin would also disable it. Callers can pass false to keep the current mode list and
        /// name box untouched.
        /// </summary>
        public void InitUIFromData(bool isInitDeviceModeData = true)
        {
            lmVolMgt1.InitUIFromData();

            RemoveRadioCheckedChanged();

            if (system._isAutoLockKeyboard)//设置相关按钮的值
            {
                rdoEnableAutoKeyLock.Checked = true;
            }
            else
            {
                rdoDisableAutoKeyLock.Checked = true;
            }
            if (system._user == lmUser.User)
            {
                rdoUser.Checked = true;
            }
            else
            {
                rdoAdmin.Checked = true;
            }
            // The Admin option stays locked until CheckAuthorityPassword accepts the system
            // password. This runs after the Checked assignment, so a model already in Admin shows
            // a checked but disabled button.
            rdoAdmin.Enabled = false;
            if (system.isEnableRemote)
            {
                rdoON.Checked = true;
            }
            else
            {
                rdoOFF.Checked = true;
            }
            RegisterRadioCheckedChanged();

            // The device id bytes are shown as hex text in a read-only box.
            textBox6.Text = lmUtility.lmUtility.ByteToHexStr(system._deviceId);

            if (isInitDeviceModeData)
            {
                InitDeviceModeFromData();
            }

            UpdateCurrentDeviceModeLabel();

            // Overwrites the designer's default address and port with the static endpoint
            // currently held by lmTCPClient.
            txtIPAddress.Text = lmTCPClient.remoteIpAddress.ToString();
            txtPort.Text = lmTCPClient.remotePort.ToString();
        }

        #endregion

        #region : comboBox

        /// <summary>
        /// Adding twice would double-subscribe, so every call must be paired with
        /// RemoveComboBoxSelectedIndexChanged.
        /// </summary>
        private void RegisterComboBoxSelectedIndexChanged()
        {
            comboBox1.SelectedIndexChanged += new EventHandler(comboBox_SelectedIndexChanged);
        }

        private void RemoveComboBoxSelectedIndexChanged()
        {
            // Removing a freshly created delegate works because delegates compare equal when they
            // share the same target and method. Removing one that is not attached does nothing.
            comboBox1.SelectedIndexChanged -= new EventHandler(comboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Returns -1 while nothing is selected. The cast keeps that value as -1.
        /// </summary>
        private short deviceModeIndex
        {
            get { return (short)comboBox1.SelectedIndex; }//获取comboox组合框的ID
        }

        /// <summary>
        /// Only refreshes the name box for the chosen entry; the device mode itself changes only in
        /// CallMode. The range check filters out -1.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (deviceModeIndex >= 0 && deviceModeIndex < lmSystemModule.DeviceModeCount)
            {
                textBox5.Text = system.GetDeviceModeName(deviceModeIndex).Trim();
            }
        }
        #endregion

        #region : radioButton

        /// <summary>
        /// All six radios share one handler, which tells them apart by sender.
        /// </summary>
        private void RegisterRadioCheckedChanged()
        {
            rdoEnableAutoKeyLock.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rdoDisableAutoKeyLock.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rdoUser.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rdoAdmin.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rdoON.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
            rdoOFF.CheckedChanged += new EventHandler(radioButton_CheckedChanged);
        }

        private void RemoveRadioCheckedChanged()
        {
            rdoEnableAutoKeyLock.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            rdoDisableAutoKeyLock.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            rdoUser.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            rdoAdmin.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            rdoON.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
            rdoOFF.CheckedChanged -= new EventHandler(radioButton_CheckedChanged);
        }

        #endregion

        #region : textBox

        /// <summary>
        /// Any edit to an old-password box (textBox1 or textBox8) clears and locks its new and
        /// confirm boxes. Those boxes are unlocked again only by pressing Enter on a verified old
        /// password. Other boxes routed here, apart from textBox5, fall through unchanged.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            if (sender.Equals(textBox1))
            {
                textBox2.Clear();
                textBox3.Clear();
                textBox2.Enabled = false;
                textBox3.Enabled = false;
            }
            else if (sender.Equals(textBox8))
            {
                textBox9.Clear();
                textBox10.Clear();
                textBox9.Enabled = false;
                textBox10.Enabled = false;
            }
            else if (sender.Equals(textBox5))//设备模式名称
            {
                string oldString = textBox5.Text;
                string newString = string.Empty;
                for (int i = 0; i < oldString.Length; i++)
                {
                    // Keeps only characters with codes below 127. Example: "Mode中1" becomes
                    // "Mode1".
                    if (oldString[i] < 127)
                    {
                        newString += oldString[i];
                    }
                }
                // Assigning Text raises TextChanged again, so the handler is detached around the
                // write to avoid re-entering this branch.
                textBox5.TextChanged -= new EventHandler(textBox_TextChanged);
                textBox5.Text = newString;
                textBox5.TextChanged += new EventHandler(textBox_TextChanged);
            }
        }

        /// <summary>
        /// Acts only on Enter. In an old-password box, the entry is checked against the stored
        /// password, and a match unlocks the new and confirm boxes and focuses the first. In a new
        /// or confirm box, the change is submitted when both boxes hold a full-length entry (4
        /// digits for key lock, 6 for system). If only the current box is full, focus moves to the
        /// other box.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            if (sender.Equals(textBox1))
            {
                string text = textBox1.Text;
                // The typed text goes through the same lmPassword2Binary conversion used when a
                // new password is stored, so both sides of the comparison have the same form.
                byte[] binary = lmCommProtocol.lmPassword2Binary(text);
                if (lmUtility.lmUtility.BinaryIsEqual(binary, system.keyboardLockPassword))
                {
                    textBox2.Enabled = true;
                    textBox3.Enabled = true;
                    textBox2.Focus();
                }
                else
                {
                    textBox2.Clear();
                    textBox3.Clear();
                    textBox2.Enabled = false;
                    textBox3.Enabled = false;
                }
            }
            else if (sender.Equals(textBox2))
            {
                // Example: textBox2 holds "1234" and textBox3 holds "12", so focus moves to
                // textBox3. When both hold "1234", ModifyKeyLockPassword runs.
                if (textBox3.Text.Length == 4)
                {
                    if (textBox2.Text.Length == 4)
                    {
                        ModifyKeyLockPassword();
                    }
                }
                else
                {
                    if (textBox2.Text.Length == 4)
                    {
                        textBox3.Focus();
                    }
                }
            }
            else if (sender.Equals(textBox3))
            {
                if (textBox2.Text.Length == 4)
                {
                    if (textBox3.Text.Length == 4)
                    {
                        ModifyKeyLockPassword();
                    }
                }
                else
                {
                    if (textBox3.Text.Length == 4)
                    {
                        textBox2.Focus();
                    }
                }
            }
            else if (sender.Equals(textBox4))
            {
                CheckAuthorityPassword();
            }
            else if (sender.Equals(textBox7))
            {
                CheckKeyLockPassword();
            }
            else if (sender.Equals(textBox8))
            {
                string text = textBox8.Text;
                byte[] binary = lmCommProtocol.lmPassword2Binary(text);
                if (lmUtility.lmUtility.BinaryIsEqual(binary, system.systemAuthorityPassword))
                {
                    textBox9.Enabled = true;
                    textBox10.Enabled = true;
                    textBox9.Focus();
                }
                else
                {
                    textBox9.Clear();
                    textBox10.Clear();
                    textBox9.Enabled = false;
                    textBox10.Enabled = false;
                }
            }
            else if (sender.Equals(textBox9))
            {
                // Six here matches the MaxLength of the system-password boxes, as four does for
                // the key-lock boxes.
                if (textBox10.Text.Length == 6)
                {
                    if (textBox9.Text.Length == 6)
                    {
                        ModifySystemPassword();
                    }
                }
                else
                {
                    if (textBox9.Text.Length == 6)
                    {
                        textBox10.Focus();
                    }
                }
            }
            else if (sender.Equals(textBox10))
            {
                if (textBox9.Text.Length == 6)
                {
                    if (textBox10.Text.Length == 6)
                    {
                        ModifySystemPassword();
                    }
                }
                else
                {
                    if (textBox10.Text.Length == 6)
                    {
                        textBox9.Focus();
                    }
                }
            }

        }

        /// <summary>
        /// Lets digits and Backspace through and marks every other key as handled so it is not
        /// inserted. The port box also uses this handler.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)//退格键
            {

            }
            else if (char.IsDigit(e.KeyChar))//数字
            {

            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Allows digits, dots and Backspace; whether the address is well formed is decided later
        /// in CheckIPAddress.
        /// </summary>
        private void textBoxIPAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == (char)Keys.Back)
            {

            }
            else
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Lets letters, digits and Backspace through and blocks all other keys.
        /// </summary>
        private void deviceModeNametextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //1.除英文大小写字母和数字外，其它字符不允许输入
            if (char.IsLetterOrDigit(e.KeyChar) || (e.KeyChar == (char)Keys.Back))//退格键
            {

            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rejects the entry with a 1.5 s tooltip on the confirm box unless both boxes hold four
        /// characters and match. After the user answers Yes, the converted password is stored.
        /// Either answer clears all three boxes and relocks the new and confirm boxes, so another
        /// change needs the old password again. Returns true only when a password was stored.
        /// </summary>
        private bool ModifyKeyLockPassword()
        {
            if (textBox2.Text.Length != 4 || textBox3.Text.Length != 4 || textBox2.Text != textBox3.Text)
            {
                ToolTip tip = new ToolTip() { ToolTipTitle = resource._strDict["InvalidInput"] };
                tip.Show(resource._strDict["InvalidPassword"], textBox3, 1500);
                return false;
            }
            else
            {
                string strNewPassword = textBox2.Text;
                byte[] newPassword = lmCommProtocol.lmPassword2Binary(strNewPassword);
                // A conversion that does not give exactly 4 bytes is dropped silently, with the
                // boxes left as they are.
                if (newPassword.Length != 4)
                {
                    return false;
                }
                if (DialogResult.Yes == MessageBox.Show(resource._strDict["IsModifyKeyLockPassword"], resource._strDict["Ask"], MessageBoxButtons.YesNo))
                {
                    system.keyboardLockPassword = newPassword;
                    textBox1.Clear();
                    textBox2.Clear();
                    textBox3.Clear();
                    textBox1.Focus();
                    textBox2.Enabled = false;
                    textBox3.Enabled = false;
                    return true;
                }
                else
                {
                    textBox1.Clear();
                    textBox2.Clear();
                    textBox3.Clear();
                    textBox1.Focus();
                    textBox2.Enabled = false;
                    textBox3.Enabled = false;
                }
                return false;
            }
        }

        /// <summary>
        /// Same flow as ModifyKeyLockPassword, but with six-character entries and the system
        /// authority password.
        /// </summary>
        private bool ModifySystemPassword()
        {
            if (textBox9.Text.Length != 6 || textBox10.Text.Length != 6 || textBox9.Text != textBox10.Text)
            {
                ToolTip tip = new ToolTip() { ToolTipTitle = resource._strDict["InvalidInput"] };
                tip.Show(resource._strDict["InvalidPassword"], textBox10, 1500);
                return false;
            }
            else
            {
                string strNewPassword = textBox9.Text;
                byte[] newPassword = lmCommProtocol.lmPassword2Binary(strNewPassword);
                // A conversion that does not give exactly 6 bytes is dropped silently, leaving the
                // boxes untouched.
                if (newPassword.Length != 6)
                {
                    return false;
                }
                if (DialogResult.Yes == MessageBox.Show(resource._strDict["IsModifySystemPassword"], resource._strDict["Ask"], MessageBoxButtons.YesNo))
                {
                    system.systemAuthorityPassword = newPassword;
                    textBox8.Clear();
                    textBox9.Clear();
                    textBox10.Clear();
                    textBox8.Focus();
                    textBox9.Enabled = false;
                    textBox10.Enabled = false;
                    return true;
                }
                else
                {
                    textBox8.Clear();
                    textBox9.Clear();
                    textBox10.Clear();
                    textBox8.Focus();
                    textBox9.Enabled = false;
                    textBox10.Enabled = false;
                }
                return false;
            }
        }
        #endregion

        /// <summary>
        /// The six buttons share this handler. Each branch returns, so one click runs exactly one
        /// action, chosen by sender identity.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btnConfirm))
            {
                CheckKeyLockPassword();
                return;
            }
            if (sender.Equals(btnOK))
            {
                CheckAuthorityPassword();
                return;
            }
            if (sender.Equals(btnCallMode))
            {
                CallMode();
                return;
            }
            if (sender.Equals(btnSaveMode))
            {
                SaveModeName();
                return;
            }
            if (sender.Equals(btnSave))
            {
                SaveDataToLocalFile();
                return;
            }
            if (sender.Equals(btnLoad))
            {
                LoadDataToDevice();
            }

        }

        /// <summary>
        /// The text is converted before the box is cleared, because the box is emptied before the
        /// comparison. On a match it raises SetKeyLockPasswordModeHandler with false and returns
        /// true, even if no handler is registered; the form does not leave the mode by itself here.
        /// </summary>
        private bool CheckKeyLockPassword()
        {
            byte[] password = lmCommProtocol.lmPassword2Binary(textBox7.Text);

            if (textBox7.Text.Length == 0)
            {
                ToolTip tip = new ToolTip() { ToolTipTitle = resource._strDict["Error"] };
                tip.Show(resource._strDict["PasswordCannotBeEmpty"], textBox7, 1500);
                return false;
            }
            // Cleared whether or not the password matches, so a wrong entry has to be typed again
            // from scratch.
            textBox7.Clear(); //清空文本框中的内容
            if (lmUtility.lmUtility.BinaryIsEqual(password, system.keyboardLockPassword))
            {
                if (SetKeyLockPasswordModeHandler != null)
                {
                    SetKeyLockPasswordModeHandler(this, new lmUtility.InputKeyLockPasswordModeEventArgs(false));
                }
                return true;
            }
            else
            {
                ToolTip tip = new ToolTip() { ToolTipTitle = resource._strDict["Error"] };
                tip.Show(resource._strDict["PasswordIsIncorrect"], textBox7, 1500);
                textBox7.Clear(); //情况文本框中的内容
            }
            return false;
        }

        /// <summary>
        /// A match only unlocks rdoAdmin. Choosing it then sets the Admin role and locks it again
        /// in radioButton_CheckedChanged, so each switch to Admin needs the password once more.
        /// </summary>
        private bool CheckAuthorityPassword()
        {
            byte[] password = lmCommProtocol.lmPassword2Binary(textBox4.Text);
            if (textBox4.Text.Length == 0)
            {
                ToolTip tip = new ToolTip() { ToolTipTitle = resource._strDict["Error"] };
                tip.Show(resource._strDict["PasswordCannotBeEmpty"], textBox4, 1500);
                return false;
            }
            textBox4.Clear();
            if (lmUtility.lmUtility.BinaryIsEqual(password, system.systemAuthorityPassword))
            {
                rdoAdmin.Enabled = true;
                return true;
            }
            else
            {
                ToolTip tip = new ToolTip() { ToolTipTitle = resource._strDict["Error"] };
                tip.Show(resource._strDict["PasswordIsIncorrect"], textBox4, 1500);
            }
            return false;
        }

        #region : RadioButton State Change Deal

        /// <summary>
        /// A click raises CheckedChanged on both the button losing the check and the one gaining
        /// it. The early return for the unchecked one makes each change write to the model once.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdoObj = sender as RadioButton;
            if (!rdoObj.Checked)
            {
                return;
            }
            if (sender.Equals(rdoEnableAutoKeyLock))
            {
                system.isAutoLockKeyboard = true;
            }
            else if (sender.Equals(rdoDisableAutoKeyLock))
            {
                system.isAutoLockKeyboard = false;
            }
            else if (sender.Equals(rdoUser))
            {
                system.user = lmUser.User;
            }
            else if (sender.Equals(rdoAdmin))
            {
                system.user = lmUser.Admin;
                rdoAdmin.Enabled = false;
            }
            else if (sender.Equals(rdoON))
            {
                system.isEnableRemote = true;
            }
            else
            {
                // This else covers rdoOFF and also any sender not matched above.
                system.isEnableRemote = false;
            }
        }

        #endregion

        /// <summary>
        /// With true, disables every section except key-lock password entry, shows panel1 with
        /// textBox7 and starts the blinking timer; false reverses all of it. The two auto-lock
        /// radios are disabled one by one instead of their panel, because panel1 sits inside
        /// panelAutoKeyLock and a disabled parent would disable the password box too.
        /// </summary>
        public void SetInputKeyLockPasswordMode(bool flag)
        {
            lmVolMgt1.Enabled = !flag;
            panelModifySystemPassword.Enabled = !flag;
            panelDeviceModeManagement.Enabled = !flag;
            panelDataBackupManagement.Enabled = !flag;
            panelRemote.Enabled = !flag;
            rdoEnableAutoKeyLock.Enabled = !flag;
            rdoDisableAutoKeyLock.Enabled = !flag;

            panelModifyKeyLockPassword.Enabled = !flag;//Modify Key Lock Password

            panel1.Visible = flag;//inputKeyLockPassword
            textBox7.Focus();
            // The timer is set to 1000 ms, so the prompt label changes colour once a second while
            // the mode is on.
            timer.Enabled = flag;

            panelUser.Enabled = !flag;
            panelIPAddress.Enabled = !flag;
            panelDeviceID.Enabled = !flag;
        }

        /// <summary>
        /// Keeps only the first handler; later registrations are ignored while one is set.
        /// </summary>
        public void RegisterSetKeyLockPasswordModeHandler(EventHandler handler)
        {
            if (SetKeyLockPasswordModeHandler == null)
            {
                SetKeyLockPasswordModeHandler += handler;
            }
        }

        /// <summary>
        /// Only a Yes answer goes on. Example prompt for index 2 named "Talk": IsSwitchMode, then
        /// DeviceMode and "3:Talk ?". The chosen index is stored in the model and passed to
        /// subscribers in DeviceModeEventArgs.
        /// </summary>
        private void CallMode()
        {
            short currDeviceMode = (short)comboBox1.SelectedIndex;
            string modeName = system.GetDeviceModeName(currDeviceMode);
            string tips = string.Format("{0} {1}{2}:{3} ?", resource._strDict["IsSwitchMode"], resource._strDict["DeviceMode"], currDeviceMode + 1, modeName.Trim());
            DialogResult result = MessageBox.Show(tips, resource._strDict["Ask"], MessageBoxButtons.YesNoCancel);
            if (result != DialogResult.Yes)
            {
                return;
            }
            if (this.CallDeviceMode != null)//判断EventHandler中是否含有绑定的事件
            {
                system._deviceModeCall = currDeviceMode;
                CallDeviceMode(this, new lmUtility.DeviceModeEventArgs(currDeviceMode));
            }
        }

        /// <summary>
        /// Unlike the key-lock handler, this one accepts several subscribers.
        /// </summary>
        public void RegisterCallDeviceMode(EventHandler handler)//绑定事件
        {
            CallDeviceMode += handler;
        }

        /// <summary>
        /// Refused with a message while the role is User. After a Yes answer, the combo entry, the
        /// name box and the model all get the new name. Example: index 4 with name "Party" becomes
        /// the entry "5-Party".
        /// </summary>
        private void SaveModeName()
        {
            if (system._user == lmUser.User)
            {
                MessageBox.Show(resource._strDict["UserCannotSaveMode"], resource._strDict["Tip"], MessageBoxButtons.OK);
                return;
            }

            string modeName = textBox5.Text;
            string modeText = (deviceModeIndex + 1).ToString() + "-" + modeName;
            string strTips = string.Format("{0}:{1}?", resource._strDict["IsSaveMode"], modeText.Trim());
            DialogResult result = MessageBox.Show(strTips, resource._strDict["Ask"], MessageBoxButtons.YesNoCancel);
            if (result != DialogResult.Yes)
            {
                return;
            }

            int itemIndex = comboBox1.SelectedIndex;
            comboBox1.Items[itemIndex] = (itemIndex + 1).ToString() + "-" + modeName;
            textBox5.Text = modeName;
            system.SetDeviceModeName((short)itemIndex, modeName);
        }

        /// <summary>
        /// Passes the three volume sliders straight through to the embedded volume panel.
        /// </summary>
        public void BindingVolumes(lmSliderSysVolume music, lmSliderSysVolume mic, lmSliderSysVolume effect)
        {
            lmVolMgt1.BindingVolumes(music, mic, effect);
        }

        public void ModifyKeyboardLockPassword()
        {
            // ShowDialog blocks until the password dialog closes.
            FormModifyPassword fmp = new FormModifyPassword(PasswordType.KeyboardLock);
            fmp.ShowDialog();
        }

        public void ModifyAuthPassword()
        {
            FormModifyPassword fmp = new FormModifyPassword(PasswordType.SystemAuthority);
            fmp.ShowDialog();
        }

        #region 数据备份和加载功能
        /// <summary>
        /// Falls back to the application base directory when startupDir is missing; startupDir is
        /// concatenated directly, so it must end with a separator: "C:\App\" gives
        /// "C:\App\Mode\AlbeNix\".
        /// </summary>
        private string defDir
        {
            // Folder creation failures are ignored and the path is still returned, so later file
            // calls meet the missing folder instead.
            get
            {
                string path = Program.startupDir;
                if (!Directory.Exists(path))
                {
                    path = AppDomain.CurrentDomain.BaseDirectory;
                }
                string dir = path + @"Mode\AlbeNix\";
                try
                {
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
                catch
                {

                }
                return dir;
            }
        }

        private string defFilter
        {
            // Pairs of description and pattern separated by '|', the format file dialogs expect.
            get { return "XML File|*.xml|All Files|*.*"; }
        }

        /// <summary>
        /// Does nothing when the name box is empty. Example: "Show1" is saved as defDir +
        /// "Show1.xml". Overwriting an existing file needs a Yes answer. After saving, the grid is
        /// rebuilt and the saved file's row is reselected by name. Exceptions are reported in an
        /// error box.
        /// </summary>
        private void SaveDataToLocalFile()//历史数据管理保存按钮
        {
            if (textBoxFileName.TextLength > 0)
            {
                string filePath = defDir + textBoxFileName.Text + BackupFileExtensionName;
                if (File.Exists(filePath))
                {
                    DialogResult dr = MessageBox.Show(resource._strDict["FileAlreadyExists"], resource._strDict["Ask"], MessageBoxButtons.YesNoCancel);//询问是否覆盖已经保存过的文件
                    if (dr != DialogResult.Yes)
                    {
                        return;
                    }
                }
                try
                {
                    lmDataStorage.Save(filePath);//保存数据（IO操作）
                    if (File.Exists(filePath))
                    {
                        // The rebuild selects the newest row and resets textBoxFileName; the loop
                        // below makes sure the row for the file just saved is the one selected.
                        InitBackupFilesGridView();
                        string fileName = Path.GetFileNameWithoutExtension(filePath);
                        for (int i = 0; i < dgvFile.Rows.Count; i++)
                        {
                            if (dgvFile.Rows[i].Cells[1].Value.ToString() == fileName)
                            {
                                dgvFile.Rows[i].Selected = true; //默认选择最后一次保存的文件
                                this.textBoxFileName.Text = fileName; //填写保存文件名称的文本框
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    MessageBox.Show(ex.Message, resource._strDict["Error"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Uses the same path rule as saving. A missing file does nothing and shows no message.
        /// lmDataStorage.Load reports success and returns error text in result. Only on success is
        /// DownloadDataToDevice raised so the owner can send the data.
        /// </summary>
        private void LoadDataToDevice()
        {
            string fileName = defDir + textBoxFileName.Text + BackupFileExtensionName; //BackupFileExtensionName = ".xml"
            if (File.Exists(fileName))
            {
                string result;
                if (lmDataStorage.Load(fileName, out result))
                {
                    if (DownloadDataToDevice != null)
                    {
                        DownloadDataToDevice(this, EventArgs.Empty);
                    }
                }
                else
                {
                    MessageBox.Show(result, resource._strDict["FailedLoadFile"]);
                }
            }
        }

        public void RegisterDownloadDataToDevice(EventHandler handler)
        {
            DownloadDataToDevice += handler;
        }
        #endregion

        /// <summary>
        /// Language loading rewrites control texts, so the computed mode label and grid headers are
        /// reapplied after it.
        /// </summary>
        public void LoadLanguage()
        {
            string message = "";
            if (!lmMultiLanguage.LoadLanguage(this, out message))
            {
                MessageBox.Show(message + Environment.NewLine + resource._strDict["LoadLanguageFailed"], resource._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            UpdateCurrentDeviceModeLabel();
            UpdateFilesGridViewHeader();
        }

        /// <summary>
        /// Header text comes from the isChinese flag, not from the language dictionary.
        /// </summary>
        public void UpdateFilesGridViewHeader()
        {
            if (lmConfig.GetInstance().isChinese)
            {
                this.dgvFile.Columns[0].HeaderCell.Value = "序号";//UpdateFilesGridViewHeader
                this.dgvFile.Columns[1].HeaderCell.Value = "（电脑）数据名称";
            }
            else
            {
                this.dgvFile.Columns[0].HeaderCell.Value = "Number";//UpdateFilesGridViewHeader
                this.dgvFile.Columns[1].HeaderCell.Value = "(PC) Data Name";
            }
        }

        /// <summary>
        /// Sets the default language, reloads the dictionary, then reapplies it to every open form.
        /// A failure on one form is reported and the loop carries on with the rest.
        /// </summary>
        private void ChangeLanguage(string language)
        {
            string message = "";
            if (lmMultiLanguage.SetDefaultLanguage(language, out message))
            {
                lmMultiLanguage.LoadDict();
                foreach (var tmpForm in Application.OpenForms)
                {
                    Form form = tmpForm as Form;
                    if (!lmMultiLanguage.LoadLanguage(form, out message))
                    {
                        MessageBox.Show(message + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            else
            {
                MessageBox.Show(message, lmResource.GetInstance()._strDict["DefaultLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region: 键盘锁界面的定时器

        /// <summary>
        /// Counts timer ticks; its parity picks the label colour. It is not reset between sessions,
        /// so a new blink may start on either colour.
        /// </summary>
        int timer_count = 0;
        /// <summary>
        /// Example: tick 1 turns the label red and tick 2 turns it black, alternating each second.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer_count++;

            if (timer_count % 2 == 0)
            {
                lblKeyboardPassword.ForeColor = Color.Black;
            }
            else
            {
                lblKeyboardPassword.ForeColor = Color.Red;
            }
        }

        #endregion

        /// <summary>
        /// Validates the box being left. An invalid value pulls focus back to it, so focus stays
        /// there until the value is valid.
        /// </summary>
        private void txtIPAddress_Leave(object sender, EventArgs e)
        {
            if (sender.Equals(txtIPAddress))
            {
                CheckIPAddress();
            }
            else if (sender.Equals(txtPort))
            {
                CheckPort();
            }
        }

        private void CheckIPAddress()
        {
            IPAddress ip;
            // Four dotted parts only: TryParse alone reads "127.1" as 127.0.0.1.
            if (IPAddress.TryParse(txtIPAddress.Text, out ip) && txtIPAddress.Text.Split('.').Length == 4)
            {
                lmTCPClient.remoteIpAddress = ip;
            }
            else
            {
                ToolTip tip = new ToolTip() { ToolTipTitle = resource._strDict["InvalidInput"] };
                tip.Show(resource._strDict["IPAddressError"], txtIPAddress, 800);
                txtIPAddress.Focus();
            }
        }

        /// <summary>
        /// Accepts 1 to IPEndPoint.MaxPort (65535). Example: "0", "70000" and "abc" all fail,
        /// leaving lmTCPClient.remotePort unchanged.
        /// </summary>
        private void CheckPort()
        {
            int port = 0;
            if (int.TryParse(txtPort.Text, out port) && port > 0 && port <= IPEndPoint.MaxPort)
            {
                lmTCPClient.remotePort = port;
            }
            else
            {
                ToolTip tip = new ToolTip() { ToolTipTitle = resource._strDict["InvalidInput"] };
                tip.Show(resource._strDict["IPPortError"], txtPort, 800);
                txtPort.Focus();
            }
        }

        /// <summary>
        /// Enter runs the same check as leaving the box, so a value can be applied without moving
        /// focus.
        /// </summary>
        private void txtIPAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            if (sender.Equals(txtIPAddress))
            {
                CheckIPAddress();
            }
            else if (sender.Equals(txtPort))
            {
                CheckPort();
            }
        }

        /// <summary>
        /// A left click on any data cell copies that row's name to textBoxFileName, so Save and
        /// Load target it. Header clicks have index -1 and are excluded. A null cell value throws
        /// inside the try and is ignored.
        /// </summary>
        private void dgvFile_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && (e.RowIndex >= 0) && (e.ColumnIndex >= 0) && (e.RowIndex < dgvFile.Rows.Count))//对历史数据的单选框点击进行处理
            {
                try
                {
                    string fileName = (dgvFile.Rows[e.RowIndex].Cells[1].Value.ToString());
                    this.textBoxFileName.Text = fileName;
                }
                catch
                {

                }
            }
        }

    }
}
