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
            passwordType = type;
            InitializeComponent();
            string message;
            renbeRen.lmMultiLanguage.LoadLanguage(this, out message);
        }

        private int passwordLength
        {
            get { return passwordType == PasswordType.KeyboardLock ? 4 : 6; }
        }

        private byte[] currentPassword
        {
            get { return passwordType == PasswordType.KeyboardLock ? system.keyboardLockPassword : system.systemAuthorityPassword; }
        }

        /// <summary>
        /// Stores the new password through the system module's setter when the old one matches and
        /// the new one is typed twice with the right number of digits.
        /// </summary>
        public bool ModifyPassword()
        {
            byte[] oldPassword = lmCommProtocol.lmPassword2Binary(textBoxOld.Text);
            if (!lmUtility.lmUtility.BinaryIsEqual(oldPassword, currentPassword))
            {
                ShowTip(resource._strDict["Error"], resource._strDict["PasswordIsIncorrect"], textBoxOld);
                return false;
            }
            if (textBoxNew.Text.Length != passwordLength || textBoxNew.Text != textBoxConfirm.Text)
            {
                ShowTip(resource._strDict["InvalidInput"], resource._strDict["InvalidPassword"], textBoxConfirm);
                return false;
            }
            byte[] newPassword = lmCommProtocol.lmPassword2Binary(textBoxNew.Text);
            if (passwordType == PasswordType.KeyboardLock)
            {
                system.keyboardLockPassword = newPassword;
            }
            else
            {
                system.systemAuthorityPassword = newPassword;
            }
            return true;
        }

        private void ShowTip(string title, string text, Control control)
        {
            ToolTip tip = new ToolTip() { ToolTipTitle = title };
            tip.Show(text, control, 1500);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ModifyPassword())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and backspace only.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void InitializeComponent()
        {
            this.labelOld = new Label();
            this.labelNew = new Label();
            this.labelConfirm = new Label();
            this.textBoxOld = new TextBox();
            this.textBoxNew = new TextBox();
            this.textBoxConfirm = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            Label[] labels = { labelOld, labelNew, labelConfirm };
            TextBox[] boxes = { textBoxOld, textBoxNew, textBoxConfirm };
            string[] names = { "labelOld", "labelNew", "labelConfirm" };
            string[] texts = { "Old Password", "New Password", "Confirm Password" };
            for (int i = 0; i < 3; i++)
            {
                labels[i].ForeColor = Color.White;
                labels[i].Location = new Point(16, 20 + i * 34);
                labels[i].Name = names[i];
                labels[i].Size = new Size(120, 20);
                labels[i].Text = texts[i];
                boxes[i].Location = new Point(140, 18 + i * 34);
                boxes[i].MaxLength = passwordLength;
                boxes[i].Name = "textBox" + (i + 1);
                boxes[i].PasswordChar = '*';
                boxes[i].Size = new Size(120, 21);
                boxes[i].TabIndex = i;
                boxes[i].KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
                this.Controls.Add(labels[i]);
                this.Controls.Add(boxes[i]);
            }
            this.btnOK.Location = new Point(64, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 26);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(160, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOK;
            this.BackColor = Color.FromArgb(35, 35, 35);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(290, 166);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormModifyPassword";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modify Password";
            this.ResumeLayout(false);
        }
    }
}
