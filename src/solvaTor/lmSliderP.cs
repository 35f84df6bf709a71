namespace renbeRen.solvaTor
{
    /// <summary>
    /// A time slider with an offset: shown as baseValue + index x step, so a base of -50 and 100
    /// steps read -50 .. +50. ValueChanged carries the index.
    /// </summary>
    public class lmSliderP : lmSliderTime
    {
        private short _baseValue;

        public short baseValue
        {
            get { return this._baseValue; }
            set
            {
                this._baseValue = value;
                this.UpdateUI();
            }
        }

        protected override string FormatIndex(short index)
        {
            return (this._baseValue + index * this.step).ToString();
        }
    }
}
