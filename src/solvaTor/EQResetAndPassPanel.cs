/*
 * Shows an EQ reset button and an EQ pass toggle side by side and turns their clicks and check
 * changes into one EQOperate notification for a registered listener. Listeners attach through
 * RegisterEQOperateHandler. The inner control events are wired only in Load, so nothing is
 * forwarded before the panel first loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using renbeRen.Properties;
using renbeRen.solvaTor.Controls;
using lmUtility;

namespace renbeRen.solvaTor
{
    public class EQResetAndPassPanel : UserControl
    {
        /// <summary>
        /// Receives every EQOperateEventArgs raised by this panel, and stays null until a handler
        /// is registered.
        /// </summary>
        private EventHandler EQOperateHandler;
        private IContainer components;
        private ChkEQ checkBoxEQPass;
        private MButton buttonEQReset;

        public EQResetAndPassPanel()
        {
            InitializeComponent();
        }

        private void EQResetAndPassPanel_Load(object sender, EventArgs e)
        {
            buttonEQReset.Click += EQControlHandler;
            checkBoxEQPass.CheckedChanged += EQControlHandler; 
        }

        public bool isPass
        {
            get { return checkBoxEQPass.Checked; } 
            set { checkBoxEQPass.Checked = value; }
        }

        public bool disabled
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        
        /// <summary>
        /// Routes by sender. The reset button sends Reset. The pass toggle sends Pass or DisPass,
        /// chosen by reading its state after the change. Nothing happens while no handler is
        /// registered.
        /// </summary>
        private void EQControlHandler(object sender, EventArgs e)
        {
           if (EQOperateHandler == null) return;

           if (sender.Equals(buttonEQReset))
           {
               EQOperateHandler(this, new EQOperateEventArgs(EQOperate.Reset));
           }
           else if (sender.Equals(checkBoxEQPass))
           {
               if (isPass)
               {
                   EQOperateHandler(this, new EQOperateEventArgs(EQOperate.Pass));
               }
               else
               {
                   EQOperateHandler(this, new EQOperateEventArgs(EQOperate.DisPass));
               } 
           }
        }

        private EventHandler lastEQOperateHandler;
        /// <summary>
        /// Keeps at most one handler from this method by removing the previous one before adding
        /// the new one. Registering A then B leaves only B, and registering A twice leaves A once.
        /// </summary>
        public void RegisterEQOperateHandler(EventHandler handler)
        {  
            if (lastEQOperateHandler != null)
            {
                EQOperateHandler -= lastEQOperateHandler;
            }
            EQOperateHandler += handler;
            lastEQOperateHandler = handler;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            checkBoxEQPass = new ChkEQ();
            buttonEQReset = new MButton();
            SuspendLayout();

            checkBoxEQPass.BackColor = Color.Transparent;
            checkBoxEQPass.BackgroundImage = Resources.btn_normal;
            checkBoxEQPass.BackgroundImageLayout = ImageLayout.Stretch;
            checkBoxEQPass.Checked = false;
            checkBoxEQPass.FlatAppearance.BorderSize = 0;
            checkBoxEQPass.FlatAppearance.MouseDownBackColor = Color.Transparent;
            checkBoxEQPass.FlatAppearance.MouseOverBackColor = Color.Transparent;
            checkBoxEQPass.FlatStyle = FlatStyle.Flat;
            checkBoxEQPass.ForeColor = Color.Black;
            checkBoxEQPass.Location = new Point(104, 1);
            checkBoxEQPass.Name = "checkBoxEQPass";
            checkBoxEQPass.Size = new Size(88, 20);
            checkBoxEQPass.TabIndex = 3;
            checkBoxEQPass.Text = "EQ Pass";
            checkBoxEQPass.UseVisualStyleBackColor = false;

            buttonEQReset.BackColor = Color.Transparent;
            buttonEQReset.backDisabled = Resources.btn_disabled;
            buttonEQReset.backHover = Resources.btn_hover;
            buttonEQReset.backNormal = Resources.btn_normal;
            buttonEQReset.backPressed = Resources.btn_pressed;
            buttonEQReset.DisabledForeColor = Color.FromArgb(32, 32, 32);
            buttonEQReset.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            buttonEQReset.ForeColor = Color.Black;
            buttonEQReset.isStretch = false;
            buttonEQReset.Location = new Point(0, 1);
            buttonEQReset.Name = "buttonEQReset";
            buttonEQReset.Size = new Size(88, 20);
            buttonEQReset.TabIndex = 12;
            buttonEQReset.Text = "EQ Reset";
            buttonEQReset.userGDIPaint = true;

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(buttonEQReset);
            Controls.Add(checkBoxEQPass);
            Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Name = "EQResetAndPassPanel";
            Size = new Size(192, 22);
            Load += EQResetAndPassPanel_Load;
            ResumeLayout(false);
        }
    }
}
