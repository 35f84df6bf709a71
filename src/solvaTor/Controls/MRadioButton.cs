using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Image radio button: draws backChecked, backHover, backNormal or backDisabled for its state
    /// with Text on top. Checking one (by a click when isAutoCheck is set, or through isChecked)
    /// clears the other MRadioButtons in the same parent; CheckedChanged is raised by each button
    /// that is cleared, then by the one that is checked. isCheckInit sets the state silently.
    /// </summary>
    public class MRadioButton : Control
    {
        private bool _isChecked;
        private bool hover;
        private bool _isStretch = true;
        private bool _isShowCheckedBackWhenDisabled;

        public event EventHandler<EventArgs> CheckedChanged;

        public MRadioButton()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.StandardClick, true);
            this.isAutoCheck = true;
        }

        public Image backChecked { get; set; }
        public Image backNormal { get; set; }
        public Image backHover { get; set; }
        public Image backDisabled { get; set; }

        /// <summary>
        /// When set, a click checks the button.
        /// </summary>
        public bool isAutoCheck { get; set; }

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
        /// When set, a disabled button that is checked still shows backChecked.
        /// </summary>
        public bool isShowCheckedBackWhenDisabled
        {
            get { return this._isShowCheckedBackWhenDisabled; }
            set { this._isShowCheckedBackWhenDisabled = value; this.Invalidate(); }
        }

        /// <summary>
        /// Setting it raises CheckedChanged on a change, for this button and every sibling it
        /// clears.
        /// </summary>
        public bool isChecked
        {
            get { return this._isChecked; }
            set { this.SetChecked(value, true); }
        }

        /// <summary>
        /// Sets the state like isChecked but raises nothing.
        /// </summary>
        public bool isCheckInit
        {
            get { return this._isChecked; }
            set { this.SetChecked(value, false); }
        }

        private void SetChecked(bool value, bool raise)
        {
            if (this._isChecked == value)
            {
                return;
            }
            this._isChecked = value;
            this.Invalidate();

            if (value && this.Parent != null)
            {
                foreach (Control c in this.Parent.Controls)
                {
                    MRadioButton other = c as MRadioButton;
                    if (other != null && other != this)
                    {
                        other.SetChecked(false, raise);
                    }
                }
            }

            if (raise && this.CheckedChanged != null)
            {
                this.CheckedChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (this.isAutoCheck)
            {
                this.isChecked = true;
            }
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.hover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.hover = false;
            this.Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Image back;
            if (!this.Enabled)
            {
                back = (this._isChecked && this._isShowCheckedBackWhenDisabled) ? this.backChecked : this.backDisabled;
            }
            else if (this._isChecked)
            {
                back = this.backChecked;
            }
            else if (this.hover && this.backHover != null)
            {
                back = this.backHover;
            }
            else
            {
                back = this.backNormal;
            }

            if (back != null)
            {
                if (this._isStretch)
                {
                    e.Graphics.DrawImage(back, this.ClientRectangle);
                }
                else
                {
                    e.Graphics.DrawImage(back, new Rectangle((this.Width - back.Width) / 2, (this.Height - back.Height) / 2, back.Width, back.Height));
                }
            }

            Color color = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, color,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
