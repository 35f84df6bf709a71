/*
 * Shows a value as centred single-line text inside a grey one-pixel frame and repaints when Text
 * changes; it cannot be selected or tabbed to, so the user never edits it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Read-only readout: paints its Text centred on its back colour and never takes focus.
    /// </summary>
    public class ROTextBox : Control
    {
        /// <summary>
        /// One pen shared by every instance.
        /// </summary>
        private static readonly Pen borderPen = new Pen(Color.FromArgb(160, 160, 160));

        public ROTextBox()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, false);
            this.TabStop = false;
            this.ForeColor = Color.Black;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle r = this.ClientRectangle;
            // Width and height minus one keep the right and bottom edges inside the client area,
            // since DrawRectangle covers one pixel more than the given size.
            e.Graphics.DrawRectangle(borderPen, r.X, r.Y, r.Width - 1, r.Height - 1);
            // NoPadding drops TextRenderer's side padding, so the text centres on the full client
            // width.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, r, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
        }
    }
}
