/*
 * Replaces the RadioButton's look with a ring, a filled dot when checked, and text to its right,
 * all painted in OnPaint while RadioButton's own checking and grouping stay in use. The glyph's
 * sizes come from MaxRadius and MinRadius, read afresh on each paint, and changing them or Checked
 * repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// A RadioButton that draws its own round glyph: a ring of MaxRadius and, when checked, a dot
    /// of MinRadius, with the text to its right.
    /// </summary>
    public class lmRdoButton : RadioButton
    {
        private int _maxRadius = 8;
        private int _minRadius = 4;

        public lmRdoButton()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public int MaxRadius
        {
            get { return this._maxRadius; }
            set { this._maxRadius = value; this.Invalidate(); }
        }

        public int MinRadius
        {
            get { return this._minRadius; }
            set { this._minRadius = value; this.Invalidate(); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Repainted so the dot appears or clears as soon as Checked changes.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // A BackColor with alpha below 255 is swapped for the parent's colour when there is a
            // parent, so the fill below is solid and not blended.
            Color back = this.BackColor.A == 255 || this.Parent == null ? this.BackColor : this.Parent.BackColor;
            using (Brush b = new SolidBrush(back))
            {
                g.FillRectangle(b, this.ClientRectangle);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color fore = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            int cy = this.Height / 2;
            // cx = MaxRadius + 1 keeps the ring one pixel from the left edge: with the default 8
            // the ring spans X 1 to 17 and the text starts at X 21.
            int cx = this._maxRadius + 1;
            using (Pen pen = new Pen(fore))
            {
                g.DrawEllipse(pen, cx - this._maxRadius, cy - this._maxRadius, this._maxRadius * 2, this._maxRadius * 2);
            }
            if (this.Checked)
            {
                using (Brush dot = new SolidBrush(fore))
                {
                    // Shares the ring's centre; the default radius 4 gives an 8-pixel dot inside
                    // the 16-pixel ring.
                    g.FillEllipse(dot, cx - this._minRadius, cy - this._minRadius, this._minRadius * 2, this._minRadius * 2);
                }
            }

            // Text starts 4 pixels right of the ring; Math.Max keeps the width from going negative
            // on a narrow control.
            Rectangle textRect = new Rectangle(cx + this._maxRadius + 4, 0, Math.Max(0, this.Width - cx - this._maxRadius - 4), this.Height);
            TextRenderer.DrawText(g, this.Text, this.Font, textRect, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
