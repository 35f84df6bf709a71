using System;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// An lmSliderDamp that keeps a plain index: the range is 0..maxIndex and the readout shows
    /// the index. The limiter, compressor and time sliders are this control under their own names.
    /// Moving the slider raises lmSliderValueEventArgs(currIndex) with this control as sender.
    /// </summary>
    public class lmSliderIndex : lmSliderDamp
    {
        /// <summary>
        /// Room the readout keeps at the right edge (the readout of lmSliderDamp sits 66 px from
        /// the right of its 225 px width).
        /// </summary>
        private const int ReadoutRight = 66;

        private short _maxIndex = 100;

        /// <summary>
        /// The range is applied at once and again on Load. The current index is kept, capped at
        /// the new maximum, and no ValueChanged is raised.
        /// </summary>
        public short maxIndex
        {
            get { return this._maxIndex; }
            set
            {
                this._maxIndex = value;
                this.Init();
            }
        }

        /// <summary>
        /// Int, so that both the short fields of lmOutputBase and the int fields of the MIC module
        /// can be assigned. Setting it raises ValueChanged only when the index changes.
        /// </summary>
        public new int currIndex
        {
            get { return base.currIndex; }
            set { base.currIndex = (short)value; }
        }

        public Image background
        {
            get { return this.slider.background; }
            set { this.slider.background = value; }
        }

        public Image backgroundDisabled
        {
            get { return this.slider.backgroundDisabled; }
            set { this.slider.backgroundDisabled = value; }
        }

        public Image backgroundNormal
        {
            get { return this.slider.backgroundNormal; }
            set { this.slider.backgroundNormal = value; }
        }

        public int ThumbEndX
        {
            get { return this.slider.ThumbEndX; }
            set { this.slider.ThumbEndX = value; }
        }

        /// <summary>
        /// Load applies maxIndex and keeps the index set before it (designer or data).
        /// </summary>
        protected override void Init()
        {
            this.slider.Init(this._maxIndex, this.slider.v);
            this.UpdateUI();
        }

        protected override void UpdateUI()
        {
            this.textBox.Text = this.FormatIndex(this.slider.v);
        }

        protected virtual string FormatIndex(short index)
        {
            return index.ToString();
        }

        /// <summary>
        /// The readout stays at the right edge and the slider fills the room to its left, so the
        /// 200 px output sliders and the 268 px MIC sliders keep the track clear of the text.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Relayout();
        }

        protected virtual void Relayout()
        {
            this.textBox.Left = this.ClientSize.Width - ReadoutRight;
            this.slider.Width = Math.Max(0, this.textBox.Left - 6 - this.slider.Left);
        }
    }
}
