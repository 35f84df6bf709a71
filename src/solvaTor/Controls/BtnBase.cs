using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Image button with a checked state, drawn inside a rounded rectangle: checkedBack or
    /// uncheckedBack by state, disabledBack when disabled (unless IgnoreDisabled), and Text placed
    /// by textAlign. A plain BtnBase only clicks; ChkBox and RdoBox check on a click when
    /// autoCheck is set.
    /// </summary>
    public class BtnBase : Control
    {
        private bool _checked;
        private int _cornerRadius;
        private TextAlign _textAlign = TextAlign.Middle;
        private Image _checkedBack;
        private Image _uncheckedBack;
        private Image _disabledBack;
        private bool _ignoreDisabled;

        /// <summary>
        /// Raised whenever Checked changes, except through UpdateCheck.
        /// </summary>
        public event EventHandler<EventArgs> CheckedChanged;

        public BtnBase()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.StandardClick, true);
            this.autoCheck = true;
        }

        public bool autoCheck { get; set; }

        public bool Checked
        {
            get { return this._checked; }
            set
            {
                if (this._checked != value)
                {
                    this._checked = value;
                    this.Invalidate();
                    this.OnCheckedChanged(EventArgs.Empty);
                }
            }
        }

        public Image checkedBack { get { return this._checkedBack; } set { this._checkedBack = value; this.Invalidate(); } }
        public Image uncheckedBack { get { return this._uncheckedBack; } set { this._uncheckedBack = value; this.Invalidate(); } }
        public Image disabledBack { get { return this._disabledBack; } set { this._disabledBack = value; this.Invalidate(); } }

        /// <summary>
        /// Radius of the rounded corners the back image is clipped to; 0 gives square corners.
        /// </summary>
        public int CornerRadius { get { return this._cornerRadius; } set { this._cornerRadius = value; this.Invalidate(); } }

        /// <summary>
        /// When true, a disabled control keeps its checked or unchecked look.
        /// </summary>
        public bool IgnoreDisabled { get { return this._ignoreDisabled; } set { this._ignoreDisabled = value; this.Invalidate(); } }

        public TextAlign textAlign { get { return this._textAlign; } set { this._textAlign = value; this.Invalidate(); } }

        public void Check()
        {
            this.Checked = true;
        }

        public void Uncheck()
        {
            this.Checked = false;
        }

        /// <summary>
        /// Sets the state without raising CheckedChanged.
        /// </summary>
        public void UpdateCheck(bool isChecked)
        {
            this._checked = isChecked;
            this.Invalidate();
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (this.CheckedChanged != null)
            {
                this.CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// What a click does to the state when autoCheck is set; a plain button keeps its state.
        /// </summary>
        protected virtual void AutoCheckOnClick()
        {
        }

        protected override void OnClick(EventArgs e)
        {
            if (this.autoCheck)
            {
                this.AutoCheckOnClick();
            }
            base.OnClick(e);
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

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Image back = (!this.Enabled && !this._ignoreDisabled) ? this._disabledBack
                : (this._checked ? this._checkedBack : this._uncheckedBack);
            if (back != null)
            {
                RoundRectangle rr = new RoundRectangle(this.ClientRectangle, new renbeRen.solvaTor.CornerRadius(this._cornerRadius));
                using (GraphicsPath path = rr.ToGraphicsBorderPath())
                {
                    Region old = g.Clip;
                    g.SetClip(path, CombineMode.Intersect);
                    g.DrawImage(back, this.ClientRectangle);
                    g.Clip = old;
                }
            }

            if (this.Text.Length > 0)
            {
                TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
                if (this._textAlign == TextAlign.Left)
                    f |= TextFormatFlags.Left;
                else if (this._textAlign == TextAlign.Right)
                    f |= TextFormatFlags.Right;
                else
                    f |= TextFormatFlags.HorizontalCenter;
                Color color = this.Enabled || this._ignoreDisabled ? this.ForeColor : SystemColors.GrayText;
                TextRenderer.DrawText(g, this.Text, this.Font, this.ClientRectangle, color, f);
            }
        }
    }

    /// <summary>
    /// Toggle: a click flips Checked when autoCheck is set.
    /// </summary>
    public class ChkBox : BtnBase
    {
        protected override void AutoCheckOnClick()
        {
            this.Checked = !this.Checked;
        }
    }

    /// <summary>
    /// Radio box: a click checks it when autoCheck is set; becoming checked clears the other
    /// RdoBoxes in the same parent, each of which raises its own CheckedChanged.
    /// </summary>
    public class RdoBox : BtnBase
    {
        protected override void AutoCheckOnClick()
        {
            this.Checked = true;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (this.Checked && this.Parent != null)
            {
                foreach (Control c in this.Parent.Controls)
                {
                    RdoBox other = c as RdoBox;
                    if (other != null && other != this)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }
    }
}
