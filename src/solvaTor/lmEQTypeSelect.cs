using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using lmEQ;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The filter-type picker of one EQ band: one cell per lmEQType, stacked top to bottom, the
    /// current type highlighted. A click on another cell stores that type in the bound band and
    /// then raises the type-changed handler with this control as sender. Setting type from code
    /// raises nothing.
    /// </summary>
    public class lmEQTypeSelect : Control
    {
        private static readonly Array Types = Enum.GetValues(typeof(lmEQType));

        private EventHandler EQTypeChanged;
        private lmEQ.lmEQ _eq;
        private lmEQType _type;

        public lmEQTypeSelect()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.White;
            this.Font = new Font("Segoe UI", 10F, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        public void RegisterEQTypeChangedHandler(EventHandler handler)
        {
            this.EQTypeChanged += handler;
        }

        public void RemoveEQTypeChangedHandler(EventHandler handler)
        {
            this.EQTypeChanged -= handler;
        }

        /// <summary>
        /// Shows the band's type; later picks are written to this band.
        /// </summary>
        public void BindingEQ(lmEQ.lmEQ eq)
        {
            this._eq = eq;
            this._type = eq.type;
            this.Invalidate();
        }

        public lmEQType type
        {
            get { return this._type; }
            set
            {
                this._type = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// A user's pick: a different type is stored in the bound band before the handler runs,
        /// so the handler sees the band as it now is.
        /// </summary>
        private void Pick(lmEQType t)
        {
            if (t.Equals(this._type))
            {
                return;
            }
            this._type = t;
            if (this._eq != null)
            {
                this._eq.type = t;
            }
            this.Invalidate();
            if (this.EQTypeChanged != null)
            {
                this.EQTypeChanged(this, EventArgs.Empty);
            }
        }

        private int CellHeight
        {
            get { return Math.Max(1, this.ClientSize.Height / Types.Length); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int i = e.Y / this.CellHeight;
            if (i >= 0 && i < Types.Length)
            {
                this.Pick((lmEQType)Types.GetValue(i));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int h = this.CellHeight;
            using (Brush selected = new SolidBrush(SkinManager.CurrentSkin.ThemeColor))
            using (Brush text = new SolidBrush(this.Enabled ? this.ForeColor : Color.Gray))
            using (Pen border = new Pen(Color.FromArgb(90, 90, 90)))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < Types.Length; i++)
                {
                    lmEQType t = (lmEQType)Types.GetValue(i);
                    Rectangle cell = new Rectangle(0, i * h, this.ClientSize.Width - 1, h - 2);
                    if (t.Equals(this._type))
                    {
                        g.FillRectangle(selected, cell);
                    }
                    g.DrawRectangle(border, cell);
                    g.DrawString(ShortName(t), this.Font, text, cell, sf);
                }
            }
        }

        /// <summary>
        /// The capitals of the type's name, for example "LowShelf" gives "LS".
        /// </summary>
        private static string ShortName(lmEQType t)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in t.ToString())
            {
                if (char.IsUpper(c))
                {
                    sb.Append(c);
                }
            }
            return sb.Length > 0 ? sb.ToString() : t.ToString().Substring(0, 1);
        }
    }
}
