/*
 * Works as a spin box over a fixed list of strings, where the index into the list, not the text,
 * is the state. Arrow clicks, the wheel and the Up and Down keys all go through DoUp and DoDown,
 * which step by one through SelectedIndex. SelectedIndex and currIndex both lead into SetIndex,
 * which checks the range and repaints, and only SelectedIndex turns an accepted change into
 * SelectedIndexChanged. Until BindingList has supplied a list, every index but -1 is rejected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Shows one entry of a bound string list with up and down arrows on its right. A click on an
    /// arrow, the wheel, the Up/Down keys, DoUp/DoDown and SelectedIndex raise
    /// SelectedIndexChanged when the index changes; currIndex moves it silently.
    /// </summary>
    public class UpDownBox : Control
    {
        /// <summary>
        /// Width of the arrow column on the right; hit testing and painting both split the control
        /// at Width - ButtonWidth.
        /// </summary>
        private const int ButtonWidth = 14;

        private static readonly Pen borderPen = new Pen(Color.FromArgb(160, 160, 160));

        private string[] _list;
        /// <summary>
        /// Always -1 or a valid index into _list, and always -1 while no list is bound.
        /// </summary>
        private int _selectedIndex = -1;

        public event EventHandler SelectedIndexChanged;

        public UpDownBox()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Null until BindingList is called.
        /// </summary>
        public string[] list
        {
            // Returns the bound array itself, so changes to its elements show on the next repaint.
            get { return this._list; }
        }

        /// <summary>
        /// Stores the list and keeps the current index when it still fits, else shows nothing
        /// (-1). Raises nothing.
        /// </summary>
        public void BindingList(string[] list)
        {
            this._list = list;
            // The index survives a rebind only if it still fits: index 2 stays with a new 5-entry
            // list but drops to -1 with a 2-entry one.
            if (list == null || this._selectedIndex >= list.Length)
            {
                this._selectedIndex = -1;
            }
            this.Invalidate();
        }

        /// <summary>
        /// -1 shows nothing; other values outside the list are ignored.
        /// </summary>
        public int SelectedIndex
        {
            get { return this._selectedIndex; }
            set
            {
                // SetIndex returns true only for an accepted change, so repeated or rejected
                // values raise nothing.
                if (this.SetIndex(value) && this.SelectedIndexChanged != null)
                {
                    this.SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// SelectedIndex as a short, set from code without raising SelectedIndexChanged.
        /// </summary>
        public short currIndex
        {
            get { return (short)this._selectedIndex; }
            set { this.SetIndex(value); }
        }

        private bool SetIndex(int value)
        {
            // Accepts -1 at any time, and 0 to Length - 1 only when a list is bound; with 3
            // entries, both 3 and -2 are rejected.
            if (value < -1 || (value >= 0 && (this._list == null || value >= this._list.Length)))
            {
                return false;
            }
            // Setting the current index again returns false, so callers neither repaint nor raise
            // the event.
            if (value == this._selectedIndex)
            {
                return false;
            }
            this._selectedIndex = value;
            this.Invalidate();
            return true;
        }

        public void DoUp()
        {
            // Up moves to a higher index and stops at the last entry; from -1 it selects entry 0.
            if (this._list != null && this._selectedIndex < this._list.Length - 1)
            {
                this.SelectedIndex = this._selectedIndex + 1;
            }
        }

        public void DoDown()
        {
            // Down stops at 0, so the user can never step back to -1.
            if (this._list != null && this._selectedIndex > 0)
            {
                this.SelectedIndex = this._selectedIndex - 1;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Claiming Up and Down as input keys stops the form from using them for focus
            // navigation, so OnKeyDown receives them.
            if (keyData == Keys.Up || keyData == Keys.Down)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // A KeyDown handler that sets Handled suppresses the built-in stepping.
            if (e.Handled)
            {
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                this.DoUp();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                this.DoDown();
                e.Handled = true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Focus is taken on any press, so the keys and the focus frame follow a click anywhere
            // on the box.
            this.Focus();
            // Only the left button in the arrow column steps: the upper half goes up, the rest
            // down. With Height 20, Y 0 to 9 is up and Y 10 to 19 is down.
            if (e.Button == MouseButtons.Left && e.X >= this.Width - ButtonWidth)
            {
                if (e.Y < this.Height / 2)
                {
                    this.DoUp();
                }
                else
                {
                    this.DoDown();
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Marked handled so the wheel does not also scroll a parent container.
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            if (handled != null)
                handled.Handled = true;
            // One step per wheel event whatever the Delta size; a Delta of zero does nothing.
            if (e.Delta > 0)
            {
                this.DoUp();
            }
            else if (e.Delta < 0)
            {
                this.DoDown();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaints so the focus rectangle drawn in OnPaint appears, or clears in OnLostFocus.
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            // The text area runs from X 2 up to the arrow column's divider; Math.Max keeps a very
            // narrow control from getting a negative width.
            Rectangle textRect = new Rectangle(2, 0, Math.Max(0, this.Width - ButtonWidth - 2), this.Height);
            // Repeats SetIndex's range rule, so painting never reads outside the array.
            if (this._list != null && this._selectedIndex >= 0 && this._selectedIndex < this._list.Length)
            {
                TextRenderer.DrawText(g, this._list[this._selectedIndex], this.Font, textRect, this.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }

            // The divider at bx and the split at mid use the same values as the mouse hit test, so
            // the drawn halves match the clickable halves.
            int bx = this.Width - ButtonWidth;
            int mid = this.Height / 2;
            g.DrawRectangle(borderPen, 0, 0, this.Width - 1, this.Height - 1);
            g.DrawLine(borderPen, bx, 0, bx, this.Height);
            g.DrawLine(borderPen, bx, mid, this.Width, mid);

            int cx = bx + ButtonWidth / 2;
            using (Brush arrow = new SolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText))
            {
                // The up arrow has its base 3 pixels above mid and its tip 7 above; the down arrow
                // mirrors it below, both spanning cx - 3 to cx + 4.
                g.FillPolygon(arrow, new Point[] { new Point(cx - 3, mid - 3), new Point(cx + 4, mid - 3), new Point(cx, mid - 7) });
                g.FillPolygon(arrow, new Point[] { new Point(cx - 3, mid + 3), new Point(cx + 4, mid + 3), new Point(cx, mid + 7) });
            }
            if (this.Focused)
            {
                // The focus frame covers only the text area, inside the border and left of the
                // divider.
                ControlPaint.DrawFocusRectangle(g, new Rectangle(1, 1, Math.Max(0, bx - 2), this.Height - 2));
            }
        }
    }
}
