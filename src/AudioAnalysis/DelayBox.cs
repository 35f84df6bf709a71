/*
 * Custom-painted box for one delay value. UpdateDelay and Clear only store the value and request a
 * repaint. OnPaint draws a grey border and centres the text from DelayText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Shows a delay as milliseconds and samples, or "--" when cleared.
    /// </summary>
    public class DelayBox : Control
    {
        private Delay delay = null;

        public DelayBox()
        {
            InitializeComponent();
        }

        public void UpdateDelay(Delay delay)
        {
            this.delay = delay;
            this.Invalidate();
        }

        public void Clear()
        {
            this.delay = null;
            this.Invalidate();
        }

        /// <summary>
        /// The text shown: "2.50 ms (120)" for 120 samples at 48 kHz.
        /// </summary>
        public string DelayText
        {
            get
            {
                if (this.delay == null)
                {
                    return "--";
                }
                // Milliseconds with two decimals, then the delay field as the Delay object holds
                // it.
                return string.Format("{0:0.00} ms ({1})", this.delay.milliseconds, this.delay.delay);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rect = this.ClientRectangle;
            // Shrinks by one pixel so the right and bottom border lines fall inside the control.
            rect.Width -= 1;
            rect.Height -= 1;
            using (Pen pen = new Pen(Color.FromArgb(90, 92, 94)))
            {
                e.Graphics.DrawRectangle(pen, rect);
            }
            TextRenderer.DrawText(e.Graphics, this.DelayText, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DelayBox
            // 
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Size = new System.Drawing.Size(175, 28);
            this.ResumeLayout(false);
        }
    }
}
