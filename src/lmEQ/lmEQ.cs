namespace lmEQ
{
    /// <summary>
    /// The shape of one EQ band. Peaking uses the Q index; every other type uses the S index.
    /// </summary>
    public enum lmEQType
    {
        Peaking,
        LowShelf,
        HighShelf,
    }

    /// <summary>
    /// The kind of a filter point on the EQ graph.
    /// </summary>
    public enum lmFPointType
    {
        Highpass,
        Lowpass,
    }

    /// <summary>
    /// One EQ band. Every value is an index into the tables of lmEQData.
    /// </summary>
    public class lmEQ
    {
        public int index;
        public lmEQType type = lmEQType.Peaking;
        public int freqIndex;
        public int gainIndex = lmEQBaseData.defaultGainIndex;
        public int QIndex = lmEQBaseData.defaultQValueIndex;
        public int SIndex = lmEQBaseData.defaultSValueIndex;

        public lmEQ(int index, int freqIndex)
        {
            this.index = index;
            this.freqIndex = freqIndex;
        }

        /// <summary>
        /// The Q index for a Peaking band, the S index for any other type.
        /// </summary>
        public int currQValueIndex
        {
            get
            {
                return this.type == lmEQType.Peaking ? this.QIndex : this.SIndex;
            }
            set
            {
                if (this.type == lmEQType.Peaking)
                {
                    this.QIndex = value;
                }
                else
                {
                    this.SIndex = value;
                }
            }
        }

        /// <summary>
        /// The band's frequency in Hz (filter_freqs at freqIndex, the index held to the table).
        /// </summary>
        public float freq
        {
            get { return lmEQData.filter_freqs[lmEQData.Clamp(this.freqIndex, lmEQData.filter_freqs.Length)]; }
        }

        /// <summary>
        /// The band's gain in dB.
        /// </summary>
        public float gain
        {
            get { return lmEQData.gains[lmEQData.Clamp(this.gainIndex, lmEQData.gains.Length)]; }
        }

        /// <summary>
        /// The band's Q (Peaking) or S (other types) value.
        /// </summary>
        public float QValue
        {
            get
            {
                return this.type == lmEQType.Peaking
                    ? lmEQData.q_values[lmEQData.Clamp(this.QIndex, lmEQData.q_values.Length)]
                    : lmEQData.s_values[lmEQData.Clamp(this.SIndex, lmEQData.s_values.Length)];
            }
        }
    }

    /// <summary>
    /// A high-pass or low-pass point on the EQ graph. EQ.freqIndex indexes filter_freqs.
    /// </summary>
    public class lmFilterPoint
    {
        public lmFPointType fType;
        public lmEQ EQ;

        public lmFilterPoint(lmFPointType fType, int freqIndex)
        {
            this.fType = fType;
            this.EQ = new lmEQ(0, freqIndex);
        }
    }
}
