namespace renbeRen
{
    partial class FormSystem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSystem));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelModifySystemPassword = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lblConfirmNewPassword2 = new renbeRen.solvaTor.Controls.MLabel();
            this.lblOldPassword2 = new renbeRen.solvaTor.Controls.MLabel();
            this.lblNewPassword2 = new renbeRen.solvaTor.Controls.MLabel();
            this.labelModifySystemPassword = new renbeRen.solvaTor.Controls.MLabel();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.panelDeviceID = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelDeviceID = new renbeRen.solvaTor.Controls.MLabel();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.panelModifyKeyLockPassword = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lblConfirmNewPassword1 = new renbeRen.solvaTor.Controls.MLabel();
            this.lblNewPassword1 = new renbeRen.solvaTor.Controls.MLabel();
            this.lblOldPassword1 = new renbeRen.solvaTor.Controls.MLabel();
            this.labelModifyKeyLockPassword = new renbeRen.solvaTor.Controls.MLabel();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.panelIPAddress = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelPort = new renbeRen.solvaTor.Controls.MLabel();
            this.labelIPAddress = new renbeRen.solvaTor.Controls.MLabel();
            this.labelTCPIPAddress = new renbeRen.solvaTor.Controls.MLabel();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.panelRemote = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelRemote = new renbeRen.solvaTor.Controls.MLabel();
            this.rdoOFF = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoON = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.panelDeviceModeManagement = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelCurrDeviceMode = new renbeRen.solvaTor.Controls.MLabel();
            this.lblModeName = new renbeRen.solvaTor.Controls.MLabel();
            this.labelDeviceModeManagement = new renbeRen.solvaTor.Controls.MLabel();
            this.lblMode = new renbeRen.solvaTor.Controls.MLabel();
            this.btnCallMode = new renbeRen.solvaTor.Controls.LoadButton();
            this.btnSaveMode = new renbeRen.solvaTor.Controls.SaveButton();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panelDataBackupManagement = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelBackupFileName = new renbeRen.solvaTor.Controls.MLabel();
            this.labelDataBackupManagement = new renbeRen.solvaTor.Controls.MLabel();
            this.btnLoad = new renbeRen.solvaTor.Controls.LoadButton();
            this.btnSave = new renbeRen.solvaTor.Controls.SaveButton();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.dgvFile = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelUser = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.lblSystemPassword = new renbeRen.solvaTor.Controls.MLabel();
            this.labelUser = new renbeRen.solvaTor.Controls.MLabel();
            this.btnOK = new renbeRen.solvaTor.Controls.lmBtn();
            this.rdoAdmin = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoUser = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.panelAutoKeyLock = new renbeRen.solvaTor.Controls.lmPanelWithLabel();
            this.labelAutoKeyLock = new renbeRen.solvaTor.Controls.MLabel();
            this.rdoDisableAutoKeyLock = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoEnableAutoKeyLock = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnConfirm = new renbeRen.solvaTor.Controls.lmBtn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblKeyboardPassword = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.lmVolMgt1 = new renbeRen.solvaTor.lmVolMgt();
            this.panelModifySystemPassword.SuspendLayout();
            this.panelDeviceID.SuspendLayout();
            this.panelModifyKeyLockPassword.SuspendLayout();
            this.panelIPAddress.SuspendLayout();
            this.panelRemote.SuspendLayout();
            this.panelDeviceModeManagement.SuspendLayout();
            this.panelDataBackupManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).BeginInit();
            this.panelUser.SuspendLayout();
            this.panelAutoKeyLock.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // panelModifySystemPassword
            // 
            this.panelModifySystemPassword.borderVisibleBottom = true;
            this.panelModifySystemPassword.borderVisibleRight = true;
            this.panelModifySystemPassword.Controls.Add(this.lblConfirmNewPassword2);
            this.panelModifySystemPassword.Controls.Add(this.lblOldPassword2);
            this.panelModifySystemPassword.Controls.Add(this.lblNewPassword2);
            this.panelModifySystemPassword.Controls.Add(this.labelModifySystemPassword);
            this.panelModifySystemPassword.Controls.Add(this.textBox10);
            this.panelModifySystemPassword.Controls.Add(this.textBox8);
            this.panelModifySystemPassword.Controls.Add(this.textBox9);
            this.panelModifySystemPassword.isShowLabel = false;
            this.panelModifySystemPassword.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelModifySystemPassword.Location = new System.Drawing.Point(270, 447);
            this.panelModifySystemPassword.Name = "panelModifySystemPassword";
            this.panelModifySystemPassword.Size = new System.Drawing.Size(253, 172);
            this.panelModifySystemPassword.TabIndex = 9;
            this.panelModifySystemPassword.Text = "Modify System Password";
            // 
            // lblConfirmNewPassword2
            // 
            this.lblConfirmNewPassword2.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblConfirmNewPassword2.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirmNewPassword2.ForeColor = System.Drawing.Color.White;
            this.lblConfirmNewPassword2.Location = new System.Drawing.Point(10, 98);
            this.lblConfirmNewPassword2.Name = "lblConfirmNewPassword2";
            this.lblConfirmNewPassword2.Size = new System.Drawing.Size(108, 15);
            this.lblConfirmNewPassword2.TabIndex = 14;
            this.lblConfirmNewPassword2.Text = "Confirm Password";
            // 
            // lblOldPassword2
            // 
            this.lblOldPassword2.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOldPassword2.BackColor = System.Drawing.Color.Transparent;
            this.lblOldPassword2.ForeColor = System.Drawing.Color.White;
            this.lblOldPassword2.Location = new System.Drawing.Point(10, 48);
            this.lblOldPassword2.Name = "lblOldPassword2";
            this.lblOldPassword2.Size = new System.Drawing.Size(108, 15);
            this.lblOldPassword2.TabIndex = 14;
            this.lblOldPassword2.Text = "Sys Password";
            // 
            // lblNewPassword2
            // 
            this.lblNewPassword2.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewPassword2.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPassword2.ForeColor = System.Drawing.Color.White;
            this.lblNewPassword2.Location = new System.Drawing.Point(10, 73);
            this.lblNewPassword2.Name = "lblNewPassword2";
            this.lblNewPassword2.Size = new System.Drawing.Size(108, 15);
            this.lblNewPassword2.TabIndex = 15;
            this.lblNewPassword2.Text = "New Password";
            // 
            // labelModifySystemPassword
            // 
            this.labelModifySystemPassword.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelModifySystemPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelModifySystemPassword.ForeColor = System.Drawing.Color.White;
            this.labelModifySystemPassword.Location = new System.Drawing.Point(39, 12);
            this.labelModifySystemPassword.Name = "labelModifySystemPassword";
            this.labelModifySystemPassword.Size = new System.Drawing.Size(192, 15);
            this.labelModifySystemPassword.TabIndex = 12;
            this.labelModifySystemPassword.Text = "Modify System Password";
            // 
            // textBox10
            // 
            this.textBox10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox10.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox10.Enabled = false;
            this.textBox10.Location = new System.Drawing.Point(132, 94);
            this.textBox10.MaxLength = 6;
            this.textBox10.Name = "textBox10";
            this.textBox10.PasswordChar = '●';
            this.textBox10.Size = new System.Drawing.Size(102, 23);
            this.textBox10.TabIndex = 3;
            this.textBox10.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox10.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox8
            // 
            this.textBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox8.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox8.Location = new System.Drawing.Point(132, 44);
            this.textBox8.MaxLength = 6;
            this.textBox8.Name = "textBox8";
            this.textBox8.PasswordChar = '●';
            this.textBox8.Size = new System.Drawing.Size(102, 23);
            this.textBox8.TabIndex = 1;
            this.textBox8.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox8.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox9
            // 
            this.textBox9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox9.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox9.Enabled = false;
            this.textBox9.Location = new System.Drawing.Point(132, 69);
            this.textBox9.MaxLength = 6;
            this.textBox9.Name = "textBox9";
            this.textBox9.PasswordChar = '●';
            this.textBox9.Size = new System.Drawing.Size(102, 23);
            this.textBox9.TabIndex = 2;
            this.textBox9.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox9.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // panelDeviceID
            // 
            this.panelDeviceID.borderVisibleBottom = true;
            this.panelDeviceID.borderVisibleRight = true;
            this.panelDeviceID.borderVisibleTop = true;
            this.panelDeviceID.Controls.Add(this.labelDeviceID);
            this.panelDeviceID.Controls.Add(this.textBox6);
            this.panelDeviceID.isShowLabel = false;
            this.panelDeviceID.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDeviceID.Location = new System.Drawing.Point(1044, 519);
            this.panelDeviceID.Name = "panelDeviceID";
            this.panelDeviceID.Size = new System.Drawing.Size(210, 100);
            this.panelDeviceID.TabIndex = 8;
            this.panelDeviceID.Text = "Device Management Code";
            // 
            // labelDeviceID
            // 
            this.labelDeviceID.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDeviceID.BackColor = System.Drawing.Color.Transparent;
            this.labelDeviceID.ForeColor = System.Drawing.Color.White;
            this.labelDeviceID.Location = new System.Drawing.Point(9, 12);
            this.labelDeviceID.Name = "labelDeviceID";
            this.labelDeviceID.Size = new System.Drawing.Size(192, 15);
            this.labelDeviceID.TabIndex = 20;
            this.labelDeviceID.Text = "Device Management Code";
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox6.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox6.Location = new System.Drawing.Point(41, 45);
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new System.Drawing.Size(128, 23);
            this.textBox6.TabIndex = 7;
            // 
            // panelModifyKeyLockPassword
            // 
            this.panelModifyKeyLockPassword.borderVisibleBottom = true;
            this.panelModifyKeyLockPassword.borderVisibleRight = true;
            this.panelModifyKeyLockPassword.Controls.Add(this.lblConfirmNewPassword1);
            this.panelModifyKeyLockPassword.Controls.Add(this.lblNewPassword1);
            this.panelModifyKeyLockPassword.Controls.Add(this.lblOldPassword1);
            this.panelModifyKeyLockPassword.Controls.Add(this.labelModifyKeyLockPassword);
            this.panelModifyKeyLockPassword.Controls.Add(this.textBox3);
            this.panelModifyKeyLockPassword.Controls.Add(this.textBox1);
            this.panelModifyKeyLockPassword.Controls.Add(this.textBox2);
            this.panelModifyKeyLockPassword.isShowLabel = false;
            this.panelModifyKeyLockPassword.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelModifyKeyLockPassword.Location = new System.Drawing.Point(270, 287);
            this.panelModifyKeyLockPassword.Name = "panelModifyKeyLockPassword";
            this.panelModifyKeyLockPassword.Size = new System.Drawing.Size(253, 160);
            this.panelModifyKeyLockPassword.TabIndex = 9;
            this.panelModifyKeyLockPassword.Text = "Modify Key Lock Password";
            // 
            // lblConfirmNewPassword1
            // 
            this.lblConfirmNewPassword1.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblConfirmNewPassword1.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirmNewPassword1.ForeColor = System.Drawing.Color.White;
            this.lblConfirmNewPassword1.Location = new System.Drawing.Point(10, 98);
            this.lblConfirmNewPassword1.Name = "lblConfirmNewPassword1";
            this.lblConfirmNewPassword1.Size = new System.Drawing.Size(108, 15);
            this.lblConfirmNewPassword1.TabIndex = 13;
            this.lblConfirmNewPassword1.Text = "Confirm Password";
            // 
            // lblNewPassword1
            // 
            this.lblNewPassword1.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNewPassword1.BackColor = System.Drawing.Color.Transparent;
            this.lblNewPassword1.ForeColor = System.Drawing.Color.White;
            this.lblNewPassword1.Location = new System.Drawing.Point(10, 73);
            this.lblNewPassword1.Name = "lblNewPassword1";
            this.lblNewPassword1.Size = new System.Drawing.Size(108, 15);
            this.lblNewPassword1.TabIndex = 13;
            this.lblNewPassword1.Text = "New Password";
            // 
            // lblOldPassword1
            // 
            this.lblOldPassword1.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOldPassword1.BackColor = System.Drawing.Color.Transparent;
            this.lblOldPassword1.ForeColor = System.Drawing.Color.White;
            this.lblOldPassword1.Location = new System.Drawing.Point(10, 48);
            this.lblOldPassword1.Name = "lblOldPassword1";
            this.lblOldPassword1.Size = new System.Drawing.Size(108, 15);
            this.lblOldPassword1.TabIndex = 13;
            this.lblOldPassword1.Text = "Sys Password";
            // 
            // labelModifyKeyLockPassword
            // 
            this.labelModifyKeyLockPassword.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelModifyKeyLockPassword.BackColor = System.Drawing.Color.Transparent;
            this.labelModifyKeyLockPassword.ForeColor = System.Drawing.Color.White;
            this.labelModifyKeyLockPassword.Location = new System.Drawing.Point(39, 12);
            this.labelModifyKeyLockPassword.Name = "labelModifyKeyLockPassword";
            this.labelModifyKeyLockPassword.Size = new System.Drawing.Size(192, 15);
            this.labelModifyKeyLockPassword.TabIndex = 11;
            this.labelModifyKeyLockPassword.Text = "Modify Auto Key Lock Password";
            // 
            // textBox3
            // 
            this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox3.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox3.Enabled = false;
            this.textBox3.Location = new System.Drawing.Point(132, 94);
            this.textBox3.MaxLength = 4;
            this.textBox3.Name = "textBox3";
            this.textBox3.PasswordChar = '●';
            this.textBox3.Size = new System.Drawing.Size(102, 23);
            this.textBox3.TabIndex = 3;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox1.Location = new System.Drawing.Point(132, 44);
            this.textBox1.MaxLength = 4;
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '●';
            this.textBox1.Size = new System.Drawing.Size(102, 23);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox2.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(132, 69);
            this.textBox2.MaxLength = 4;
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '●';
            this.textBox2.Size = new System.Drawing.Size(102, 23);
            this.textBox2.TabIndex = 2;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // panelIPAddress
            // 
            this.panelIPAddress.borderVisibleBottom = true;
            this.panelIPAddress.borderVisibleRight = true;
            this.panelIPAddress.borderVisibleTop = true;
            this.panelIPAddress.Controls.Add(this.labelPort);
            this.panelIPAddress.Controls.Add(this.labelIPAddress);
            this.panelIPAddress.Controls.Add(this.labelTCPIPAddress);
            this.panelIPAddress.Controls.Add(this.txtPort);
            this.panelIPAddress.Controls.Add(this.txtIPAddress);
            this.panelIPAddress.isShowLabel = false;
            this.panelIPAddress.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelIPAddress.Location = new System.Drawing.Point(819, 519);
            this.panelIPAddress.Name = "panelIPAddress";
            this.panelIPAddress.Size = new System.Drawing.Size(226, 100);
            this.panelIPAddress.TabIndex = 8;
            this.panelIPAddress.Text = "TCP";
            // 
            // labelPort
            // 
            this.labelPort.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPort.BackColor = System.Drawing.Color.Transparent;
            this.labelPort.ForeColor = System.Drawing.Color.White;
            this.labelPort.Location = new System.Drawing.Point(154, 32);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(64, 15);
            this.labelPort.TabIndex = 21;
            this.labelPort.Text = "Port";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelIPAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelIPAddress.ForeColor = System.Drawing.Color.White;
            this.labelIPAddress.Location = new System.Drawing.Point(11, 32);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(80, 15);
            this.labelIPAddress.TabIndex = 19;
            this.labelIPAddress.Text = "IP Address";
            // 
            // labelTCPIPAddress
            // 
            this.labelTCPIPAddress.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTCPIPAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelTCPIPAddress.ForeColor = System.Drawing.Color.White;
            this.labelTCPIPAddress.Location = new System.Drawing.Point(89, 12);
            this.labelTCPIPAddress.Name = "labelTCPIPAddress";
            this.labelTCPIPAddress.Size = new System.Drawing.Size(48, 15);
            this.labelTCPIPAddress.TabIndex = 20;
            this.labelTCPIPAddress.Text = "TCP";
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.txtPort.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPort.Location = new System.Drawing.Point(154, 52);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(57, 23);
            this.txtPort.TabIndex = 3;
            this.txtPort.Text = "8889";
            this.txtPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIPAddress_KeyDown);
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.txtPort.Leave += new System.EventHandler(this.txtIPAddress_Leave);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.txtIPAddress.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtIPAddress.Location = new System.Drawing.Point(11, 52);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(137, 23);
            this.txtIPAddress.TabIndex = 3;
            this.txtIPAddress.Text = "192.168.168.168";
            this.txtIPAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIPAddress_KeyDown);
            this.txtIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIPAddress_KeyPress);
            this.txtIPAddress.Leave += new System.EventHandler(this.txtIPAddress_Leave);
            // 
            // panelRemote
            // 
            this.panelRemote.borderVisibleBottom = true;
            this.panelRemote.borderVisibleLeft = true;
            this.panelRemote.borderVisibleRight = true;
            this.panelRemote.borderVisibleTop = true;
            this.panelRemote.Controls.Add(this.labelRemote);
            this.panelRemote.Controls.Add(this.rdoOFF);
            this.panelRemote.Controls.Add(this.rdoON);
            this.panelRemote.isShowLabel = false;
            this.panelRemote.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelRemote.Location = new System.Drawing.Point(544, 519);
            this.panelRemote.Name = "panelRemote";
            this.panelRemote.Size = new System.Drawing.Size(276, 100);
            this.panelRemote.TabIndex = 7;
            this.panelRemote.Text = "Infrared Remote Control Management";
            // 
            // labelRemote
            // 
            this.labelRemote.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRemote.BackColor = System.Drawing.Color.Transparent;
            this.labelRemote.ForeColor = System.Drawing.Color.White;
            this.labelRemote.Location = new System.Drawing.Point(3, 12);
            this.labelRemote.Name = "labelRemote";
            this.labelRemote.Size = new System.Drawing.Size(273, 15);
            this.labelRemote.TabIndex = 19;
            this.labelRemote.Text = "Infrared Remote Control Management";
            // 
            // rdoOFF
            // 
            this.rdoOFF.AutoSize = true;
            this.rdoOFF.ForeColor = System.Drawing.Color.White;
            this.rdoOFF.Location = new System.Drawing.Point(156, 49);
            this.rdoOFF.MaxRadius = 8;
            this.rdoOFF.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoOFF.MinRadius = 4;
            this.rdoOFF.Name = "rdoOFF";
            this.rdoOFF.Size = new System.Drawing.Size(46, 22);
            this.rdoOFF.TabIndex = 4;
            this.rdoOFF.TabStop = true;
            this.rdoOFF.Text = "OFF";
            this.rdoOFF.UseVisualStyleBackColor = true;
            // 
            // rdoON
            // 
            this.rdoON.AutoSize = true;
            this.rdoON.ForeColor = System.Drawing.Color.White;
            this.rdoON.Location = new System.Drawing.Point(68, 49);
            this.rdoON.MaxRadius = 8;
            this.rdoON.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoON.MinRadius = 4;
            this.rdoON.Name = "rdoON";
            this.rdoON.Size = new System.Drawing.Size(43, 22);
            this.rdoON.TabIndex = 4;
            this.rdoON.TabStop = true;
            this.rdoON.Text = "ON";
            this.rdoON.UseVisualStyleBackColor = true;
            // 
            // panelDeviceModeManagement
            // 
            this.panelDeviceModeManagement.borderVisibleBottom = true;
            this.panelDeviceModeManagement.borderVisibleLeft = true;
            this.panelDeviceModeManagement.borderVisibleRight = true;
            this.panelDeviceModeManagement.borderVisibleTop = true;
            this.panelDeviceModeManagement.Controls.Add(this.labelCurrDeviceMode);
            this.panelDeviceModeManagement.Controls.Add(this.lblModeName);
            this.panelDeviceModeManagement.Controls.Add(this.labelDeviceModeManagement);
            this.panelDeviceModeManagement.Controls.Add(this.lblMode);
            this.panelDeviceModeManagement.Controls.Add(this.btnCallMode);
            this.panelDeviceModeManagement.Controls.Add(this.btnSaveMode);
            this.panelDeviceModeManagement.Controls.Add(this.textBox5);
            this.panelDeviceModeManagement.Controls.Add(this.comboBox1);
            this.panelDeviceModeManagement.isShowLabel = false;
            this.panelDeviceModeManagement.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDeviceModeManagement.Location = new System.Drawing.Point(544, 392);
            this.panelDeviceModeManagement.Name = "panelDeviceModeManagement";
            this.panelDeviceModeManagement.Size = new System.Drawing.Size(710, 112);
            this.panelDeviceModeManagement.TabIndex = 6;
            this.panelDeviceModeManagement.Text = "Device Mode Management";
            // 
            // labelCurrDeviceMode
            // 
            this.labelCurrDeviceMode.alignment = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCurrDeviceMode.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrDeviceMode.ForeColor = System.Drawing.Color.White;
            this.labelCurrDeviceMode.Location = new System.Drawing.Point(434, 12);
            this.labelCurrDeviceMode.Name = "labelCurrDeviceMode";
            this.labelCurrDeviceMode.Size = new System.Drawing.Size(96, 15);
            this.labelCurrDeviceMode.TabIndex = 18;
            this.labelCurrDeviceMode.Text = "(Current: 1 )";
            // 
            // lblModeName
            // 
            this.lblModeName.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModeName.BackColor = System.Drawing.Color.Transparent;
            this.lblModeName.ForeColor = System.Drawing.Color.White;
            this.lblModeName.Location = new System.Drawing.Point(288, 48);
            this.lblModeName.Name = "lblModeName";
            this.lblModeName.Size = new System.Drawing.Size(80, 15);
            this.lblModeName.TabIndex = 17;
            this.lblModeName.Text = "Mode Name";
            // 
            // labelDeviceModeManagement
            // 
            this.labelDeviceModeManagement.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDeviceModeManagement.BackColor = System.Drawing.Color.Transparent;
            this.labelDeviceModeManagement.ForeColor = System.Drawing.Color.White;
            this.labelDeviceModeManagement.Location = new System.Drawing.Point(271, 12);
            this.labelDeviceModeManagement.Name = "labelDeviceModeManagement";
            this.labelDeviceModeManagement.Size = new System.Drawing.Size(168, 15);
            this.labelDeviceModeManagement.TabIndex = 16;
            this.labelDeviceModeManagement.Text = "Device Mode Management";
            // 
            // lblMode
            // 
            this.lblMode.alignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMode.BackColor = System.Drawing.Color.Transparent;
            this.lblMode.ForeColor = System.Drawing.Color.White;
            this.lblMode.Location = new System.Drawing.Point(31, 48);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(80, 15);
            this.lblMode.TabIndex = 16;
            this.lblMode.Text = "Device Mode";
            // 
            // btnCallMode
            // 
            this.btnCallMode.BackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.BackgroundImage = global::renbeRen.Properties.Resources.system_btn_background_normal;
            this.btnCallMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCallMode.FlatAppearance.BorderSize = 0;
            this.btnCallMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCallMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCallMode.Location = new System.Drawing.Point(531, 30);
            this.btnCallMode.Name = "btnCallMode";
            this.btnCallMode.Size = new System.Drawing.Size(148, 25);
            this.btnCallMode.TabIndex = 10;
            this.btnCallMode.Text = "Load Data to Device";
            this.btnCallMode.UseVisualStyleBackColor = false;
            this.btnCallMode.Click += new System.EventHandler(this.button_Click);
            // 
            // btnSaveMode
            // 
            this.btnSaveMode.BackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.BackgroundImage = global::renbeRen.Properties.Resources.system_btn_background_normal;
            this.btnSaveMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveMode.FlatAppearance.BorderSize = 0;
            this.btnSaveMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSaveMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveMode.Location = new System.Drawing.Point(531, 68);
            this.btnSaveMode.Name = "btnSaveMode";
            this.btnSaveMode.Size = new System.Drawing.Size(148, 25);
            this.btnSaveMode.TabIndex = 9;
            this.btnSaveMode.Text = "Save Data to File";
            this.btnSaveMode.UseVisualStyleBackColor = false;
            this.btnSaveMode.Click += new System.EventHandler(this.button_Click);
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox5.Location = new System.Drawing.Point(372, 43);
            this.textBox5.MaxLength = 20;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(116, 23);
            this.textBox5.TabIndex = 3;
            this.textBox5.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(116, 43);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(126, 23);
            this.comboBox1.TabIndex = 3;
            // 
            // panelDataBackupManagement
            // 
            this.panelDataBackupManagement.borderVisibleBottom = true;
            this.panelDataBackupManagement.borderVisibleLeft = true;
            this.panelDataBackupManagement.borderVisibleRight = true;
            this.panelDataBackupManagement.borderVisibleTop = true;
            this.panelDataBackupManagement.Controls.Add(this.labelBackupFileName);
            this.panelDataBackupManagement.Controls.Add(this.labelDataBackupManagement);
            this.panelDataBackupManagement.Controls.Add(this.btnLoad);
            this.panelDataBackupManagement.Controls.Add(this.btnSave);
            this.panelDataBackupManagement.Controls.Add(this.textBoxFileName);
            this.panelDataBackupManagement.Controls.Add(this.dgvFile);
            this.panelDataBackupManagement.isShowLabel = false;
            this.panelDataBackupManagement.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelDataBackupManagement.Location = new System.Drawing.Point(544, 11);
            this.panelDataBackupManagement.Name = "panelDataBackupManagement";
            this.panelDataBackupManagement.Size = new System.Drawing.Size(710, 370);
            this.panelDataBackupManagement.TabIndex = 5;
            this.panelDataBackupManagement.Text = "Computer Data Backup Management";
            // 
            // labelBackupFileName
            // 
            this.labelBackupFileName.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBackupFileName.BackColor = System.Drawing.Color.Transparent;
            this.labelBackupFileName.ForeColor = System.Drawing.Color.White;
            this.labelBackupFileName.Location = new System.Drawing.Point(31, 332);
            this.labelBackupFileName.Name = "labelBackupFileName";
            this.labelBackupFileName.Size = new System.Drawing.Size(108, 15);
            this.labelBackupFileName.TabIndex = 15;
            this.labelBackupFileName.Text = "Backup File Name";
            // 
            // labelDataBackupManagement
            // 
            this.labelDataBackupManagement.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDataBackupManagement.BackColor = System.Drawing.Color.Transparent;
            this.labelDataBackupManagement.ForeColor = System.Drawing.Color.White;
            this.labelDataBackupManagement.Location = new System.Drawing.Point(256, 12);
            this.labelDataBackupManagement.Name = "labelDataBackupManagement";
            this.labelDataBackupManagement.Size = new System.Drawing.Size(192, 15);
            this.labelDataBackupManagement.TabIndex = 14;
            this.labelDataBackupManagement.Text = "Data Backup Management";
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnLoad.BackgroundImage = global::renbeRen.Properties.Resources.system_btn_background_normal;
            this.btnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLoad.FlatAppearance.BorderSize = 0;
            this.btnLoad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLoad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoad.Location = new System.Drawing.Point(531, 24);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(148, 25);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load Data to Device";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.button_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImage = global::renbeRen.Properties.Resources.system_btn_background_normal;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(531, 327);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(148, 25);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save Data to File";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.button_Click);
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBoxFileName.Location = new System.Drawing.Point(142, 328);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(351, 23);
            this.textBoxFileName.TabIndex = 7;
            // 
            // dgvFile
            // 
            this.dgvFile.AllowUserToAddRows = false;
            this.dgvFile.AllowUserToDeleteRows = false;
            this.dgvFile.AllowUserToResizeColumns = false;
            this.dgvFile.AllowUserToResizeRows = false;
            this.dgvFile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFile.BackgroundColor = System.Drawing.Color.FromArgb(35, 35, 35);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(229, 230, 231);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.FileName});
            this.dgvFile.EnableHeadersVisualStyles = false;
            this.dgvFile.GridColor = System.Drawing.Color.Black;
            this.dgvFile.Location = new System.Drawing.Point(31, 56);
            this.dgvFile.MultiSelect = false;
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.ReadOnly = true;
            this.dgvFile.RowHeadersVisible = false;
            this.dgvFile.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(229, 230, 231);
            this.dgvFile.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgvFile.RowTemplate.Height = 23;
            this.dgvFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFile.Size = new System.Drawing.Size(648, 254);
            this.dgvFile.TabIndex = 5;
            this.dgvFile.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFile_CellMouseDown);
            // 
            // Number
            // 
            this.Number.HeaderText = "Number";
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            this.Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileName
            // 
            this.FileName.FillWeight = 800F;
            this.FileName.HeaderText = "Name";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelUser
            // 
            this.panelUser.borderVisibleBottom = true;
            this.panelUser.Controls.Add(this.lblSystemPassword);
            this.panelUser.Controls.Add(this.labelUser);
            this.panelUser.Controls.Add(this.btnOK);
            this.panelUser.Controls.Add(this.rdoAdmin);
            this.panelUser.Controls.Add(this.rdoUser);
            this.panelUser.Controls.Add(this.textBox4);
            this.panelUser.isShowLabel = false;
            this.panelUser.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelUser.Location = new System.Drawing.Point(0, 447);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(271, 172);
            this.panelUser.TabIndex = 4;
            this.panelUser.Text = "Choose:User/Administator";
            // 
            // lblSystemPassword
            // 
            this.lblSystemPassword.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSystemPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblSystemPassword.ForeColor = System.Drawing.Color.White;
            this.lblSystemPassword.Location = new System.Drawing.Point(4, 54);
            this.lblSystemPassword.Name = "lblSystemPassword";
            this.lblSystemPassword.Size = new System.Drawing.Size(96, 15);
            this.lblSystemPassword.TabIndex = 11;
            this.lblSystemPassword.Text = "Sys Password";
            // 
            // labelUser
            // 
            this.labelUser.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUser.BackColor = System.Drawing.Color.Transparent;
            this.labelUser.ForeColor = System.Drawing.Color.White;
            this.labelUser.Location = new System.Drawing.Point(39, 12);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(192, 15);
            this.labelUser.TabIndex = 12;
            this.labelUser.Text = "Choose:User/Administrator";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(197, 51);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(50, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.button_Click);
            // 
            // rdoAdmin
            // 
            this.rdoAdmin.AutoSize = true;
            this.rdoAdmin.ForeColor = System.Drawing.Color.White;
            this.rdoAdmin.Location = new System.Drawing.Point(126, 100);
            this.rdoAdmin.MaxRadius = 8;
            this.rdoAdmin.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoAdmin.MinRadius = 4;
            this.rdoAdmin.Name = "rdoAdmin";
            this.rdoAdmin.Size = new System.Drawing.Size(94, 22);
            this.rdoAdmin.TabIndex = 4;
            this.rdoAdmin.TabStop = true;
            this.rdoAdmin.Text = "Administator";
            this.rdoAdmin.UseVisualStyleBackColor = true;
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.ForeColor = System.Drawing.Color.White;
            this.rdoUser.Location = new System.Drawing.Point(38, 100);
            this.rdoUser.MaxRadius = 8;
            this.rdoUser.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoUser.MinRadius = 4;
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(48, 22);
            this.rdoUser.TabIndex = 4;
            this.rdoUser.TabStop = true;
            this.rdoUser.Text = "User";
            this.rdoUser.UseVisualStyleBackColor = true;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox4.Location = new System.Drawing.Point(107, 51);
            this.textBox4.MaxLength = 6;
            this.textBox4.Name = "textBox4";
            this.textBox4.PasswordChar = '●';
            this.textBox4.Size = new System.Drawing.Size(84, 23);
            this.textBox4.TabIndex = 1;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // panelAutoKeyLock
            // 
            this.panelAutoKeyLock.borderVisibleBottom = true;
            this.panelAutoKeyLock.Controls.Add(this.labelAutoKeyLock);
            this.panelAutoKeyLock.Controls.Add(this.rdoDisableAutoKeyLock);
            this.panelAutoKeyLock.Controls.Add(this.rdoEnableAutoKeyLock);
            this.panelAutoKeyLock.Controls.Add(this.panel1);
            this.panelAutoKeyLock.isShowLabel = false;
            this.panelAutoKeyLock.LabelLayout = renbeRen.solvaTor.Controls.lmLabelLayout.TopCenter;
            this.panelAutoKeyLock.Location = new System.Drawing.Point(0, 287);
            this.panelAutoKeyLock.Name = "panelAutoKeyLock";
            this.panelAutoKeyLock.Size = new System.Drawing.Size(271, 160);
            this.panelAutoKeyLock.TabIndex = 3;
            this.panelAutoKeyLock.Text = "Auto Key Lock";
            // 
            // labelAutoKeyLock
            // 
            this.labelAutoKeyLock.alignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAutoKeyLock.BackColor = System.Drawing.Color.Transparent;
            this.labelAutoKeyLock.ForeColor = System.Drawing.Color.White;
            this.labelAutoKeyLock.Location = new System.Drawing.Point(61, 12);
            this.labelAutoKeyLock.Name = "labelAutoKeyLock";
            this.labelAutoKeyLock.Size = new System.Drawing.Size(96, 15);
            this.labelAutoKeyLock.TabIndex = 10;
            this.labelAutoKeyLock.Text = "Auto Key Lock";
            // 
            // rdoDisableAutoKeyLock
            // 
            this.rdoDisableAutoKeyLock.AutoSize = true;
            this.rdoDisableAutoKeyLock.ForeColor = System.Drawing.Color.White;
            this.rdoDisableAutoKeyLock.Location = new System.Drawing.Point(126, 39);
            this.rdoDisableAutoKeyLock.MaxRadius = 8;
            this.rdoDisableAutoKeyLock.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoDisableAutoKeyLock.MinRadius = 4;
            this.rdoDisableAutoKeyLock.Name = "rdoDisableAutoKeyLock";
            this.rdoDisableAutoKeyLock.Size = new System.Drawing.Size(63, 22);
            this.rdoDisableAutoKeyLock.TabIndex = 4;
            this.rdoDisableAutoKeyLock.TabStop = true;
            this.rdoDisableAutoKeyLock.Text = "Disable";
            this.rdoDisableAutoKeyLock.UseVisualStyleBackColor = true;
            // 
            // rdoEnableAutoKeyLock
            // 
            this.rdoEnableAutoKeyLock.AutoSize = true;
            this.rdoEnableAutoKeyLock.ForeColor = System.Drawing.Color.White;
            this.rdoEnableAutoKeyLock.Location = new System.Drawing.Point(38, 39);
            this.rdoEnableAutoKeyLock.MaxRadius = 8;
            this.rdoEnableAutoKeyLock.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoEnableAutoKeyLock.MinRadius = 4;
            this.rdoEnableAutoKeyLock.Name = "rdoEnableAutoKeyLock";
            this.rdoEnableAutoKeyLock.Size = new System.Drawing.Size(60, 22);
            this.rdoEnableAutoKeyLock.TabIndex = 4;
            this.rdoEnableAutoKeyLock.TabStop = true;
            this.rdoEnableAutoKeyLock.Text = "Enable";
            this.rdoEnableAutoKeyLock.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnConfirm);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.textBox7);
            this.panel1.Location = new System.Drawing.Point(20, 73);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(196, 71);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.BackgroundImage = global::renbeRen.Properties.Resources.btn_normal;
            this.btnConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfirm.Location = new System.Drawing.Point(106, 37);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(50, 23);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.button_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Yellow;
            this.panel2.Controls.Add(this.lblKeyboardPassword);
            this.panel2.Location = new System.Drawing.Point(12, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(156, 26);
            this.panel2.TabIndex = 3;
            // 
            // lblKeyboardPassword
            // 
            this.lblKeyboardPassword.AutoSize = true;
            this.lblKeyboardPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblKeyboardPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblKeyboardPassword.Location = new System.Drawing.Point(4, 7);
            this.lblKeyboardPassword.Name = "lblKeyboardPassword";
            this.lblKeyboardPassword.Size = new System.Drawing.Size(141, 15);
            this.lblKeyboardPassword.TabIndex = 1;
            this.lblKeyboardPassword.Text = "Input Key Lock Password:";
            // 
            // textBox7
            // 
            this.textBox7.BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.textBox7.Location = new System.Drawing.Point(12, 38);
            this.textBox7.MaxLength = 4;
            this.textBox7.Name = "textBox7";
            this.textBox7.PasswordChar = '●';
            this.textBox7.Size = new System.Drawing.Size(83, 23);
            this.textBox7.TabIndex = 0;
            this.textBox7.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // lmVolMgt1
            // 
            this.lmVolMgt1.Location = new System.Drawing.Point(0, 0);
            this.lmVolMgt1.Margin = new System.Windows.Forms.Padding(0);
            this.lmVolMgt1.Name = "lmVolMgt1";
            this.lmVolMgt1.Size = new System.Drawing.Size(523, 287);
            this.lmVolMgt1.TabIndex = 0;
            // 
            // FormSystem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.ClientSize = new System.Drawing.Size(1252, 650);
            this.Controls.Add(this.panelModifySystemPassword);
            this.Controls.Add(this.panelDeviceID);
            this.Controls.Add(this.panelModifyKeyLockPassword);
            this.Controls.Add(this.panelIPAddress);
            this.Controls.Add(this.panelRemote);
            this.Controls.Add(this.panelDeviceModeManagement);
            this.Controls.Add(this.panelDataBackupManagement);
            this.Controls.Add(this.panelUser);
            this.Controls.Add(this.panelAutoKeyLock);
            this.Controls.Add(this.lmVolMgt1);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSystem";
            this.Text = "FormSystem";
            this.Load += new System.EventHandler(this.FormSystem_Load);
            this.panelModifySystemPassword.ResumeLayout(false);
            this.panelModifySystemPassword.PerformLayout();
            this.panelDeviceID.ResumeLayout(false);
            this.panelDeviceID.PerformLayout();
            this.panelModifyKeyLockPassword.ResumeLayout(false);
            this.panelModifyKeyLockPassword.PerformLayout();
            this.panelIPAddress.ResumeLayout(false);
            this.panelIPAddress.PerformLayout();
            this.panelRemote.ResumeLayout(false);
            this.panelRemote.PerformLayout();
            this.panelDeviceModeManagement.ResumeLayout(false);
            this.panelDeviceModeManagement.PerformLayout();
            this.panelDataBackupManagement.ResumeLayout(false);
            this.panelDataBackupManagement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).EndInit();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.panelAutoKeyLock.ResumeLayout(false);
            this.panelAutoKeyLock.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private renbeRen.solvaTor.lmVolMgt lmVolMgt1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label lblKeyboardPassword;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.TextBox txtPort;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelAutoKeyLock;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelUser;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelDataBackupManagement;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelDeviceModeManagement;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelRemote;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelIPAddress;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelDeviceID;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoDisableAutoKeyLock;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoEnableAutoKeyLock;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoOFF;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoON;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoAdmin;
        private renbeRen.solvaTor.Controls.lmRdoButton rdoUser;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelModifySystemPassword;
        private renbeRen.solvaTor.Controls.lmPanelWithLabel panelModifyKeyLockPassword;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.DataGridView dgvFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.TextBox textBox6;
        private renbeRen.solvaTor.Controls.lmBtn btnOK;
        private renbeRen.solvaTor.Controls.lmBtn btnConfirm;
        private renbeRen.solvaTor.Controls.LoadButton btnCallMode;
        private renbeRen.solvaTor.Controls.SaveButton btnSaveMode;
        private renbeRen.solvaTor.Controls.LoadButton btnLoad;
        private renbeRen.solvaTor.Controls.SaveButton btnSave;
        private renbeRen.solvaTor.Controls.MLabel labelModifyKeyLockPassword;
        private renbeRen.solvaTor.Controls.MLabel labelAutoKeyLock;
        private renbeRen.solvaTor.Controls.MLabel labelModifySystemPassword;
        private renbeRen.solvaTor.Controls.MLabel labelUser;
        private renbeRen.solvaTor.Controls.MLabel lblSystemPassword;
        private renbeRen.solvaTor.Controls.MLabel lblConfirmNewPassword2;
        private renbeRen.solvaTor.Controls.MLabel lblOldPassword2;
        private renbeRen.solvaTor.Controls.MLabel lblNewPassword2;
        private renbeRen.solvaTor.Controls.MLabel lblConfirmNewPassword1;
        private renbeRen.solvaTor.Controls.MLabel lblNewPassword1;
        private renbeRen.solvaTor.Controls.MLabel lblOldPassword1;
        private renbeRen.solvaTor.Controls.MLabel labelDataBackupManagement;
        private renbeRen.solvaTor.Controls.MLabel labelBackupFileName;
        private renbeRen.solvaTor.Controls.MLabel lblMode;
        private renbeRen.solvaTor.Controls.MLabel labelCurrDeviceMode;
        private renbeRen.solvaTor.Controls.MLabel lblModeName;
        private renbeRen.solvaTor.Controls.MLabel labelDeviceModeManagement;
        private renbeRen.solvaTor.Controls.MLabel labelRemote;
        private renbeRen.solvaTor.Controls.MLabel labelPort;
        private renbeRen.solvaTor.Controls.MLabel labelIPAddress;
        private renbeRen.solvaTor.Controls.MLabel labelTCPIPAddress;
        private renbeRen.solvaTor.Controls.MLabel labelDeviceID;
    }
}
