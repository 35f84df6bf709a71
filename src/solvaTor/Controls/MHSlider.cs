/*
 * Draws a horizontal slider from caller-supplied images and turns mouse input into a short value
 * from 0 to maximum, also held under upperLimit. Every path that changes the value, maximum or
 * thumb geometry calls UpdateThumbPos, which caches the thumb centre, top-left and hit rectangle.
 * Painting and hit testing read only that cache, so it must be refreshed whenever _value changes.
 * The mouse handlers move a small state between Normal, Hover and Pressed; while Pressed, each
 * move maps the pointer's X back to a value through CalcValueFromX and assigns it through v, which
 * raises ValueChanged. Painting draws the track, then the partial fill, then the thumb image
 * chosen by state and Enabled.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// Image-drawn horizontal slider, the twin of MVSlider: value 0 puts the thumb centre at
    /// thumbStartX and maximum at ThumbEndX, on the line thumbCenterY.
    /// </summary>
    public partial class MHSlider : Control
    {
        /// <summary>
        /// The defaults give a track from X 10 to X 136, so with maximum 100 each unit moves the
        /// thumb 1.26 pixels.
        /// </summary>
        private const short DefMaxValue = 100;
        private const int DefThumbCenterY = 5;
        private const int DefThumbWidth = 18;
        private const int DefThumbHeight = 10;
        private const int DefThumbStartX = 10;
        private const int DefThumbEndX = 136;

        /// <summary>
        /// Raised only from the v setter, and only when the stored value changes; initV, Init(max,
        /// value) and maximum never raise it.
        /// </summary>
        public event EventHandler<EventArgs> ValueChanged;

        /// <summary>
        /// Top-left corner where the background and fill images are drawn; it plays no part in
        /// thumb placement or hit testing.
        /// </summary>
        private Point _backLeftTop = new Point(0, 0);
        private int _thumbCenterY = DefThumbCenterY;
        private int _thumbWidth = DefThumbWidth;
        private int _thumbHeight = DefThumbHeight;
        private int _thumbStartX = DefThumbStartX;
        private int _thumbEndX = DefThumbEndX;

        /// <summary>
        /// Picks the thumb image; Pressed also turns mouse moves into value changes.
        /// </summary>
        private MVSlider.ThumbState state;
        private short _maximum = DefMaxValue;
        /// <summary>
        /// The maximum setter overwrites this, so a limit set before maximum is lost.
        /// </summary>
        private short _upperLimit = DefMaxValue;
        private short _value;

        /// <summary>
        /// Cached by UpdateThumbPos from _value and the geometry fields, and read by painting and
        /// the mouse handlers without being recomputed there.
        /// </summary>
        private Point thumbCenter;
        private Point thumbLocation;
        private Rectangle thumbRect;
        /// <summary>
        /// Distance from the press point to the thumb centre, added back while dragging so the
        /// thumb keeps its grip instead of jumping to centre under the pointer.
        /// </summary>
        private int mouseDownXOffset;

        /// <summary>
        /// When false, all mouse input is ignored, but code can still set the value.
        /// </summary>
        public bool canBeChanged = true;

        public MHSlider()
        {
            InitializeComponent();
            // Sets the paint styles and computes the first thumb rectangle, so hit testing works
            // before any property is set.
            Init();
        }

        private void Init()
        {
            // UserPaint with AllPaintingInWmPaint and double buffering makes OnPaint the only
            // drawing and avoids flicker; ResizeRedraw repaints on every resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            // Selectable lets the Focus call in OnMouseDown take effect.
            this.SetStyle(ControlStyles.Selectable, true);
            // Must be set before the transparent BackColor below, which a control without this
            // style refuses.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.BackColor = Color.Transparent;
            this.UpdateThumbPos();
        }

        /// <summary>
        /// Sets the range 0..max (which resets the upper limit) and the value, without raising
        /// ValueChanged.
        /// </summary>
        public void Init(short max, short value)
        {
            // maximum goes first because its setter resets the upper limit; initV is then
            // constrained against the new range.
            this.maximum = max;
            this.initV = value;
        }

        /// <summary>
        /// Write-only initial value: capped like v, never raises ValueChanged.
        /// </summary>
        public short initV
        {
            set
            {
                // Goes through the same two ConstrainMax steps as v, but with no change check and
                // no event.
                value = lmCore.Utils.ConstrainMax(value, this._maximum);
                value = lmCore.Utils.ConstrainMax(value, this._upperLimit);
                this._value = value;
                // The thumb cache is recomputed before Invalidate so the repaint uses the new
                // value.
                this.UpdateThumbPos();
                this.Invalidate();
            }
        }

        /// <summary>
        /// Setting maximum resets the upper limit to it, so set any upper limit after maximum.
        /// </summary>
        public short maximum
        {
            get { return this._maximum; }
            set
            {
                // _value is left as it is here; a value already above the new maximum stays until
                // the next assignment.
                this._maximum = value;
                this._upperLimit = this._maximum;
                // Recomputed because the pixels-per-unit ratio depends on maximum.
                this.UpdateThumbPos();
                this.Invalidate();
            }
        }

        /// <summary>
        /// The same as upperLimit here: a value above the limit is lowered through v.
        /// </summary>
        public short initUpperLimit
        {
            get { return this._upperLimit; }
            set { this.upperLimit = value; }
        }

        /// <summary>
        /// Caps the reachable value; a value above the new limit is lowered and ValueChanged is
        /// raised once.
        /// </summary>
        public short upperLimit
        {
            get { return this._upperLimit; }
            set
            {
                // Stored before the comparison so that the v assignment below is constrained
                // against the new limit.
                this._upperLimit = value;
                if (this.v > this._upperLimit)
                {
                    // Assigned through v so the thumb moves and listeners are told; raising the
                    // limit later never raises the value back.
                    this.v = this._upperLimit;
                }
            }
        }

        /// <summary>
        /// Capped at maximum and upperLimit; raises ValueChanged only when the value changes.
        /// </summary>
        public short v
        {
            get { return this._value; }
            set
            {
                // Both ConstrainMax steps run before the comparison, so the change check sees the
                // constrained value and not the one passed in.
                value = lmCore.Utils.ConstrainMax(value, this._maximum);
                value = lmCore.Utils.ConstrainMax(value, this._upperLimit);
                if (this._value != value)
                {
                    this._value = value;
                    // The cache is updated before the repaint request and before the event, so a
                    // handler that reads the control finds it consistent.
                    this.UpdateThumbPos();
                    this.Invalidate();
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Moving the back image neither recomputes the thumb nor repaints; the new position shows
        /// on the next paint.
        /// </summary>
        public Point backLeftTop { get { return this._backLeftTop; } set { this._backLeftTop = value; } }
        /// <summary>
        /// Each geometry setter recomputes the thumb cache but does not repaint.
        /// </summary>
        public int thumbCenterY { get { return this._thumbCenterY; } set { this._thumbCenterY = value; this.UpdateThumbPos(); } }
        public int thumbWidth { get { return this._thumbWidth; } set { this._thumbWidth = value; this.UpdateThumbPos(); } }
        public int thumbHeight { get { return this._thumbHeight; } set { this._thumbHeight = value; this.UpdateThumbPos(); } }
        public int thumbStartX { get { return this._thumbStartX; } set { this._thumbStartX = value; this.UpdateThumbPos(); } }
        public int ThumbEndX { get { return this._thumbEndX; } set { this._thumbEndX = value; this.UpdateThumbPos(); } }

        /// <summary>
        /// The track; backgroundNormal (or backgroundDisabled when disabled) is the filled part
        /// left of the thumb.
        /// </summary>
        public Image background { get; set; }
        public Image backgroundNormal { get; set; }
        public Image backgroundDisabled { get; set; }

        public Image thumbNormal { get; set; }
        public Image thumbHover { get; set; }
        public Image thumbPressed { get; set; }
        public Image thumbDisabled { get; set; }

        /// <summary>
        /// Top-left is the centre minus half the thumb size by integer division: the default 18 by
        /// 10 thumb at centre (73, 5) gets top-left (64, 0).
        /// </summary>
        private void UpdateThumbPos()
        {
            this.thumbCenter = new Point(this.CalcThumbCenterX(this._value), this._thumbCenterY);
            this.thumbLocation = new Point(this.thumbCenter.X - this._thumbWidth / 2, this.thumbCenter.Y - this._thumbHeight / 2);
            this.thumbRect = new Rectangle(this.thumbLocation, new Size(this._thumbWidth, this._thumbHeight));
        }

        /// <summary>
        /// Linear map from value to pixels, where k is pixels per unit: with the defaults and value
        /// 50, k = 126 / 100 = 1.26 and the centre is 1.26 * 50 + 10 = 73. A maximum of zero or
        /// less pins the thumb at thumbStartX, which also avoids dividing by zero.
        /// </summary>
        private int CalcThumbCenterX(short value)
        {
            if (this._maximum <= 0)
            {
                return this._thumbStartX;
            }
            float k = (float)(this._thumbEndX - this._thumbStartX) / (float)this._maximum;
            // Rounding away from zero puts exact halves on the higher pixel, so 72.5 becomes 73,
            // where the default to-even rounding would give 72.
            return (int)Math.Round(k * value + this._thumbStartX, 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Inverse of CalcThumbCenterX: clamps x into the track, then scales pixels to units. With
        /// the defaults, x = 73 gives 100 / 126 * 63 = 50; any x past 136 clamps and gives 100. A
        /// zero-length track returns 0. Holding the result under upperLimit is left to the v
        /// setter.
        /// </summary>
        private short CalcValueFromX(int x)
        {
            if (this._thumbEndX == this._thumbStartX)
            {
                return 0;
            }
            x = Math.Min(Math.Max(x, this._thumbStartX), this._thumbEndX);
            float k = (float)this._maximum / (float)(this._thumbEndX - this._thumbStartX);
            return (short)Math.Round(k * (x - this._thumbStartX), 0, MidpointRounding.AwayFromZero);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Background first, so the thumb is drawn on top of the track and fill.
            this.PaintBackground(pe.Graphics);
            this.PaintForeground(pe.Graphics);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Enabled decides both the fill image and the thumb image, so they are redrawn.
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // This gate applies in every mouse handler, so a locked slider also shows no hover or
            // press.
            if (!this.canBeChanged) return;

            // Taking focus lets the control receive the wheel messages that follow.
            this.Focus();
            // A press on the thumb starts a drag; a press elsewhere steps one unit toward it.
            if (this.thumbRect.Contains(e.Location))
            {
                this.state = MVSlider.ThumbState.Pressed;
                // Offset = centre minus press X, so a press 4 pixels right of the centre gives -4,
                // and each later move passes e.X - 4.
                this.mouseDownXOffset = this.thumbCenter.X - e.X;
                this.Invalidate();
            }
            else if (e.X > this.thumbCenter.X)
            {
                this.Increase();
            }
            else if (e.X < this.thumbCenter.X)
            {
                // A press at the centre X but above or below the thumb passes both tests and
                // changes nothing.
                this.Decrease();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (!this.canBeChanged) return;

            // Release ends any drag; the new state follows where the pointer is now, which also
            // covers a drag released off the thumb.
            this.state = this.thumbRect.Contains(e.Location) ? MVSlider.ThumbState.Hover : MVSlider.ThumbState.Normal;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (!this.canBeChanged) return;

            // Any state, Pressed included, drops to Normal on leave, after which moves no longer
            // drag.
            this.state = MVSlider.ThumbState.Normal;
            this.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (!this.canBeChanged) return;

            if (this.state == MVSlider.ThumbState.Pressed)
            {
                // mouseDownXOffset + e.X is where the thumb centre would now be; v ignores a
                // repeat of the same value, so movement within one unit raises nothing.
                this.v = this.CalcValueFromX(this.mouseDownXOffset + e.X);
            }
            else
            {
                // Hover is recomputed on every move but repainted only when it flips, not on every
                // pixel.
                MVSlider.ThumbState s = this.thumbRect.Contains(e.Location) ? MVSlider.ThumbState.Hover : MVSlider.ThumbState.Normal;
                if (s != this.state)
                {
                    this.state = s;
                    this.Invalidate();
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (!this.canBeChanged) return;

            // Marking the wheel event handled keeps it from reaching the parent, so a scrollable
            // container does not scroll as well.
            HandledMouseEventArgs handled = e as HandledMouseEventArgs;
            if (handled != null)
                handled.Handled = true;

            // One notch moves one unit whatever the Delta size; a Delta of zero falls into the
            // else branch and decreases.
            if (e.Delta > 0)
            {
                this.Increase();
            }
            else
            {
                this.Decrease();
            }
        }

        private void PaintBackground(Graphics g)
        {
            if (this.background != null)
            {
                // Drawn at its own pixel size from backLeftTop, never stretched to the control.
                g.DrawImage(this.background, new Rectangle(this._backLeftTop, this.background.Size),
                    new Rectangle(0, 0, this.background.Width, this.background.Height), GraphicsUnit.Pixel);
            }

            // The fill is the left slice of its image, from the track's left edge to the thumb
            // centre, so it grows to the right with the value.
            Image fill = this.Enabled ? this.backgroundNormal : this.backgroundDisabled;
            // Skipped at value 0 and when the thumb centre is at or left of the track's left edge,
            // where the slice would be empty.
            if (fill != null && this._value > 0 && this.thumbCenter.X > this._backLeftTop.X)
            {
                // Width is the gap from backLeftTop.X to the centre, held to the image width: with
                // backLeftTop.X 0 and centre 73 the image's left 73 columns are drawn at 1:1.
                int width = Math.Min(fill.Width, this.thumbCenter.X - this._backLeftTop.X);
                g.DrawImage(fill, new Rectangle(this._backLeftTop.X, this._backLeftTop.Y, width, fill.Height),
                    new Rectangle(0, 0, width, fill.Height), GraphicsUnit.Pixel);
            }
        }

        private void PaintForeground(Graphics g)
        {
            Image curr = this.GetCurrThumbImage();

            // When the image for the current state is unset, no thumb is drawn, yet hit testing
            // still uses thumbRect.
            if (curr != null)
            {
                // Drawn at its own size from thumbLocation, so an image larger than thumbWidth by
                // thumbHeight extends past the hit rectangle.
                g.DrawImage(curr, new Rectangle(this.thumbLocation, curr.Size),
                    new Rectangle(0, 0, curr.Width, curr.Height), GraphicsUnit.Pixel);
            }
        }

        private Image GetCurrThumbImage()
        {
            // Disabled takes priority over any hover or press state left over from before.
            if (!this.Enabled)
            {
                return this.thumbDisabled;
            }
            switch (this.state)
            {
                case MVSlider.ThumbState.Hover:
                    return this.thumbHover;
                case MVSlider.ThumbState.Pressed:
                    return this.thumbPressed;
                default:
                    return this.thumbNormal;
            }
        }

        private void Increase()
        {
            // Checked against both caps, so a click or wheel step never goes past maximum or
            // upperLimit.
            if (this._value < this._maximum && this._value < this._upperLimit)
            {
                this.v = (short)(this._value + 1);
            }
        }

        private void Decrease()
        {
            // Stops at 0, so these steps never make the value negative.
            if (this._value > 0)
            {
                this.v = (short)(this._value - 1);
            }
        }
    }
}
