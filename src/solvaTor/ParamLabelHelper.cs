/*
 * Converts between the index values used by the mixer filter and feedback controls and the text
 * labels shown for them, in both directions. Each Get*Label method limits an index with
 * Utils.ConstrainMax, reads the matching entry of the shared lmEQData.filter_freqs table and
 * formats it, or returns "Off". Each Calc*FromText method parses typed text back into an index.
 * Parsing ignores case, accepts "off", drops "Hz", scales a trailing "k" by 1000, and returns -1
 * for text that is not a number. High-pass labels show Off at index 0, while low-pass labels use
 * an offset into the same table and show Off at the top end. All members are static and keep no
 * state.
 */
using lmCore;
using lmEQ;
using lmUtility;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// FormEQ界面参数的字符串处理Helper。
    /// 包含字符串Label的由按钮Index获取以及获取Index的相关方法。
    /// </summary>
    class ParamLabelHelper
    {
        #region Fields (13)

        /// <summary>
        /// Label for a disabled setting. The parsers compare input against its lowercase form, so
        /// "OFF" and " off " also match.
        /// </summary>
        public static readonly string Off = "Off";

        /// <summary>
        /// Unit appended to Fbe labels and stripped from typed text before parsing. Replace removes
        /// it anywhere in the string, not only at the end.
        /// </summary>
        public static readonly string FreqUnit = "Hz";

        /// <summary>
        /// Kept lowercase because the parsers test for it only after lowering the input.
        /// </summary>
        private const string Kilo = "k";

        /// <summary>
        /// 最大背景音乐Hpf Freq Index
        /// </summary>
        public const short MaxMusicHpfFreqIndex = 143;

        /// <summary>
        /// 最大MIC Hpf Freq Index
        /// </summary>
        public const short MaxMicHpfFreqIndex = 143;

        /// <summary>
        /// 最大MIC Hpf Fbe Index
        /// </summary>
        public const short MaxMicFbeIndex = 7;

        /// <summary>
        /// 最大Effect混音器Hpf Freq Index
        /// </summary>
        public const short MaxEffectHpfFreqIndex = 205;

        /// <summary>
        /// 最大Effect混音器Lpf Freq Index
        /// </summary>
        public const short MaxEffectLpfFreqIndex = 65;

        /// <summary>
        /// Effect混音器Lpf Freq Index Offset
        /// </summary>
        public const short EffectLpfFreqIndexOffset = 298;

        /// <summary>
        /// 最大Output混音器Hpf Freq Index
        /// </summary>
        public const short MaxOutputHpfFreqIndex = 362;

        /// <summary>
        /// 最大Output混音器Lpf Freq Index
        /// </summary>
        public const short MaxOutputLpfFreqIndex = 362;

        /// <summary>
        /// Output混音器Lpf Freq Index Offset
        /// </summary>
        public const short OutputLpfFreqIndexOffset = 1;

        /// <summary>
        /// 最大Output混音器Hpf & Lpf Q Index
        /// </summary>
        public const short MaxOutputXpfQIndex = 23;

        #endregion Fields

        #region Methods (24)

        #region Methods Music or Mic Hpf

        /// <summary>
        /// 获取Music或MIC Hpf频率Label
        /// </summary>
        /// <param name="freqIndex">频率Index</param>
        /// <returns>频率Label</returns>
        public static string GetMusicOrMicHpfFreqLabel(short freqIndex)
        {
            // Mic labels also use this method. MaxMicHpfFreqIndex has the same value, 143, so only
            // the music constant is applied; zero and negative indices both show Off.
            freqIndex = Utils.ConstrainMax(freqIndex, MaxMusicHpfFreqIndex);

            return (freqIndex <= 0)
                       ? Off
                       : lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex]);
        }

        /// <summary>
        /// 计算Music或MIC Hpf频率Index From Text
        /// </summary>
        /// <param name="text">频率文本</param>
        /// <returns>频率Index</returns>
        public static short CalcMusicOrMicFilterFreqIndexFromText(string text)
        {
            // Trimming and lowering first makes the Off test, the unit removal and the suffix test
            // case-insensitive. Trim is called on the text, so it must not be null.
            string str = text.Trim().ToLower();

            if (str == Off.ToLower())
            {
                return 0;
            }

            // Example: "1.2 kHz" lowers to "1.2 khz" and loses "hz" to become "1.2 k". The k
            // branch below then leaves "1.2 " with factor 1000, giving 1200 Hz.
            str = str.Replace(FreqUnit.ToLower(), string.Empty).Trim();

            float value;
            float factor = 1f;

            if (str.EndsWith(Kilo))
            {
                int pos = str.IndexOf(Kilo);

                // pos > 0 needs at least one character before the k. A bare "k" keeps factor 1,
                // then fails to parse, so the method returns -1.
                if (pos > 0)
                {
                    str = str.Remove(pos);
                    factor = 1000;
                }
            }

            // float.TryParse uses the current culture's number format.
            // lmEQData.CalcFilterFreqIndex turns the value in Hz into a table index, which is not
            // compared with any Max constant here.
            if (float.TryParse(str, out value))
            {
                return lmEQData.CalcFilterFreqIndex(value * factor);
            }

            return -1;
        }

        #endregion

        #region Methods Mic Fbe

        /// <summary>
        /// 获取TalkBack Fbe频率Label
        /// </summary>
        /// <param name="fbe">反馈抑制开关</param>
        /// <returns>反馈抑制开关Label</returns>
        public static string GetMicFbeLabel(short fbe)
        {
            fbe = Utils.ConstrainMax(fbe, MaxMicFbeIndex);

            // The label shows index + 1 with the unit, so index 3 gives "4 Hz". Index 0 or below
            // shows Off, so "1 Hz" is never produced.
            return fbe <= 0
                       ? Off
                       : string.Format("{0} {1}", fbe + 1, FreqUnit);
        }

        /// <summary>
        /// 计算TalkBack Fbe频率Index From Text
        /// </summary>
        /// <param name="text">频率文本</param>
        /// <returns>频率Index</returns>
        public static short CalcMicFbeIndexFromText(string text)
        {
            string str = text.Trim().ToLower();

            if (str == Off.ToLower())
            {
                return 0;
            }

            str = str.Replace(FreqUnit.ToLower(), string.Empty).Trim();

            short value = 0;

            // Inverse of GetMicFbeLabel: "4 Hz" parses to 4 and returns 3. Only whole numbers are
            // accepted, because short.TryParse is used.
            if (short.TryParse(str, out value))
            {
                // 1 and below, negatives included, map to 0 (Off). This matches the label side,
                // where index 0 is Off and index 1 shows "2 Hz".
                if (value < 2)
                {
                    return 0;
                }

                return (short) (value - 1);
            }

            return -1;
        }

        #endregion

        #region Methods Effect Hpf

        /// <summary>
        /// 获取Effect Hpf频率Label
        /// </summary>
        /// <param name="freqIndex">频率Index</param>
        /// <returns>频率Label</returns>
        public static string GetEffectHpfFreqLabel(short freqIndex)
        {
            // Same scheme as the music/mic high-pass label, with a larger cap of 205 on the same
            // filter_freqs table.
            freqIndex = Utils.ConstrainMax(freqIndex, MaxEffectHpfFreqIndex);

            return (freqIndex <= 0)
                       ? Off
                       : lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex]);
        }

        /// <summary>
        /// 计算Effect Hpf频率Index From Text
        /// </summary>
        /// <param name="text">频率文本</param>
        /// <returns>频率Index</returns>
        public static short CalcEffectHpfFreqIndexFromText(string text)
        {
            string str = text.Trim().ToLower();

            if (str == Off.ToLower())
            {
                return 0;
            }

            str = str.Replace(FreqUnit.ToLower(), string.Empty).Trim();

            float value;
            float factor = 1f;

            if (str.EndsWith(Kilo))
            {
                int pos = str.IndexOf(Kilo);

                if (pos > 0)
                {
                    str = str.Remove(pos);
                    factor = 1000;
                }
            }

            if (float.TryParse(str, out value))
            {
                // Returns the raw table index; it is not compared with MaxEffectHpfFreqIndex.
                return lmEQData.CalcFilterFreqIndex(value * factor);
            }

            return -1;
        }
        #endregion

        #region Methods Effect Lpf

        /// <summary>
        /// 获取Effect Lpf频率Label
        /// </summary>
        /// <param name="freqIndex">频率Index</param>
        /// <returns>频率Label</returns>
        public static string GetEffectLpfFreqLabel(short freqIndex)
        {
            freqIndex = Utils.ConstrainMax(freqIndex, MaxEffectLpfFreqIndex);

            // Shifts the slider index into filter_freqs: slider index 0 reads table entry 298, and
            // the cap of 65 reaches entry 363.
            freqIndex += EffectLpfFreqIndexOffset;

            // Here Off sits at the top of the range. An index whose shifted value reaches
            // lmEQBaseData.maxFilterFreqIndex shows Off instead of a frequency, the reverse of the
            // high-pass labels.
            return (freqIndex < lmEQBaseData.maxFilterFreqIndex)
                       ? lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex])
                       : Off;
        }

        /// <summary>
        /// 计算Effect Lpf频率Index From Text
        /// </summary>
        /// <param name="text">频率文本</param>
        /// <returns>频率Index</returns>
        public static short CalcEffectLpfFreqIndexFromText(string text)
        {
            string str = text.Trim().ToLower();

            if (str == Off.ToLower())
            {
                // Off maps to the top slider index, the end where GetEffectLpfFreqLabel shows Off.
                return MaxEffectLpfFreqIndex;
            }

            str = str.Replace(FreqUnit.ToLower(), string.Empty).Trim();

            float value;
            float factor = 1f;

            if (str.EndsWith(Kilo))
            {
                int pos = str.IndexOf(Kilo);

                if (pos > 0)
                {
                    str = str.Remove(pos);
                    factor = 1000;
                }
            }

            if (float.TryParse(str, out value))
            {
                var freqIndex = lmEQData.CalcFilterFreqIndex(value * factor);

                // Subtracting the offset turns a table index back into a slider index, e.g. table
                // index 308 returns 10. A frequency whose table index is below 298 gives a
                // negative result.
                return (short) (freqIndex - EffectLpfFreqIndexOffset);
            }

            return -1;
        }

        #endregion

        #region Methods Output混音器 Hpf

        /// <summary>
        /// 获取Output混音器Hpf频率Label
        /// </summary>
        /// <param name="freqIndex">频率Index</param>
        /// <returns>频率Label</returns>
        public static string GetOutputHpfFreqLabel(short freqIndex)
        {
            // Output high-pass labels use a cap of 362 on the shared table, with index 0 or less
            // shown as Off.
            freqIndex = Utils.ConstrainMax(freqIndex, MaxOutputHpfFreqIndex);

            return (freqIndex <= 0)
                       ? Off
                       : lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex]);
        }

        /// <summary>
        /// 计算Output混音器Hpf频率Index From Text
        /// </summary>
        /// <param name="text">频率文本</param>
        /// <returns>频率Index</returns>
        public static short CalcOutputHpfFreqIndexFromText(string text)
        {
            string str = text.Trim().ToLower();

            if (str == Off.ToLower())
            {
                return 0;
            }

            str = str.Replace(FreqUnit.ToLower(), string.Empty).Trim();

            float value;
            float factor = 1f;

            if (str.EndsWith(Kilo))
            {
                int pos = str.IndexOf(Kilo);

                if (pos > 0)
                {
                    str = str.Remove(pos);
                    factor = 1000;
                }
            }

            if (float.TryParse(str, out value))
            {
                // Returns the raw table index; it is not compared with MaxOutputHpfFreqIndex.
                return lmEQData.CalcFilterFreqIndex(value * factor);
            }

            return -1;
        }
        #endregion

        #region Methods Output混音器 Lpf

        /// <summary>
        /// 获取Output混音器Lpf频率Label
        /// </summary>
        /// <param name="freqIndex">频率Index</param>
        /// <returns>频率Label</returns>
        public static string GetOutputLpfFreqLabel(short freqIndex)
        {
            freqIndex = Utils.ConstrainMax(freqIndex, MaxOutputLpfFreqIndex);

            // With an offset of 1, slider index 0 shows table entry 1 and the cap of 362 reads
            // entry 363. A shifted index that reaches maxFilterFreqIndex shows Off.
            freqIndex += OutputLpfFreqIndexOffset;

            return (freqIndex < lmEQBaseData.maxFilterFreqIndex)
                       ? lmUtility.lmUtility.lmFreq2String(lmEQData.filter_freqs[freqIndex])
                       : Off;
        }

        /// <summary>
        /// 计算Output混音器Lpf频率Index From Text
        /// </summary>
        /// <param name="text">频率文本</param>
        /// <returns>频率Index</returns>
        public static short CalcOutputLpfFreqIndexFromText(string text)
        {
            string str = text.Trim().ToLower();

            if (str == Off.ToLower())
            {
                // Off returns the top slider index, matching the label side.
                return MaxOutputLpfFreqIndex;
            }

            str = str.Replace(FreqUnit.ToLower(), string.Empty).Trim();

            float value;
            float factor = 1f;

            if (str.EndsWith(Kilo))
            {
                int pos = str.IndexOf(Kilo);

                if (pos > 0)
                {
                    str = str.Remove(pos);
                    factor = 1000;
                }
            }

            if (float.TryParse(str, out value))
            {
                var freqIndex = lmEQData.CalcFilterFreqIndex(value * factor);

                // The table index minus 1 gives the slider index, e.g. table index 100 returns 99.
                return (short) (freqIndex - OutputLpfFreqIndexOffset);
            }

            return -1;
        }
        
        #endregion
        #region Methods Output混音器 HpfQ & LpfQ

        /// <summary>
        /// 获取Output混音器Hpf&Lpf Q Label
        /// </summary>
        /// <param name="qIndex">Q Index</param>
        /// <returns>Q Label</returns>
        public static string GetOutputXpfQLabel(short qIndex)
        {
            qIndex = Utils.ConstrainMax(qIndex, MaxOutputXpfQIndex);

            // The Q index is formatted by EQS2String after capping at 23; unlike the frequency
            // labels, there is no Off case.
            return lmUtility.lmUtility.EQS2String(qIndex);
        }

        /// <summary>
        /// 获取Output混音器Hpf&Lpf Q Index
        /// </summary>
        /// <param name="text">Q文本</param>
        /// <returns>Q Index</returns>
        public static short CalcOutputXpfQIndexFromText(string text)
        {
            string str = text.Trim().ToLower();

            float value;

            // No Off or unit handling here, so the text must be a bare number.
            // lmEQData.CalcFilterQIndex turns it into an index, and -1 marks text that did not
            // parse.
            if(float.TryParse(str, out value))
            {
                return lmEQData.CalcFilterQIndex(value);
            }

            return -1;            
        }

        #endregion
        #endregion Methods
    }
}
