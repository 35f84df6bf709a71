using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;
using lmEQ;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The vertical gain slider of one EQ band: an MVSlider over the gain range 0..maxGainIndex.
    /// currIndex and Value are its v (raising ValueChanged, with this control as sender, only on a
    /// change); initV sets it silently. ParamGotFocused is raised when it takes focus.
    /// </summary>
    public class lmSliderGain : MVSlider
    {
        public event EventHandler ParamGotFocused;

        private Orientation _orientation = Orientation.Vertical;

        public lmSliderGain()
        {
            this.background1 = Resources.vertical_slider_back_1;
            this.background2 = Resources.vertical_slider_back_2;
            this.thumbNormal = Resources.slider_thumb_btn_normal;
            this.thumbHover = Resources.slider_thumb_btn_hover;
            this.thumbPressed = Resources.slider_thumb_btn_pressed;
            this.thumbDisabled = Resources.slider_thumb_btn_disabled;
            this.thumbWidth = 18;
            this.thumbHeight = 9;
            this.thumbStartY = 5;
            this.maximum = lmEQBaseData.maxGainIndex;
            this.Relayout();
        }

        public int currIndex
        {
            get { return this.v; }
            set { this.v = (short)value; }
        }

        public int Value
        {
            get { return this.v; }
            set { this.v = (short)value; }
        }

        /// <summary>
        /// Kept for the designer; the slider is always drawn vertically.
        /// </summary>
        public Orientation Orientation
        {
            get { return this._orientation; }
            set { this._orientation = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (this.ParamGotFocused != null)
            {
                this.ParamGotFocused(this, EventArgs.Empty);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Places the thumb for the travel set before the handle existed.
            this.initV = this.v;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Relayout();
        }

        /// <summary>
        /// The track is centred horizontally and the thumb travels the full height, so the band
        /// editor can stretch the slider; the thumb is placed again for the new travel.
        /// </summary>
        private void Relayout()
        {
            this.thumbCenterX = this.ClientSize.Width / 2;
            this.backLeftTop = new Point(this.thumbCenterX - 4, 3);
            this.ThumbEndY = Math.Max(this.thumbStartY + 1, this.ClientSize.Height - 8);
            if (this.IsHandleCreated)
            {
                this.initV = this.v;
            }
        }
    }
}
