/*
 * A borderless, topmost status window that lists text lines while the device is contacted. An
 * lmCaption control stands in for the title bar, and the overridden Text property keeps the two
 * titles equal. Closing is blocked until ShowConfirmBtn shows the OK button and enables the
 * caption's close. Callers set currProcess to change the title and call AppendInfo for each line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;
using lmComm;
using lmCore;
using lmUtility;

namespace renbeRen
{
    public class FormShowInfo : Form
    {
        public FormShowInfo()
        {
            InitializeComponent();
            // The skin's theme color replaces the background color set in InitializeComponent, and
            // the caption is set up with no logo and no close.
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
            lmCaption.BindMainForm(this);
            lmCaption.isShowLogo = false;
            lmCaption.isCanClose = false;
            lmCaption.Font = this.Font;
            btnConfirm.Visible = false;
        }

        #region 与Caption绑定
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // InitializeComponent sets Text after lmCaption exists, so even the designer title
                // reaches the caption through this setter.
                base.Text = value;
                lmCaption.Text = value;
            }
        }
        #endregion

        public void ShowConfirmBtn()
        {
            btnConfirm.Visible = true;
            lmCaption.isCanClose = true;
        }
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void AppendInfo(string info)
        {
            textBox.AppendText(info + Environment.NewLine);
        }

        public lmCommProcess currProcess
        {
            set
            {
                // Only the three listed stages change the title; any other value leaves it as it
                // is.
                switch (value)
                {
                    case lmCommProcess.Connect: Text = lmResource.GetInstance()._strDict["ConnectStatus"]; break;
                    case lmCommProcess.CallDeviceMode: Text = lmResource.GetInstance()._strDict["LoadDeviceMode"]; break;
                    case lmCommProcess.DownloadData: Text = lmResource.GetInstance()._strDict["DownloadData"]; break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = this.ClientRectangle;
            // Width and height are reduced by one pixel so that the border's right and bottom
            // edges fall inside the drawn area.
            rect.Height = this.Height - 1;
            rect.Width = this.Width - 1;
            GDIHelper.DrawPathBorder(e.Graphics, new RoundRectangle(rect, new CornerRadius(1)));
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Forces a garbage collection right after the window closes.
            GC.Collect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShowInfo));
            this.textBox = new System.Windows.Forms.TextBox();
            this.lmCaption = new renbeRen.solvaTor.lmCaption();
            this.btnConfirm = new renbeRen.solvaTor.Controls.MButton();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.textBox.ForeColor = System.Drawing.Color.White;
            this.textBox.Location = new System.Drawing.Point(1, 31);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox.Size = new System.Drawing.Size(418, 178);
            this.textBox.TabIndex = 7;
            // 
            // lmCaption
            // 
            this.lmCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lmCaption.BackgroundImage = global::renbeRen.Properties.Resources.Caption;
            this.lmCaption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lmCaption.isCanClose = true;
            this.lmCaption.isCanMaximize = false;
            this.lmCaption.isCanMinimize = false;
            this.lmCaption.isShowLogo = true;
            this.lmCaption.Location = new System.Drawing.Point(1, 0);
            this.lmCaption.Name = "lmCaption";
            this.lmCaption.Size = new System.Drawing.Size(418, 30);
            this.lmCaption.TabIndex = 13;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.backDisabled = global::renbeRen.Properties.Resources.btn_disabled;
            this.btnConfirm.backHover = global::renbeRen.Properties.Resources.btn_hover;
            this.btnConfirm.backNormal = global::renbeRen.Properties.Resources.btn_normal;
            this.btnConfirm.backPressed = global::renbeRen.Properties.Resources.btn_pressed;
            this.btnConfirm.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.btnConfirm.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = System.Drawing.Color.Black;
            this.btnConfirm.isStretch = false;
            this.btnConfirm.Location = new System.Drawing.Point(308, 224);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(88, 20);
            this.btnConfirm.TabIndex = 12;
            this.btnConfirm.Text = "OK";
            this.btnConfirm.userGDIPaint = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FormShowInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.ClientSize = new System.Drawing.Size(420, 256);
            this.ControlBox = false;
            this.Controls.Add(this.lmCaption);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.textBox);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShowInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connection Status";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBox;
        private MButton btnConfirm;
        private lmCaption lmCaption;
    }
}
