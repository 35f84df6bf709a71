/*
 * Three image radio buttons choose left channel, right channel or the linked L + R setting, stored
 * as an lmEQControlMode. Setting currMode stores the mode first and then marks the matching button
 * through isCheckInit, so any CheckedChanged that follows finds the mode unchanged and raises
 * nothing. A user check goes through EQChChanged, which notifies registered handlers only when the
 * mode differs from the stored one. Handlers are attached in the Load handler, and the background
 * follows the current skin's theme color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmCore;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;

namespace renbeRen.solvaTor
{
    public class lmEQLinkage : System.Windows.Forms.UserControl
    {
        private lmEQControlMode _currMode;
        private EventHandler ModeChangedHandler;

        public lmEQLinkage()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent so it replaces the designer's fixed dark gray
            // background.
            this.BackColor = SkinManager.CurrentSkin.ThemeColor;
        }

        void lmEQLinkage_Load(object sender, EventArgs e)
        {
            this.rdoLeft.CheckedChanged += new EventHandler<EventArgs>(EQChChanged);
            this.rdoRight.CheckedChanged += new EventHandler<EventArgs>(EQChChanged);
            this.rdoLinkage.CheckedChanged += new EventHandler<EventArgs>(EQChChanged);
        }

        public lmEQControlMode currMode
        {
            set
            {
                _currMode = value;
                // Any value other than LeftCh and RightCh selects the linkage button.
                if (_currMode == lmEQControlMode.LeftCh)
                {
                    this.rdoLeft.isCheckInit = true;
                }
                else if (_currMode == lmEQControlMode.RightCh)
                {
                    this.rdoRight.isCheckInit = true;
                }
                else
                {
                    this.rdoLinkage.isCheckInit = true;
                }
            }

            get
            {
                return _currMode;
            }
        }

        public void RegisterEventHandler(EventHandler handler)
        {
            ModeChangedHandler += handler;
        }

        private void EQChChanged(object sender, EventArgs e)
        {
            MRadioButton rdoBtn = sender as MRadioButton;
            // The button losing its check is ignored, so only the newly checked one decides the
            // mode.
            if (!rdoBtn.isChecked)
            {
                return;
            }

            lmEQControlMode newMode = lmEQControlMode.Linkage;
            if (rdoBtn.Equals(this.rdoLeft))
            {
                newMode = lmEQControlMode.LeftCh;
            }
            else if (rdoBtn.Equals(this.rdoRight))
            {
                newMode = lmEQControlMode.RightCh;
            }
            else
            {
                newMode = lmEQControlMode.Linkage;
            }

            // Keeps a re-check of the current button, or a check caused by the currMode setter,
            // from notifying handlers.
            if (newMode == _currMode)
            {
                return;
            }

            _currMode = newMode;
            if (ModeChangedHandler != null)
            {
                ModeChangedHandler(this, EventArgs.Empty);
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            // Release the designer-managed resource allocations.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.rdoLinkage = new renbeRen.solvaTor.Controls.MRadioButton();
            this.rdoRight = new renbeRen.solvaTor.Controls.MRadioButton();
            this.rdoLeft = new renbeRen.solvaTor.Controls.MRadioButton();
            this.SuspendLayout();
            // 
            // rdoLinkage
            // 
            this.rdoLinkage.backChecked = global::renbeRen.Properties.Resources.eq_left_and_right_linkage_checked;
            this.rdoLinkage.BackColor = System.Drawing.Color.Transparent;
            this.rdoLinkage.backDisabled = global::renbeRen.Properties.Resources.eq_left_and_right_linkage_normal;
            this.rdoLinkage.backHover = global::renbeRen.Properties.Resources.eq_left_and_right_linkage_normal;
            this.rdoLinkage.backNormal = global::renbeRen.Properties.Resources.eq_left_and_right_linkage_normal;
            this.rdoLinkage.ForeColor = System.Drawing.Color.Black;
            this.rdoLinkage.isAutoCheck = true;
            this.rdoLinkage.isChecked = false;
            this.rdoLinkage.isCheckInit = false;
            this.rdoLinkage.isShowCheckedBackWhenDisabled = true;
            this.rdoLinkage.isStretch = false;
            this.rdoLinkage.Location = new System.Drawing.Point(76, 0);
            this.rdoLinkage.Name = "rdoLinkage";
            this.rdoLinkage.Size = new System.Drawing.Size(44, 24);
            this.rdoLinkage.TabIndex = 5;
            this.rdoLinkage.Text = "L + R";
            // 
            // rdoRight
            // 
            this.rdoRight.backChecked = global::renbeRen.Properties.Resources.eq_single_channel_checked;
            this.rdoRight.BackColor = System.Drawing.Color.Transparent;
            this.rdoRight.backDisabled = global::renbeRen.Properties.Resources.eq_single_channel_normal;
            this.rdoRight.backHover = global::renbeRen.Properties.Resources.eq_single_channel_normal;
            this.rdoRight.backNormal = global::renbeRen.Properties.Resources.eq_single_channel_normal;
            this.rdoRight.ForeColor = System.Drawing.Color.Black;
            this.rdoRight.isAutoCheck = true;
            this.rdoRight.isChecked = false;
            this.rdoRight.isCheckInit = false;
            this.rdoRight.isShowCheckedBackWhenDisabled = true;
            this.rdoRight.isStretch = false;
            this.rdoRight.Location = new System.Drawing.Point(38, 0);
            this.rdoRight.Name = "rdoRight";
            this.rdoRight.Size = new System.Drawing.Size(30, 24);
            this.rdoRight.TabIndex = 5;
            this.rdoRight.Text = "R";
            // 
            // rdoLeft
            // 
            this.rdoLeft.backChecked = global::renbeRen.Properties.Resources.eq_single_channel_checked;
            this.rdoLeft.BackColor = System.Drawing.Color.Transparent;
            this.rdoLeft.backDisabled = global::renbeRen.Properties.Resources.eq_single_channel_normal;
            this.rdoLeft.backHover = global::renbeRen.Properties.Resources.eq_single_channel_normal;
            this.rdoLeft.backNormal = global::renbeRen.Properties.Resources.eq_single_channel_normal;
            this.rdoLeft.ForeColor = System.Drawing.Color.Black;
            this.rdoLeft.isAutoCheck = true;
            this.rdoLeft.isChecked = false;
            this.rdoLeft.isCheckInit = false;
            this.rdoLeft.isShowCheckedBackWhenDisabled = true;
            this.rdoLeft.isStretch = false;
            this.rdoLeft.Location = new System.Drawing.Point(0, 0);
            this.rdoLeft.Name = "rdoLeft";
            this.rdoLeft.Size = new System.Drawing.Size(30, 24);
            this.rdoLeft.TabIndex = 5;
            this.rdoLeft.Text = "L";
            // 
            // lmEQLinkage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.rdoLinkage);
            this.Controls.Add(this.rdoRight);
            this.Controls.Add(this.rdoLeft);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "lmEQLinkage";
            this.Size = new System.Drawing.Size(120, 24);
            this.Load += new System.EventHandler(this.lmEQLinkage_Load);
            this.ResumeLayout(false);

        }

        private solvaTor.Controls.MRadioButton rdoLeft;
        private solvaTor.Controls.MRadioButton rdoRight;
        private solvaTor.Controls.MRadioButton rdoLinkage;
        #endregion
    }
}
