/*
 * Paints a caption whose position inside the control follows a ContentAlignment, which is
 * translated into TextRenderer flags. The text is drawn on one line and cut with an ellipsis when
 * it is too wide, in ForeColor, or in the system grey text colour when disabled. Changing
 * alignment or Text repaints, and the control never takes focus or a tab stop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Caption label drawn by the control itself, placed by alignment, on a back colour that may
    /// be transparent.
    /// </summary>
    public class MLabel : Control
    {
        private ContentAlignment _alignment = ContentAlignment.MiddleLeft;

        public MLabel()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Neither selectable nor a tab stop, so clicks and Tab pass over it.
            this.SetStyle(ControlStyles.Selectable, false);
            this.TabStop = false;
        }

        /// <summary>
        /// DefaultValue matches the field's starting value, so the designer writes the property out
        /// only when it differs.
        /// </summary>
        [DefaultValue(ContentAlignment.MiddleLeft)]
        public ContentAlignment alignment
        {
            get { return this._alignment; }
            set
            {
                this._alignment = value;
                this.Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base call raises Paint first, so anything its handlers draw ends up under the
            // text.
            base.OnPaint(e);

            // Greyed when disabled with the system colour, not a faded ForeColor.
            Color color = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, color,
                ToTextFormat(this._alignment) | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// Maps the nine ContentAlignment values through two independent switches, one for the
        /// horizontal flag and one for the vertical. BottomCenter gives HorizontalCenter | Bottom;
        /// MiddleLeft keeps the Left default and takes VerticalCenter.
        /// </summary>
        internal static TextFormatFlags ToTextFormat(ContentAlignment a)
        {
            // Left is the horizontal result for the left column and for any value neither case
            // list names.
            TextFormatFlags f = TextFormatFlags.Left;
            switch (a)
            {
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    f = TextFormatFlags.HorizontalCenter;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    f = TextFormatFlags.Right;
                    break;
            }
            switch (a)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    f |= TextFormatFlags.Top;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    f |= TextFormatFlags.Bottom;
                    break;
                // The middle row, and any value not listed, is centred vertically.
                default:
                    f |= TextFormatFlags.VerticalCenter;
                    break;
            }
            return f;
        }
    }
}
