/*
 * Three stacked image buttons let the user pick an lmDEQControlMode (Off, Below or Above) for the
 * control at a bound index. A click stores the new mode, raises the registered handlers only if
 * the mode changed, and then repaints the buttons so only the chosen one shows its checked image.
 * Setting controlMode from code repaints the buttons but raises no event. Click handlers are
 * attached in the Load handler, so clicks before loading are not handled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmCore;

namespace renbeRen.solvaTor
{
    public class lmDEQWorkModeSelect : System.Windows.Forms.UserControl
    {

        static Color selectedColor = System.Drawing.Color.LightSkyBlue;
        static Color normalColor = System.Drawing.Color.LightGray;

        /// <summary>
        /// Until controlMode is set or a button is clicked, UpdateBtnImages has not run and the
        /// buttons keep their designer images, all unchecked.
        /// </summary>
        private lmDEQControlMode _controlMode;
        EventHandler ModeChangedHandler;

        /// <summary>
        /// Handlers receive only this control as sender and empty arguments, so they read deqIndex
        /// from the sender to tell which instance changed.
        /// </summary>
        private int _deqIndex;

        public lmDEQWorkModeSelect()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This event is fireing after all binding operations are over.
        /// </summary>
        /// <param name="e"></param>
        void lmDEQWorkModeSelect_Load(object sender, EventArgs e)
        {
            this.btnOff.Click += new EventHandler(button_Click);
            this.btnBelow.Click += new EventHandler(button_Click);
            this.btnAbove.Click += new EventHandler(button_Click);

        }

        public void BindingIndex(int index)
        {
            _deqIndex = index;
        }

        public int deqIndex
        {
            get { return _deqIndex; }
        }


        /// <summary>
        /// Handlers are combined with +=, so registering the same handler twice makes it run twice
        /// per change.
        /// </summary>
        public void RegisterModeChangedHandler(EventHandler handler)
        {
            ModeChangedHandler += handler;
        }

        public lmDEQControlMode controlMode
        {
            set
            {
                _controlMode = value;
                this.UpdateBtnImages();
            }

            get
            {
                return _controlMode;
            }
        }

        void button_Click(object sender, EventArgs e)
        {
            // Off is the fallback if sender is none of the three buttons.
            lmDEQControlMode newMode = lmDEQControlMode.Off;

            if (sender == btnOff)
            {
                newMode = lmDEQControlMode.Off;
            }
            else if (sender == btnBelow)
            {
                newMode = lmDEQControlMode.Below;
            }
            else if (sender == btnAbove)
            {
                newMode = lmDEQControlMode.Above;
            }

            lmDEQControlMode oldMode = _controlMode;
            _controlMode = newMode;

            // Clicking the button that is already selected raises nothing; the handlers run before
            // the images are repainted.
            if (oldMode != newMode && ModeChangedHandler != null)
            {
                ModeChangedHandler(this, EventArgs.Empty);
            }
            UpdateBtnImages();
        }

        private void UpdateBtnImages()
        {
            // Each branch sets all three images so exactly one shows as checked; any other mode
            // value leaves the images as they were.
            if (_controlMode == lmDEQControlMode.Off)
            {
                btnOff.BackgroundImage = Properties.Resources.OffChecked;
                btnBelow.BackgroundImage = Properties.Resources.BelowUnchecked;
                btnAbove.BackgroundImage = Properties.Resources.AboveUnchecked;
            }
            else if (_controlMode == lmDEQControlMode.Below)
            {
                btnOff.BackgroundImage = Properties.Resources.OffUnchecked;
                btnBelow.BackgroundImage = Properties.Resources.BelowChecked;
                btnAbove.BackgroundImage = Properties.Resources.AboveUnchecked;
            }
            else if (_controlMode == lmDEQControlMode.Above)
            {
                btnOff.BackgroundImage = Properties.Resources.OffUnchecked;
                btnBelow.BackgroundImage = Properties.Resources.BelowUnchecked;
                btnAbove.BackgroundImage = Properties.Resources.AboveChecked;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required by Windows Forms designer
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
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
            this.btnOff = new System.Windows.Forms.Button();
            this.btnBelow = new System.Windows.Forms.Button();
            this.btnAbove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOff
            // 
            this.btnOff.BackColor = System.Drawing.Color.Transparent;
            this.btnOff.BackgroundImage = global::renbeRen.Properties.Resources.OffUnchecked;
            this.btnOff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOff.FlatAppearance.BorderSize = 0;
            this.btnOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOff.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOff.Location = new System.Drawing.Point(0, 0);
            this.btnOff.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnOff.Name = "btnOff";
            this.btnOff.Size = new System.Drawing.Size(35, 12);
            this.btnOff.TabIndex = 15;
            this.btnOff.UseVisualStyleBackColor = false;
            // 
            // btnBelow
            // 
            this.btnBelow.BackColor = System.Drawing.Color.Transparent;
            this.btnBelow.BackgroundImage = global::renbeRen.Properties.Resources.BelowUnchecked;
            this.btnBelow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBelow.FlatAppearance.BorderSize = 0;
            this.btnBelow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnBelow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnBelow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBelow.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBelow.Location = new System.Drawing.Point(0, 16);
            this.btnBelow.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnBelow.Name = "btnBelow";
            this.btnBelow.Size = new System.Drawing.Size(35, 12);
            this.btnBelow.TabIndex = 15;
            this.btnBelow.UseVisualStyleBackColor = false;
            // 
            // btnAbove
            // 
            this.btnAbove.BackColor = System.Drawing.Color.Transparent;
            this.btnAbove.BackgroundImage = global::renbeRen.Properties.Resources.AboveUnchecked;
            this.btnAbove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAbove.FlatAppearance.BorderSize = 0;
            this.btnAbove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAbove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAbove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbove.Font = new System.Drawing.Font("Consolas", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbove.Location = new System.Drawing.Point(0, 32);
            this.btnAbove.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnAbove.Name = "btnAbove";
            this.btnAbove.Size = new System.Drawing.Size(35, 12);
            this.btnAbove.TabIndex = 15;
            this.btnAbove.UseVisualStyleBackColor = false;
            // 
            // lmDEQWorkModeSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnAbove);
            this.Controls.Add(this.btnBelow);
            this.Controls.Add(this.btnOff);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "lmDEQWorkModeSelect";
            this.Size = new System.Drawing.Size(35, 45);
            this.Load += new System.EventHandler(this.lmDEQWorkModeSelect_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOff;
        private System.Windows.Forms.Button btnBelow;
        private System.Windows.Forms.Button btnAbove;
        #endregion
    }
}
