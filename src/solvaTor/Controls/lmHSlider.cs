using System;
using System.Windows.Forms;

namespace renbeRen.solvaTor.Controls
{
    /// <summary>
    /// A TrackBar that can sit on a transparent back colour, with currIndex as a way to move it
    /// from code.
    /// </summary>
    public class lmHSlider : TrackBar
    {
        public lmHSlider()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Moves the slider to the index, held within Minimum..Maximum; like Value, it raises
        /// ValueChanged when the position changes.
        /// </summary>
        public int currIndex
        {
            get { return this.Value; }
            set { this.Value = Math.Min(Math.Max(value, this.Minimum), this.Maximum); }
        }
    }
}
