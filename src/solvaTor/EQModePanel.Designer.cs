namespace renbeRen.solvaTor
{
    partial class EQModePanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelEQMode = new System.Windows.Forms.Panel();
            this.panelEQSelect = new System.Windows.Forms.Panel();
            this.radioButtonManual = new renbeRen.solvaTor.Controls.MRadioButton();
            this.radioButtonAuto = new renbeRen.solvaTor.Controls.MRadioButton();
            this.radioButtonDisco = new renbeRen.solvaTor.Controls.MRadioButton();
            this.radioButtonSing = new renbeRen.solvaTor.Controls.MRadioButton();
            this.panelEQMode.SuspendLayout();
            this.panelEQSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEQMode
            // 
            this.panelEQMode.Controls.Add(this.radioButtonAuto);
            this.panelEQMode.Controls.Add(this.radioButtonManual);
            this.panelEQMode.Location = new System.Drawing.Point(0, 0);
            this.panelEQMode.Name = "panelEQMode";
            this.panelEQMode.Size = new System.Drawing.Size(196, 22);
            this.panelEQMode.TabIndex = 0;
            // 
            // panelEQSelect
            // 
            this.panelEQSelect.Controls.Add(this.radioButtonDisco);
            this.panelEQSelect.Controls.Add(this.radioButtonSing);
            this.panelEQSelect.Location = new System.Drawing.Point(236, 0);
            this.panelEQSelect.Name = "panelEQSelect";
            this.panelEQSelect.Size = new System.Drawing.Size(196, 22);
            this.panelEQSelect.TabIndex = 0;
            // 
            // radioButtonManual
            // 
            this.radioButtonManual.backChecked = global::renbeRen.Properties.Resources.btn_pressed;
            this.radioButtonManual.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonManual.backDisabled = global::renbeRen.Properties.Resources.btn_disabled;
            this.radioButtonManual.backHover = global::renbeRen.Properties.Resources.btn_hover;
            this.radioButtonManual.backNormal = global::renbeRen.Properties.Resources.btn_normal;
            this.radioButtonManual.isAutoCheck = true;
            this.radioButtonManual.isChecked = false;
            this.radioButtonManual.isCheckInit = false;
            this.radioButtonManual.isShowCheckedBackWhenDisabled = true;
            this.radioButtonManual.isStretch = false;
            this.radioButtonManual.Location = new System.Drawing.Point(0, 1);
            this.radioButtonManual.Name = "radioButtonManual";
            this.radioButtonManual.Size = new System.Drawing.Size(88, 20);
            this.radioButtonManual.TabIndex = 15;
            this.radioButtonManual.Text = "Manual";
            // 
            // radioButtonAuto
            // 
            this.radioButtonAuto.backChecked = global::renbeRen.Properties.Resources.btn_pressed;
            this.radioButtonAuto.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonAuto.backDisabled = global::renbeRen.Properties.Resources.btn_disabled;
            this.radioButtonAuto.backHover = global::renbeRen.Properties.Resources.btn_hover;
            this.radioButtonAuto.backNormal = global::renbeRen.Properties.Resources.btn_normal;
            this.radioButtonAuto.isAutoCheck = true;
            this.radioButtonAuto.isChecked = false;
            this.radioButtonAuto.isCheckInit = false;
            this.radioButtonAuto.isShowCheckedBackWhenDisabled = true;
            this.radioButtonAuto.isStretch = false;
            this.radioButtonAuto.Location = new System.Drawing.Point(108, 1);
            this.radioButtonAuto.Name = "radioButtonAuto";
            this.radioButtonAuto.Size = new System.Drawing.Size(88, 20);
            this.radioButtonAuto.TabIndex = 16;
            this.radioButtonAuto.Text = "Auto";
            // 
            // radioButtonDisco
            // 
            this.radioButtonDisco.backChecked = global::renbeRen.Properties.Resources.btn_pressed;
            this.radioButtonDisco.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonDisco.backDisabled = global::renbeRen.Properties.Resources.btn_disabled;
            this.radioButtonDisco.backHover = global::renbeRen.Properties.Resources.btn_hover;
            this.radioButtonDisco.backNormal = global::renbeRen.Properties.Resources.btn_normal;
            this.radioButtonDisco.isAutoCheck = true;
            this.radioButtonDisco.isChecked = false;
            this.radioButtonDisco.isCheckInit = false;
            this.radioButtonDisco.isShowCheckedBackWhenDisabled = true;
            this.radioButtonDisco.isStretch = false;
            this.radioButtonDisco.Location = new System.Drawing.Point(108, 1);
            this.radioButtonDisco.Name = "radioButtonDisco";
            this.radioButtonDisco.Size = new System.Drawing.Size(88, 20);
            this.radioButtonDisco.TabIndex = 18;
            this.radioButtonDisco.Text = "Disco";
            // 
            // radioButtonSing
            // 
            this.radioButtonSing.backChecked = global::renbeRen.Properties.Resources.btn_pressed;
            this.radioButtonSing.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonSing.backDisabled = global::renbeRen.Properties.Resources.btn_disabled;
            this.radioButtonSing.backHover = global::renbeRen.Properties.Resources.btn_hover;
            this.radioButtonSing.backNormal = global::renbeRen.Properties.Resources.btn_normal;
            this.radioButtonSing.isAutoCheck = true;
            this.radioButtonSing.isChecked = false;
            this.radioButtonSing.isCheckInit = false;
            this.radioButtonSing.isShowCheckedBackWhenDisabled = true;
            this.radioButtonSing.isStretch = false;
            this.radioButtonSing.Location = new System.Drawing.Point(0, 1);
            this.radioButtonSing.Name = "radioButtonSing";
            this.radioButtonSing.Size = new System.Drawing.Size(88, 20);
            this.radioButtonSing.TabIndex = 17;
            this.radioButtonSing.Text = "Sing";
            // 
            // EQModePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panelEQSelect);
            this.Controls.Add(this.panelEQMode);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "EQModePanel";
            this.Size = new System.Drawing.Size(432, 22);
            this.Load += new System.EventHandler(this.EQModePanel_Load);
            this.panelEQMode.ResumeLayout(false);
            this.panelEQSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelEQMode;
        private System.Windows.Forms.Panel panelEQSelect;
        private renbeRen.solvaTor.Controls.MRadioButton radioButtonAuto;
        private renbeRen.solvaTor.Controls.MRadioButton radioButtonManual;
        private renbeRen.solvaTor.Controls.MRadioButton radioButtonDisco;
        private renbeRen.solvaTor.Controls.MRadioButton radioButtonSing;
    }
}
