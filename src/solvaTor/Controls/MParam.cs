using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Numeric parameter box: shows label(v) and, on Enter or when it loses focus, turns the typed
    /// text back into an index with parse. Text that parses to a negative index is refused and the
    /// old value shown again; an index above upperLimit is capped.
    /// </summary>
    public class MParam : TextBox
    {
        private int _value;
        private int _maximum = short.MaxValue;
        private int _upperLimit = short.MaxValue;
        private Func<short, string> label;
        private Func<string, short> parse;

        public event EventHandler<EventArgs> ValueChanged;

        /// <summary>
        /// Raised when the box gets the focus, with the box as sender.
        /// </summary>
        public event EventHandler ParamGotFocused;

        public MParam()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.TextAlign = HorizontalAlignment.Center;
            this.Text = "0";
        }

        /// <summary>
        /// Sets the range 0..max (which resets upperLimit), the formatter and parser, and the
        /// value, raising nothing.
        /// </summary>
        public void Init(int max, int value, Func<short, string> label, Func<string, short> parse)
        {
            this.label = label;
            this.parse = parse;
            this._maximum = max;
            this._upperLimit = max;
            this.initV = value;
        }

        /// <summary>
        /// Write-only initial value: capped like v, never raises ValueChanged.
        /// </summary>
        public int initV
        {
            set
            {
                this._value = this.Constrain(value);
                this.ShowValue();
            }
        }

        /// <summary>
        /// Capped at the maximum and upperLimit; raises ValueChanged only when the value changes.
        /// </summary>
        public int v
        {
            get { return this._value; }
            set
            {
                value = this.Constrain(value);
                if (value != this._value)
                {
                    this._value = value;
                    this.ShowValue();
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(this, new lmUtility.lmSliderValueEventArgs(this._value));
                    }
                }
            }
        }

        /// <summary>
        /// A value above a new limit is lowered through v.
        /// </summary>
        public int upperLimit
        {
            get { return this._upperLimit; }
            set
            {
                this._upperLimit = value;
                if (this._value > this._upperLimit)
                {
                    this.v = this._upperLimit;
                }
            }
        }

        private int Constrain(int value)
        {
            value = Math.Min(value, this._maximum);
            return Math.Min(value, this._upperLimit);
        }

        private void ShowValue()
        {
            this.Text = this.label != null ? this.label((short)this._value) : this._value.ToString();
        }

        /// <summary>
        /// Takes the typed text: a negative index (bad text) restores the shown value.
        /// </summary>
        private void Commit()
        {
            int index;
            if (this.parse != null)
            {
                index = this.parse(this.Text);
            }
            else if (!int.TryParse(this.Text, out index))
            {
                index = -1;
            }

            if (index >= 0)
            {
                this.v = index;
            }
            this.ShowValue();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter)
            {
                this.Commit();
                this.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.ShowValue();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (this.ParamGotFocused != null)
            {
                this.ParamGotFocused(this, EventArgs.Empty);
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.Commit();
            base.OnLostFocus(e);
        }
    }
}
