using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// The analyser's settings, kept in lmConfig's settings file. The index members the settings
    /// window reads are computed from the values it writes, so each choice reads back as written.
    /// </summary>
    public class AudioParams
    {
        /// <summary>
        /// The transfer magnitude offset runs from -36 dB to +36 dB in 0.1 dB steps: 721 indices.
        /// </summary>
        public const short TransferMagOffsetMaxIndex = 720;
        private static readonly int[] FFTSizes = { (int)FFTSize.FFTSize32K, (int)FFTSize.FFTSize16K, (int)FFTSize.FFTSize8K };

        public int samplingFreq = 48000;
        public short samplingAccuracy = 16;
        public int size_index = 1;
        public WindowFunction windowFunction = WindowFunction.Hann;
        public int scale_index = 0;
        public SpectrumMap displayMap = SpectrumMap.DoubleCh;
        public float transferMagOffset = 0;
        public FreqRespMap freqRespMap = FreqRespMap.AmpRespAndPhaseResp;
        public SignalType output_signal_type = SignalType.PinkNoise;
        public string inputDeviceDescription = string.Empty;
        public string outputDeviceDescription = string.Empty;

        [XmlIgnore]
        public Signal inputSignal = Signal.Normal;

        /// <summary>
        /// Position of samplingFreq in AudioAnalysis.sampleFreqDict; 48 kHz for a rate not in it.
        /// </summary>
        [XmlIgnore]
        public int sf_index
        {
            get
            {
                int i = 0, def = 0;
                foreach (KeyValuePair<string, int> pair in AudioAnalysis.sampleFreqDict)
                {
                    if (pair.Value == this.samplingFreq)
                    {
                        return i;
                    }
                    if (pair.Value == 48000)
                    {
                        def = i;
                    }
                    i++;
                }
                return def;
            }
        }

        [XmlIgnore]
        public int sa_index
        {
            get { return this.samplingAccuracy == 24 ? 1 : 0; }
        }

        [XmlIgnore]
        public int window_index
        {
            get { return Math.Min(Math.Max((int)this.windowFunction, 0), 6); }
        }

        [XmlIgnore]
        public int output_signal_index
        {
            get { return this.output_signal_type == SignalType.PinkSweep ? 1 : 0; }
            set { this.output_signal_type = value == 1 ? SignalType.PinkSweep : SignalType.PinkNoise; }
        }

        /// <summary>
        /// size_index 0, 1, 2 is 32K, 16K, 8K, the order of the FFT size combo box.
        /// </summary>
        [XmlIgnore]
        public int fftSize
        {
            get { return FFTSizes[Math.Min(Math.Max(this.size_index, 0), 2)]; }
        }
    }
}
