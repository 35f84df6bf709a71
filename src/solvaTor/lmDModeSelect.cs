/*
 * Three radio buttons pick an lmMode (Fast, Mid or Slow) and report the pick to handlers
 * registered through RegisterDMChangedHandler, passing a ModeSelectEventArgs that carries the new
 * mode. The constructor checks Fast before wiring the CheckedChanged handlers, so that startup
 * default raises no event. The dMode setter unhooks the handlers, checks the matching button and
 * hooks them again, so a value set from code updates the display without notifying listeners,
 * while a user click updates _dMode and notifies them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmUtility;
using lmCore;
using renbeRen.solvaTor.Controls;

namespace renbeRen.solvaTor
{
    public class lmDModeSelect : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Listeners receive a ModeSelectEventArgs rather than plain EventArgs, so the new mode
        /// travels with the event.
        /// </summary>
        EventHandler ModeChangedHandler;

        private lmMode _dMode;

        public lmDModeSelect()
        {
            InitializeComponent();
            this.Init();
        }

        public void RegisterDMChangedHandler(EventHandler handler)
        {
            ModeChangedHandler += handler;
        }


        /// <summary>
        /// Subscribes exactly once per button, matching RegisterEvent, so the RemoveEvent and
        /// RegisterEvent pair in the dMode setter keeps each button at one subscription.
        /// </summary>
        private void Init()
        {
            this.rdoFast.Checked = true;

            this.rdoFast.CheckedChanged +=
                new EventHandler(rdo_CheckedChanged);
            this.rdoMid.CheckedChanged +=
              new EventHandler(rdo_CheckedChanged);
            this.rdoSlow.CheckedChanged +=
               new EventHandler(rdo_CheckedChanged);

        }

        private void RegisterEvent()
        {
            this.rdoFast.CheckedChanged +=
                new EventHandler(rdo_CheckedChanged);
            this.rdoMid.CheckedChanged +=
              new EventHandler(rdo_CheckedChanged);
            this.rdoSlow.CheckedChanged +=
               new EventHandler(rdo_CheckedChanged);
        }

        /// <summary>
        /// A new delegate can undo an earlier +=, because delegates compare equal by target and
        /// method; each -= detaches one subscription of rdo_CheckedChanged.
        /// </summary>
        private void RemoveEvent()
        {
            this.rdoFast.CheckedChanged -=
                new EventHandler(rdo_CheckedChanged);
            this.rdoMid.CheckedChanged -=
              new EventHandler(rdo_CheckedChanged);
            this.rdoSlow.CheckedChanged -=
               new EventHandler(rdo_CheckedChanged);
        }

        /// <summary>
        /// Bound with current state
        /// </summary>
        public lmMode dMode
        {
            get { return _dMode; }
            set
            {
                _dMode = value;
                this.RemoveEvent();
                // A value other than the three modes is stored in _dMode but leaves the previously
                // checked button checked.
                if (_dMode == lmMode.Fast)
                {
                    this.rdoFast.Checked = true;
                }
                else if (_dMode == lmMode.Mid)
                {
                    this.rdoMid.Checked = true;
                }
                else if (_dMode == lmMode.Slow)
                {
                    this.rdoSlow.Checked = true;
                }
                this.RegisterEvent();
            }
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.RadioButton rdo =
                sender as System.Windows.Forms.RadioButton;

            // When the check moves, both the button losing it and the one gaining it raise
            // CheckedChanged; only the newly checked one reports, so one click gives one event.
            if (rdo.Checked)
            {
                lmMode _mode = lmMode.Fast;
                if (rdo == rdoFast)
                {
                    _mode = lmMode.Fast;
                }
                else if (rdo == rdoMid)
                {
                    _mode = lmMode.Mid;
                }
                else if (rdo == rdoSlow)
                {
                    _mode = lmMode.Slow;
                }
                _dMode = _mode;

                // No same-mode check here, but CheckedChanged only fires when a button's check
                // state actually changes.
                if (ModeChangedHandler != null)
                {
                    ModeChangedHandler(this, new ModeSelectEventArgs(_mode));
                }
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
            this.rdoSlow = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoMid = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.rdoFast = new renbeRen.solvaTor.Controls.lmRdoButton();
            this.SuspendLayout();
            // 
            // rdoSlow
            // 
            this.rdoSlow.ForeColor = System.Drawing.Color.White;
            this.rdoSlow.Location = new System.Drawing.Point(124, 0);
            this.rdoSlow.MaxRadius = 8;
            this.rdoSlow.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoSlow.MinRadius = 4;
            this.rdoSlow.Name = "rdoSlow";
            this.rdoSlow.Size = new System.Drawing.Size(48, 22);
            this.rdoSlow.TabIndex = 4;
            this.rdoSlow.TabStop = true;
            this.rdoSlow.Text = "Slow";
            this.rdoSlow.UseVisualStyleBackColor = true;
            // 
            // rdoMid
            // 
            this.rdoMid.ForeColor = System.Drawing.Color.White;
            this.rdoMid.Location = new System.Drawing.Point(65, 0);
            this.rdoMid.MaxRadius = 8;
            this.rdoMid.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoMid.MinRadius = 4;
            this.rdoMid.Name = "rdoMid";
            this.rdoMid.Size = new System.Drawing.Size(48, 22);
            this.rdoMid.TabIndex = 4;
            this.rdoMid.TabStop = true;
            this.rdoMid.Text = "Mid";
            this.rdoMid.UseVisualStyleBackColor = true;
            // 
            // rdoFast
            // 
            this.rdoFast.ForeColor = System.Drawing.Color.White;
            this.rdoFast.Location = new System.Drawing.Point(0, 0);
            this.rdoFast.MaxRadius = 8;
            this.rdoFast.MinimumSize = new System.Drawing.Size(22, 22);
            this.rdoFast.MinRadius = 4;
            this.rdoFast.Name = "rdoFast";
            this.rdoFast.Size = new System.Drawing.Size(48, 22);
            this.rdoFast.TabIndex = 4;
            this.rdoFast.TabStop = true;
            this.rdoFast.Text = "Fast";
            this.rdoFast.UseVisualStyleBackColor = true;
            // 
            // lmDModeSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.rdoSlow);
            this.Controls.Add(this.rdoMid);
            this.Controls.Add(this.rdoFast);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "lmDModeSelect";
            this.Size = new System.Drawing.Size(189, 22);
            this.ResumeLayout(false);

        }

        private solvaTor.Controls.lmRdoButton rdoFast;
        private solvaTor.Controls.lmRdoButton rdoMid;
        private solvaTor.Controls.lmRdoButton rdoSlow;
        #endregion
    }
}
