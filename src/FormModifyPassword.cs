/*
 * A modal dialog that changes one of the system module's two passwords, chosen by the PasswordType
 * passed to the constructor: the 4-digit key-lock password or the 6-digit system password. OK runs
 * ModifyPassword, which compares the old entry with the stored bytes and then checks the new entry
 * and its confirmation. If both pass, it writes the new bytes through the module's matching
 * property. A failed check shows a tip beside the offending box and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Helper;
using lmCore;
using lmComm;

namespace renbeRen
{
    /// <summary>
    /// Changes the key-lock password (4 digits) or the system password (6 digits): the old password,
    /// then the new one twice, with the same rules as the System page's own panels.
    /// </summary>
    public class FormModifyPassword : Form
    {
        private PasswordType passwordType;
        private lmSystemModule system = lmModules.GetInstance().system;
        private lmResource resource = lmResource.GetInstance();

        private Label labelOld;
        private Label labelNew;
        private Label labelConfirm;
        private TextBox textBoxOld;
        private TextBox textBoxNew;
        private TextBox textBoxConfirm;
        private Button btnOK;
        private Button btnCancel;

        public FormModifyPassword(PasswordType type)
        {
            this.passwordType = type;
            InitializeComponent();
            // MaxLength caps all three boxes at the password's length, so at most 4 or 6
            // characters can be typed.
            this.textBoxOld.MaxLength = this.passwordLength;
            this.textBoxNew.MaxLength = this.passwordLength;
            this.textBoxConfirm.MaxLength = this.passwordLength;
            this.BackColor = renbeRen.solvaTor.SkinManager.CurrentSkin.ThemeColor;
            string message;
            // The load's message is ignored here.
            renbeRen.lmMultiLanguage.LoadLanguage(this, out message);
        }

        private int passwordLength
        {
            get { return this.passwordType == PasswordType.KeyboardLock ? 4 : 6; }
        }

        private byte[] currentPassword
        {
            get { return this.passwordType == PasswordType.KeyboardLock ? this.system.keyboardLockPassword : this.system.systemAuthorityPassword; }
        }

        /// <summary>
        /// Stores the new password through the system module's setter when the old one matches and
        /// the new one is typed twice with the right number of digits.
        /// </summary>
        public bool ModifyPassword()
        {
            byte[] oldPassword = lmCommProtocol.lmPassword2Binary(this.textBoxOld.Text);
            // An empty old entry is rejected before any comparison. The comparison is made between
            // the lmPassword2Binary form of the entry and the bytes the module currently holds.
            if (this.textBoxOld.Text.Length == 0 || !lmUtility.lmUtility.BinaryIsEqual(oldPassword, this.currentPassword))
            {
                ShowTip(this.resource._strDict["Error"], this.resource._strDict["PasswordIsIncorrect"], this.textBoxOld);
                return false;
            }
            byte[] newPassword = lmCommProtocol.lmPassword2Binary(this.textBoxNew.Text);
            // The new entry must have exactly the required number of digits, equal the
            // confirmation, and convert to that many bytes. For the key lock, "1234" typed twice
            // passes, while "1234" with "1243" fails on the match.
            if (this.textBoxNew.Text.Length != this.passwordLength || this.textBoxNew.Text != this.textBoxConfirm.Text || newPassword.Length != this.passwordLength)
            {
                ShowTip(this.resource._strDict["InvalidInput"], this.resource._strDict["InvalidPassword"], this.textBoxConfirm);
                return false;
            }
            // Nothing is stored until both checks have passed.
            if (this.passwordType == PasswordType.KeyboardLock)
            {
                this.system.keyboardLockPassword = newPassword;
            }
            else
            {
                this.system.systemAuthorityPassword = newPassword;
            }
            return true;
        }

        private void ShowTip(string title, string text, Control control)
        {
            ToolTip tip = new ToolTip() { ToolTipTitle = title };
            // The tip appears beside the given box for 1500 ms.
            tip.Show(text, control, 1500);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open for another attempt. Cancel closes it through its
            // DialogResult and the form's CancelButton.
            if (ModifyPassword())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Digits and backspace only, as on the System page's password boxes.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Back cast to char is the backspace character, so it still deletes. Every other
            // non-digit key is swallowed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private void InitializeComponent()
        {
            this.labelOld = new System.Windows.Forms.Label();
            this.labelNew = new System.Windows.Forms.Label();
            this.labelConfirm = new System.Windows.Forms.Label();
            this.textBoxOld = new System.Windows.Forms.TextBox();
            this.textBoxNew = new System.Windows.Forms.TextBox();
            this.textBoxConfirm = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelOld
            // 
            this.labelOld.ForeColor = System.Drawing.Color.White;
            this.labelOld.Location = new System.Drawing.Point(16, 20);
            this.labelOld.Name = "labelOld";
            this.labelOld.Size = new System.Drawing.Size(120, 20);
            this.labelOld.TabIndex = 5;
            this.labelOld.Text = "Old Password";
            // 
            // labelNew
            // 
            this.labelNew.ForeColor = System.Drawing.Color.White;
            this.labelNew.Location = new System.Drawing.Point(16, 54);
            this.labelNew.Name = "labelNew";
            this.labelNew.Size = new System.Drawing.Size(120, 20);
            this.labelNew.TabIndex = 6;
            this.labelNew.Text = "New Password";
            // 
            // labelConfirm
            // 
            this.labelConfirm.ForeColor = System.Drawing.Color.White;
            this.labelConfirm.Location = new System.Drawing.Point(16, 88);
            this.labelConfirm.Name = "labelConfirm";
            this.labelConfirm.Size = new System.Drawing.Size(120, 20);
            this.labelConfirm.TabIndex = 7;
            this.labelConfirm.Text = "Confirm Password";
            // 
            // textBoxOld
            // 
            this.textBoxOld.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxOld.Location = new System.Drawing.Point(140, 18);
            this.textBoxOld.Name = "textBoxOld";
            this.textBoxOld.PasswordChar = '*';
            this.textBoxOld.Size = new System.Drawing.Size(120, 21);
            this.textBoxOld.TabIndex = 0;
            this.textBoxOld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBoxNew
            // 
            this.textBoxNew.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxNew.Location = new System.Drawing.Point(140, 52);
            this.textBoxNew.Name = "textBoxNew";
            this.textBoxNew.PasswordChar = '*';
            this.textBoxNew.Size = new System.Drawing.Size(120, 21);
            this.textBoxNew.TabIndex = 1;
            this.textBoxNew.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBoxConfirm
            // 
            this.textBoxConfirm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxConfirm.Location = new System.Drawing.Point(140, 86);
            this.textBoxConfirm.Name = "textBoxConfirm";
            this.textBoxConfirm.PasswordChar = '*';
            this.textBoxConfirm.Size = new System.Drawing.Size(120, 21);
            this.textBoxConfirm.TabIndex = 2;
            this.textBoxConfirm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(64, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(160, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormModifyPassword
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(290, 166);
            this.Controls.Add(this.labelOld);
            this.Controls.Add(this.textBoxOld);
            this.Controls.Add(this.labelNew);
            this.Controls.Add(this.textBoxNew);
            this.Controls.Add(this.labelConfirm);
            this.Controls.Add(this.textBoxConfirm);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modify Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
