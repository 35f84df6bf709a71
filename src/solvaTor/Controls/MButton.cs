/*
 * Draws a WinForms button entirely itself. Mouse events move it between three states, Normal,
 * Hover and Pressed, and each real change of state causes a repaint. OnPaint picks a background
 * image from Enabled and the current state, falling back to backNormal for hover and press, and
 * then draws Text centred in one of two ways. Click comes from the StandardClick style rather than
 * from code here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Image button: draws backNormal, backHover, backPressed or backDisabled for its state and
    /// its Text on top, and raises Click on a click while enabled.
    /// </summary>
    public class MButton : Control
    {
        private enum ButtonState
        {
            Normal,
            Hover,
            Pressed,
        }

        /// <summary>
        /// Only the mouse handlers and OnEnabledChanged change this, and disabled drawing ignores
        /// it.
        /// </summary>
        private ButtonState state = ButtonState.Normal;
        private Color _disabledForeColor = Color.Gray;
        private bool _isStretch = true;
        private bool _userGDIPaint;

        public MButton()
        {
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer make OnPaint do all
            // drawing into a buffer. ResizeRedraw repaints on resize, and StandardClick lets
            // Control raise Click.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.StandardClick, true);
        }

        /// <summary>
        /// Setting an image does not repaint; it shows on the next paint.
        /// </summary>
        public Image backNormal { get; set; }
        public Image backHover { get; set; }
        public Image backPressed { get; set; }
        public Image backDisabled { get; set; }

        /// <summary>
        /// Text colour while disabled.
        /// </summary>
        public Color DisabledForeColor
        {
            get { return this._disabledForeColor; }
            set { this._disabledForeColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// True stretches the back image over the control; false draws it at its own size,
        /// centred.
        /// </summary>
        public bool isStretch
        {
            get { return this._isStretch; }
            set { this._isStretch = value; this.Invalidate(); }
        }

        /// <summary>
        /// True draws the text with GDI+ (Graphics.DrawString), false with GDI (TextRenderer).
        /// </summary>
        public bool userGDIPaint
        {
            get { return this._userGDIPaint; }
            set { this._userGDIPaint = value; this.Invalidate(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Resets to Normal so a button disabled while hovered or pressed doesn't come back
            // showing that state.
            this.state = ButtonState.Normal;
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.SetState(ButtonState.Hover);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.SetState(ButtonState.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button shows the pressed image.
            if (e.Button == MouseButtons.Left)
            {
                this.SetState(ButtonState.Pressed);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release sets Hover if the pointer is still inside, otherwise Normal.
            this.SetState(this.ClientRectangle.Contains(e.Location) ? ButtonState.Hover : ButtonState.Normal);
        }

        private void SetState(ButtonState s)
        {
            // Skips the repaint when the state is unchanged, since mouse events can repeat the
            // same state.
            if (this.state != s)
            {
                this.state = s;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Image back = this.GetCurrBack();
            if (back != null)
            {
                if (this._isStretch)
                {
                    e.Graphics.DrawImage(back, this.ClientRectangle);
                }
                else
                {
                    // For example, an 80x30 image on a 100x40 control is drawn at (10, 5); a
                    // larger image gets negative offsets and is clipped.
                    e.Graphics.DrawImage(back, new Rectangle((this.Width - back.Width) / 2, (this.Height - back.Height) / 2, back.Width, back.Height));
                }
            }

            Color color = this.Enabled ? this.ForeColor : this._disabledForeColor;
            if (this._userGDIPaint)
            {
                // Both objects are disposed after the one DrawString call.
                using (StringFormat sf = new StringFormat())
                using (Brush brush = new SolidBrush(color))
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, sf);
                }
            }
            else
            {
                // SingleLine keeps the text on one line here, whereas the DrawString branch can
                // wrap inside the client rectangle.
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        private Image GetCurrBack()
        {
            if (!this.Enabled)
            {
                // There is no fallback while disabled, so a null backDisabled draws text only.
                return this.backDisabled;
            }
            switch (this.state)
            {
                case ButtonState.Hover:
                    return this.backHover != null ? this.backHover : this.backNormal;
                case ButtonState.Pressed:
                    return this.backPressed != null ? this.backPressed : this.backNormal;
                default:
                    return this.backNormal;
            }
        }
    }
}
