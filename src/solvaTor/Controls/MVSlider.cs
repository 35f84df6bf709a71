/*
 * Draws a vertical slider from images. Its value runs from 0, with the thumb center at _thumbEndY
 * near the bottom, up to maximum, with the center at _thumbStartY near the top. Value changes made
 * from code or by the user go through the v setter, which passes the value through ConstrainMax
 * against both limits, recomputes the thumb rectangle, repaints at once and raises ValueChanged;
 * initV does the same without the change check or the event. A press on the thumb starts a drag
 * that is tracked by state and mouseDownYOffset. A press elsewhere to the right of backLeftTop.X,
 * or a wheel turn, moves the value by one step. Painting layers background1, then the part of
 * background2 below the thumb, then a thumb image chosen from state and Enabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace renbeRen.solvaTor.Controls
{
    public partial class MVSlider : Control
    {
        /// <summary>
        /// Default maximum and also the starting upper limit, so by default the two caps coincide.
        /// </summary>
        private const int DefMaxValue = 82;
        //thumb dimension
        private const int DefThumbCenterX = 8;
        private const int DefThumbWidth = 18;
        private const int DefThumbHeight = 9;

        //thumb path in pixel
        private const int DefThumbStartY = 5;
        /// <summary>
        /// The start of the path is the top and maps to maximum; the end is the bottom and maps to
        /// zero, so the value grows as the thumb moves up.
        /// </summary>
        private const int DefThumbEndY = 180;

        /// <summary>
        /// Only Normal, Hover and Pressed are ever assigned to state in this class; PressLeave
        /// would be painted like Normal.
        /// </summary>
        public enum ThumbState
        {
            Normal = 0,
            Hover,
            Pressed,
            PressLeave,
        }

        /// <summary>
        /// Raised only from the v setter and only when the capped value differs from the old one;
        /// initV never raises it.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged;
        
        private Point _backLeftTop = new Point(0, 0);
        #region 图片位置

        private int _thumbCenterX = DefThumbCenterX;//thumb center pos
        private int _thumbWidth = DefThumbWidth;
        private int _thumbHeight = DefThumbHeight;

        private int _thumbStartY = DefThumbStartY;
        private int _thumbEndY = DefThumbEndY;

        #endregion


        ThumbState state;
        private short _maximum = DefMaxValue;
        private short _upperLimit = DefMaxValue;//用于控制thum不能滑动到超过这个数，作用类似滑动条，但所能达到的最大值可设
        /// <summary>
        /// Write-only initial value. Unlike v it skips the equality check and raises no
        /// ValueChanged, so subscribers are not told about it, but the thumb is still moved and
        /// painted immediately.
        /// </summary>
        public short initV
        {
            set
            {
                value = lmCore.Utils.ConstrainMax(value, this._maximum);
                value = lmCore.Utils.ConstrainMax(value, this._upperLimit);
                this._value = value;
                this.UpdateThumbPos();
                this.UpdateDisplay();
            }
        }

        /// <summary>
        /// Setting the maximum also resets the upper limit to it, discarding any lower limit set
        /// earlier. The current value and thumb position are left alone until initV or v is set
        /// next, which is why Init(max, value) assigns maximum before initV.
        /// </summary>
        public short maximum { get { return this._maximum; } set { this._maximum = value; this._upperLimit = this._maximum; } }

        /// <summary>
        /// Same as upperLimit: the assignment to v raises ValueChanged once if it lowers the
        /// value.
        /// </summary>
        public short initUpperLimit
        {
            get { return this._upperLimit; }
            set { this.upperLimit = value; }
        }
        public short upperLimit
        {
            get { return this._upperLimit; }
            set
            {
                // Raising the limit never raises the value. Lowering it below the current value
                // pushes the value down through v, so ValueChanged fires and the thumb moves.
                this._upperLimit = value;
                if (this.v > this._upperLimit)
                {
                    this.v = this._upperLimit;
                    this.UpdateDisplay();
                }
            }
        }
        private short _value;
        /// <summary>
        /// Only an upper bound is applied here. Values stay non-negative because Decrease stops at
        /// 0 and CalcValueFromY clamps y to the track.
        /// </summary>
        public short v
        {
            get { return this._value; }
            set {
                value = lmCore.Utils.ConstrainMax(value, this._maximum);
                value = lmCore.Utils.ConstrainMax(value, this._upperLimit);
                // An unchanged value returns without repainting or raising the event, so drag
                // movement within one value step costs nothing.
                if (this._value != value)
                {
                    this._value = value;
                    this.UpdateThumbPos();
                    this.UpdateDisplay();
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(this,EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Derived from _value by UpdateThumbPos. thumbRect also serves as the hit area for
        /// presses, hover and release.
        /// </summary>
        private Point thumbCenter;
        private Point thumbLocation;
        private Rectangle thumbRect;

        /// <summary>
        /// Distance from the press point to the thumb center. Adding it back to the pointer's y
        /// during a drag moves the thumb by the pointer's motion instead of snapping its center to
        /// the pointer.
        /// </summary>
        private int mouseDownYOffset;

        /// <summary>
        /// These geometry setters only store the number; the thumb is placed from them the next
        /// time UpdateThumbPos runs, that is when the value is next set.
        /// </summary>
        public Point backLeftTop { get { return this._backLeftTop; } set { this._backLeftTop = value; } }
        public int thumbCenterX { get { return this._thumbCenterX; } set { this._thumbCenterX = value; } }
        public int thumbWidth { get { return this._thumbWidth; } set { this._thumbWidth = value; } }
        public int thumbHeight { get { return this._thumbHeight; } set { this._thumbHeight = value; } }
        public int thumbStartY { get { return this._thumbStartY; } set { this._thumbStartY = value; } }
        public int ThumbEndY { get { return this._thumbEndY; } set { this._thumbEndY = value; } }
        public Image background1 { get; set; }
        public Image background2 { get; set; }

        public Image thumbNormal { get; set; }
        public Image thumbHover { get; set; }
        public Image thumbPressed { get; set; }
        public Image thumbDisabled { get; set; }

        /// <summary>
        /// When false, every mouse handler returns right after its base call, so state and value do
        /// not change; v and initV still work from code.
        /// </summary>
        public bool canBeChanged = true;

        #region 逻辑代码
        public MVSlider()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Turns on user painting with double buffering and a transparent back color, then places
        /// the thumb for the starting value 0.
        /// </summary>
        private void Init()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.BackColor = Color.Transparent;
            this.UpdateThumbPos();
        }

        public void Init(short max,short value)
        {
            this.maximum = max;
            this.initV = value;
        }

        /// <summary>
        /// Example with the defaults at value 0: the center is (8, 180), and the location is (8 -
        /// 9, 180 - 4) = (-1, 176), because 9 / 2 is integer division, so the rectangle is (-1,
        /// 176, 18, 9).
        /// </summary>
        private void UpdateThumbPos()
        {
            //thumb
            thumbCenter = new Point(thumbCenterX, CalcThumbCenterY(this._value));
            thumbLocation = new Point(thumbCenter.X - thumbWidth / 2, thumbCenter.Y - thumbHeight / 2);

            thumbRect = new Rectangle(thumbLocation, new Size(thumbWidth, thumbHeight));
        }

        /// <summary>
        /// Linear map from value to y. With the defaults, k = (5 - 180) / 82 ≈ -2.134. Value 0
        /// gives 180, value 82 gives 5, and value 10 gives -21.34 + 180 = 158.66, which rounds to
        /// 159.
        /// </summary>
        private int CalcThumbCenterY(short value)
        {
            float k = (float)(_thumbStartY - _thumbEndY) / (float)_maximum;

            return (int)Math.Round(k * value + _thumbEndY, 0, MidpointRounding.AwayFromZero);//完成四舍五入
        }

        /// <summary>
        /// Inverse of CalcThumbCenterY. With the defaults, y = 100 gives k ≈ -0.4686 times (100 -
        /// 180), which is 37.49 and rounds to 37. Any y above 5 is clamped to 5 and gives 82.
        /// </summary>
        private short CalcValueFromY(int y)
        {
            //限制y再合理范围，防止转换出的value<0或>_maximum
            y = Math.Min(Math.Max(y, this._thumbStartY), this._thumbEndY);

            float k = (float)_maximum / (float)(_thumbStartY - _thumbEndY);
            float calcResult = k * (y - _thumbEndY);

            //完成四舍五入
            calcResult = (float)Math.Round(calcResult, 0, MidpointRounding.AwayFromZero);

            return (short)calcResult;
        }
        #endregion

        #region 绘制
        protected override void OnPaint(PaintEventArgs pe)
        {
            this.PaintSlider(pe.Graphics);
        }

        #endregion

        #region 鼠标事件
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if(!this.canBeChanged)return;

            // Invalidate followed by Update repaints right away, so the pressed image appears
            // before the next mouse move.
            if (this.thumbRect.Contains(e.Location))
            {
                this.state = ThumbState.Pressed;
                this.mouseDownYOffset = this.thumbCenter.Y - e.Y;
                this.Invalidate();
                this.Update();
            }
            else
            {
                // Presses left of backLeftTop.X are ignored. Above the thumb center steps up,
                // below steps down, and exactly level with the center does nothing.
                if(e.X >= this._backLeftTop.X){
                if (e.Y > this.thumbCenter.Y)
                {
                    this.Decrease();
                }
                else if (e.Y < this.thumbCenter.Y)
                {
                    this.Increase();
                }
            }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if(!this.canBeChanged)return;

            // Decided against the current thumbRect, which may have moved during a drag.
            if (this.thumbRect.Contains(e.Location))
            {
                this.state = ThumbState.Hover;
            }
            else
            {
                this.state = ThumbState.Normal;
            }

            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if(!this.canBeChanged)return;

            // Leaving the control also ends a drag, because Pressed is replaced by Normal.
            this.state = ThumbState.Normal;

            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if(!this.canBeChanged)return;

            // During a drag, offset plus pointer y is where the thumb center should be; v then
            // moves the thumb and repaints. Otherwise each move updates the hover state and
            // invalidates.
            if (this.state == ThumbState.Pressed)
            {
                this.v = this.CalcValueFromY(this.mouseDownYOffset + e.Y);
            }
            else if (this.thumbRect.Contains(e.Location))
            {
                this.state = ThumbState.Hover;
                this.Invalidate();
            }
            else
            {
                this.state = ThumbState.Normal;
                this.Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if(!this.canBeChanged)return;

            HandledMouseEventArgs handled = e as HandledMouseEventArgs;

            // Marking the wheel event handled keeps it from being passed on to the parent.
            if (handled != null)
                handled.Handled = true;

            //滑动滚轮数值大于0
            if (e.Delta > 0)
            {
                this.Increase();
            }
            else
            {
                // Any delta that is not positive, zero included, steps down by one.
                this.Decrease();
            }
        }

        #endregion

        #region GDI 绘制

        /// <summary>
        /// Backgrounds first so the thumb is drawn on top; shared by OnPaint and UpdateDisplay.
        /// </summary>
        private void PaintSlider(Graphics g)
        {
            this.PaintBackground(g);
            this.PaintForeground(g);
        }

        private void PaintBackground(Graphics g)
        {
            //背景1
            if (background1 != null)
            {
                Rectangle dest = new Rectangle(this._backLeftTop, this.background1.Size);
                Rectangle src = new Rectangle(0, 0, this.background1.Width, this.background1.Height);

                g.DrawImage(background1, dest, src, GraphicsUnit.Pixel);
            }

            // Draws only the strip from the thumb's top edge down to the bottom of background2,
            // taken from the image's bottom rows, so the filled area grows as the value rises.
            // Example: backLeftTop.Y = 0, height 180 and thumb top 88 give a destination height of
            // 92, with the source starting at row 88.
            if (this.background2 != null && this._value > 0 && this.thumbLocation.Y < this._backLeftTop.Y + this.background2.Height)
            {
                Rectangle dest = new Rectangle(
                    this._backLeftTop.X,
                    this.thumbLocation.Y,
                    this.background2.Width,
                    this._backLeftTop.Y + this.background2.Height - this.thumbLocation.Y);

                Rectangle src = new Rectangle(
                    0,
                    this.background2.Height - dest.Height,
                    this.background2.Width,
                    dest.Height);

                g.DrawImage(background2, dest, src, GraphicsUnit.Pixel);

            }
        }

        /// <summary>
        /// 将滑块绘制到画布上
        /// 每种操作都有其对应的位图
        /// </summary>
        /// <param name="g"></param>
        private void PaintForeground(Graphics g)
        {
            Image curr = this.GetCurrThumbImage();

            if (curr != null)
            {
                Rectangle dest = new Rectangle(thumbLocation.X, thumbLocation.Y, curr.Width, curr.Height);
                Rectangle src = new Rectangle(0, 0, curr.Width, curr.Height);

                g.DrawImage(curr, dest, src, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// A disabled control always uses thumbDisabled, whatever the state. A null image makes
        /// PaintForeground draw no thumb.
        /// </summary>
        private Image GetCurrThumbImage()
        {
            if (this.Enabled)
            {
                switch (this.state)
                {
                    case ThumbState.Hover:
                        return this.thumbHover;

                    case ThumbState.Normal:
                        return this.thumbNormal;

                    case ThumbState.Pressed:
                        return this.thumbPressed;

                    default:
                        return this.thumbNormal;
                }
            }
            else
            {
                return this.thumbDisabled;
            }
        }

        /// <summary>
        /// Paints straight onto the control through an off-screen buffer instead of waiting for a
        /// paint message, so value changes show even in the middle of a drag. BackColor is filled
        /// first so the old thumb position is covered.
        /// </summary>
        private void UpdateDisplay()
        {
            Graphics g = this.CreateGraphics();

            BufferedGraphicsContext context = BufferedGraphicsManager.Current;
            BufferedGraphics buffer = context.Allocate(g, this.ClientRectangle);
            Graphics newGraph = buffer.Graphics;

            using (Brush back = new SolidBrush(this.BackColor))
            {
                newGraph.FillRectangle(back, this.ClientRectangle);
            }

            this.PaintSlider(newGraph);

            buffer.Render(g);

            newGraph.Dispose();
            buffer.Dispose();
            context.Dispose();

            g.Dispose();
        }

        /// <summary>
        /// Steps up by one, but never past the smaller of maximum and upper limit.
        /// </summary>
        private void Increase()
        {
            if (this._value < this._maximum && this._value < this._upperLimit)
            {
                this.v = (short)(_value + 1);
            }
        }

        /// <summary>
        /// Steps down by one, stopping at 0.
        /// </summary>
        private void Decrease()
        {
            if (this._value > 0)
            {
                this.v = (short)(this._value - 1);
            }
        }

        #endregion
    }
}
