using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using lmUtility;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// Base of the dynamic-EQ sliders (lmDEQDR, lmDEQRT): a track bar and a read-only readout.
    /// A subclass sets the range and the first text in Init and fills the readout in its
    /// lmHSlider_ValueChanged override, which ends by calling this base with itself as sender.
    /// </summary>
    public abstract class lmDEQSlider : UserControl
    {
        private EventHandler ValueChanged;

        private IContainer components;
        protected ROTextBox textBox;
        protected renbeRen.solvaTor.Controls.lmHSlider lmHSlider;

        protected lmDEQSlider()
        {
            InitializeComponent();
            Init();
            this.lmHSlider.ValueChanged += this.lmHSlider_ValueChanged;
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            this.ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            this.ValueChanged -= handler;
        }

        /// <summary>
        /// Sets the slider range and the readout's first text.
        /// </summary>
        protected abstract void Init();

        /// <summary>
        /// Reports the slider position (lmSliderValueEventArgs) with this control as sender,
        /// whatever sender it is given.
        /// </summary>
        protected virtual void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new lmSliderValueEventArgs(this.lmHSlider.Value));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox = new renbeRen.solvaTor.Controls.ROTextBox();
            this.lmHSlider = new renbeRen.solvaTor.Controls.lmHSlider();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.textBox.Location = new System.Drawing.Point(155, 3);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(50, 16);
            this.textBox.TabIndex = 2;
            // 
            // lmHSlider
            // 
            this.lmHSlider.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lmHSlider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(1, 3);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Size = new System.Drawing.Size(148, 20);
            this.lmHSlider.TabIndex = 1;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // lmDEQSlider
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.Controls.Add(this.lmHSlider);
            this.Controls.Add(this.textBox);
            this.Name = "lmDEQSlider";
            this.Size = new System.Drawing.Size(225, 26);
            this.ResumeLayout(false);

        }
    }
}
