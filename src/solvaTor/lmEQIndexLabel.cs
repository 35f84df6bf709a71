/*
 * Draws a round badge with a band number, painting it entirely in OnPaint. The badge is filled
 * with the skin's theme colour while active is set and grey otherwise. Both setters repaint, so
 * changing either one updates the badge with no further call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The band-number badge of one EQ band: a round badge with the band's number (EQIndex + 1),
    /// filled with the theme colour while the band is active.
    /// </summary>
    public class lmEQIndexLabel : Control
    {
        private bool _active;
        private int _eqIndex;

        public lmEQIndexLabel()
        {
            // These styles let the control do all its own double-buffered painting and repaint on
            // every resize. SupportsTransparentBackColor must be set before BackColor is set to
            // Color.Transparent below, because WinForms rejects a transparent back colour on a
            // control without it.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.White;
            this.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        public bool active
        {
            get { return this._active; }
            set
            {
                this._active = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The band's index, counted from 0; the badge shows it counted from 1.
        /// </summary>
        public int EQIndex
        {
            get { return this._eqIndex; }
            set
            {
                this._eqIndex = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel is taken off each side so the ellipse's edge stays inside the client area.
            // For example, a 24×24 control gives a rectangle from 0 to 23.
            Rectangle r = new Rectangle(0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            Color fill = this._active ? SkinManager.CurrentSkin.ThemeColor : Color.FromArgb(90, 90, 90);
            using (Brush back = new SolidBrush(fill))
            using (Brush text = new SolidBrush(this.ForeColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.FillEllipse(back, r);
                // The number is centred in the same rectangle as the ellipse. EQIndex 0 shows "1"
                // and EQIndex 7 shows "8".
                g.DrawString((this._eqIndex + 1).ToString(), this.Font, text, r, sf);
            }
        }
    }
}
