using System;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// A time slider: index 0..maxIndex, shown as index x step (for example 175 steps of 2 ms
    /// read 350). ValueChanged carries the index, not the time.
    /// </summary>
    public class lmSliderTime : lmSliderIndex
    {
        private float _step = 1f;

        public float step
        {
            get { return this._step; }
            set
            {
                this._step = value;
                this.UpdateUI();
            }
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            this.RegisterEventHandler(handler);
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            this.RemoveEventHandler(handler);
        }

        protected override string FormatIndex(short index)
        {
            return (index * this._step).ToString();
        }
    }
}
