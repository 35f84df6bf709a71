/*
 * Paints a panel with optional two-tone edge lines on any of its four sides and an optional text
 * caption in labelRect near the top. The caption rectangle starts at 60 by 20 at y = 5. While
 * isLabelFitSize is true it is resized to the text on every text change, and LabelLayout places it
 * at the left or centered, with centering redone on resize and text change. Pens, brushes, font
 * and StringFormat are static, so every instance shares them. Render draws all of this from
 * OnPaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lmCore;

namespace renbeRen.solvaTor.Controls
{
    public partial class lmPanelWithLabel : Panel
    {
        private const int DEF_LABEL_WIDTH = 60;
        private const int DEF_LABEL_HEIGHT = 20;

        /// <summary>
        /// On each visible side the light pen draws the outermost pixel line and the dark pen the
        /// line one pixel inward.
        /// </summary>
        private static Pen lightGrayPen = new Pen(Color.FromArgb(74, 75, 76));
        private static Pen darkGrayPen = new Pen(Color.FromArgb(55, 56, 57));
        private static Brush labelBackgroundBrush = new SolidBrush(Color.FromArgb(35, 35, 35));

        public static Font textfont = new Font("Segoe UI", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private static Brush textBrush = new SolidBrush(Color.White);

        /// <summary>
        /// Centered both ways in the static constructor, so the caption sits in the middle of
        /// labelRect.
        /// </summary>
        private static StringFormat sf = new StringFormat();

        private lmLabelLayout _labelLayout;
        private Rectangle labelRect;
        private bool _isLabelFitSize = true;
        private bool _isShowLabel;

        static lmPanelWithLabel()
        {
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
        }

        public lmPanelWithLabel()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, true);

            this.labelRect.Width = DEF_LABEL_WIDTH;
            this.labelRect.Height = DEF_LABEL_HEIGHT;

            // This goes through the hiding BorderStyle setter below, so the base border actually
            // ends up None.
            this.BorderStyle = BorderStyle.FixedSingle;
   
            this.labelRect.Y = 5;
        }


        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("")]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// When false, text changes leave labelRect at its current size, 60 by 20 unless changed,
        /// and at its current position.
        /// </summary>
        [DefaultValue(true)]
        protected bool isLabelFitSize
        {
            get { return _isLabelFitSize; }
            set { _isLabelFitSize = value; }
        }

        #region 新增属性

        /// <summary>
        /// 标签位置
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public lmLabelLayout LabelLayout
        {
            get { return _labelLayout; }
            // Only TopLeft and TopCenter move the rectangle; any other layout keeps the previous
            // position. Example: a client width of 200 and a label width of 60 give X = 70.
            set 
            {
                // Position is worked out when the layout, the text or the size changes.
                if (_labelLayout != value)
                {
                    _labelLayout = value;

                    if (_labelLayout == lmLabelLayout.TopLeft)
                    {
                        labelRect.X = 3;
                        labelRect.Y = 5;
                    }
                    else if (_labelLayout == lmLabelLayout.TopCenter)
                    {

                        labelRect.X = (ClientRectangle.Width - labelRect.Width) / 2;
                        labelRect.Y = 5;
                    }

                    this.Invalidate();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool isShowLabel
        {
            // Read only in Render and nothing is invalidated here, so a change shows on the next
            // repaint.
            get { return _isShowLabel; }
            set { _isShowLabel = value; }
        }

        /// <summary>
        /// Whatever value is assigned, the base border is set to None, leaving the drawn edge lines
        /// as the only border.
        /// </summary>
        public new BorderStyle BorderStyle
        {
            set
            {
                base.BorderStyle = BorderStyle.None;
            }
        }

        #endregion

        #region 绘制

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            this.Render(e.Graphics);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // The Text setter invalidates after this runs, so the new size and position are
            // painted.
            if (this.isLabelFitSize == true)
            {
                Size s;
                using (Graphics g = this.CreateGraphics())
                {
                    s = Size.Ceiling(g.MeasureString(this.Text, textfont));
                }
                // Adds 6 pixels of width, which works out to 3 on each side once sf centers the
                // text. Example: a measured 41.3 by 19.6 becomes 42 by 20 and then 48 by 20; at
                // width 200 and TopCenter, X = 76.
                s.Width += 6;

                this.labelRect.Size = s;

                if (LabelLayout == lmLabelLayout.TopCenter)
                {
                    labelRect.X = (this.Width - this.labelRect.Width) / 2;
                }
            }
   
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // TopLeft needs no update because its X does not depend on width.
            if (LabelLayout == lmLabelLayout.TopCenter)
            {
                labelRect.X = (this.Width - this.labelRect.Width) / 2;
            }
        }
 
        /// <summary>
        /// Returns early when not Visible. The top and bottom lines stop at Width - 2, one pixel
        /// short of the right edge.
        /// </summary>
        protected void Render(Graphics g)
        {
            if (this.Visible == false)
                return;

            {

                if (this.borderVisibleRight == true)
                {
                    Point pt1 = new Point((ClientRectangle.Right - 1), 0);
                    Point pt2 = new Point(pt1.X, ClientRectangle.Height);

                    g.DrawLine(lightGrayPen, pt1, pt2);

                    pt1.X = pt1.X - 1;
                    pt2.X = pt2.X - 1;

                    g.DrawLine(darkGrayPen, pt1, pt2);
                }

                if (this.borderVisibleBottom == true)
                {
                    Point pt1 = new Point(0, ClientRectangle.Height - 1);
                    Point pt2 = new Point((ClientRectangle.Width - 2), (ClientRectangle.Height - 1));

                    g.DrawLine(lightGrayPen, pt1, pt2);

                    pt1.Y = pt1.Y - 1;
                    pt2.Y = pt2.Y - 1;

                    g.DrawLine(darkGrayPen, pt1, pt2);
                }

                if (this.borderVisibleLeft == true)
                {
                    Point pt1 = new Point(0, ClientRectangle.Height - 1);
                    Point pt2 = new Point(0, 0);

                    g.DrawLine(lightGrayPen, pt1, pt2);

                    pt1.X = pt1.X + 1;
                    pt2.X = pt2.X + 1;

                    g.DrawLine(darkGrayPen, pt1, pt2);
                }

                if (this.borderVisibleTop == true)
                {
                    Point pt1 = new Point(0, 0);
                    Point pt2 = new Point(ClientRectangle.Width - 2, 0);

                    g.DrawLine(lightGrayPen, pt1, pt2);

                    pt1.Y = pt1.Y + 1;
                    pt2.Y = pt2.Y + 1;

                    g.DrawLine(darkGrayPen, pt1, pt2);
                }
            }

            // Drawn last so it lies over the edge lines; empty text draws nothing.
            if (this._isShowLabel == true && this.Text.Length > 0)
            {
                g.DrawString(this.Text, textfont, textBrush, labelRect, sf);
            }


        }


        /// <summary>
        /// Setting these flags does not invalidate; the change shows on the next repaint.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public bool borderVisibleLeft{ get; set; }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool borderVisibleRight { get; set; }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool borderVisibleTop { get; set; }

        [Browsable(true)]
        [DefaultValue(false)]
        public bool borderVisibleBottom { get; set; }

        #endregion



    }
}
