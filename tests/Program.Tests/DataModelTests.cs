/*
 * Checks the parameter model on its own: that each label reads back to its index, that
 * nearest-entry lookups clamp at table ends and round between entries, and how bands, the music
 * and mic modules, mode names, the filter-mode list and byte helpers keep their state.
 * AssertRoundTrip drives most label checks by formatting and parsing every index from 0 to the top
 * and reporting the first index whose text maps elsewhere. Module tests work on fresh instances,
 * not on the singletons, so they need no shared collection.
 */
using System;
using System.Windows.Forms;
using lmCore;
using lmEQ;
using renbeRen.solvaTor;
using Xunit;

namespace Program.Tests
{
    public class DataModelTests
    {
        /// <summary>
        /// Walks every index from 0 up to and including max, formatting it with label and parsing
        /// the text back.
        /// </summary>
        private static void AssertRoundTrip(short max, Func<short, string> label, Func<string, short> parse, string name)
        {
            for (short i = 0; i <= max; i++)
            {
                string text = label(i);
                // The message names the table, the index, the text and what it parsed to, so a
                // failure shows the ambiguous label directly.
                Assert.True(parse(text) == i, string.Format("{0}: index {1} reads \"{2}\", parses to {3}", name, i, text, parse(text)));
            }
        }

        [Fact]
        public void FilterLabelsReadBackToTheirIndexOffIncluded()
        {
            // High-pass index 0 reads Off, so the parser must map Off back to 0 for the round trip
            // to pass.
            AssertRoundTrip(ParamLabelHelper.MaxMusicHpfFreqIndex, ParamLabelHelper.GetMusicOrMicHpfFreqLabel,
                ParamLabelHelper.CalcMusicOrMicFilterFreqIndexFromText, "music/mic hpf");
            AssertRoundTrip(ParamLabelHelper.MaxMicFbeIndex, ParamLabelHelper.GetMicFbeLabel,
                ParamLabelHelper.CalcMicFbeIndexFromText, "mic fbe");
            AssertRoundTrip(ParamLabelHelper.MaxEffectHpfFreqIndex, ParamLabelHelper.GetEffectHpfFreqLabel,
                ParamLabelHelper.CalcEffectHpfFreqIndexFromText, "effect hpf");
            // Low-pass tables put Off at their top index, so their parsers must map Off to the top
            // instead.
            AssertRoundTrip(ParamLabelHelper.MaxEffectLpfFreqIndex, ParamLabelHelper.GetEffectLpfFreqLabel,
                ParamLabelHelper.CalcEffectLpfFreqIndexFromText, "effect lpf");
            AssertRoundTrip(ParamLabelHelper.MaxOutputHpfFreqIndex, ParamLabelHelper.GetOutputHpfFreqLabel,
                ParamLabelHelper.CalcOutputHpfFreqIndexFromText, "output hpf");
            AssertRoundTrip(ParamLabelHelper.MaxOutputLpfFreqIndex, ParamLabelHelper.GetOutputLpfFreqLabel,
                ParamLabelHelper.CalcOutputLpfFreqIndexFromText, "output lpf");
            AssertRoundTrip(ParamLabelHelper.MaxOutputXpfQIndex, ParamLabelHelper.GetOutputXpfQLabel,
                ParamLabelHelper.CalcOutputXpfQIndexFromText, "output q");

            // Off sits at index 0 of a high-pass and at the top of a low-pass; the one below the
            // top still reads a frequency.
            Assert.Equal(ParamLabelHelper.Off, ParamLabelHelper.GetMusicOrMicHpfFreqLabel(0));
            Assert.Equal(ParamLabelHelper.Off, ParamLabelHelper.GetEffectLpfFreqLabel(ParamLabelHelper.MaxEffectLpfFreqIndex));
            Assert.Equal(ParamLabelHelper.Off, ParamLabelHelper.GetOutputLpfFreqLabel(ParamLabelHelper.MaxOutputLpfFreqIndex));
            Assert.Equal("20 kHz", ParamLabelHelper.GetOutputLpfFreqLabel(ParamLabelHelper.MaxOutputLpfFreqIndex - 1));
        }

        [Fact]
        public void CalcIndexPicksTheNearestEntryAtBothEndsOfEachTable()
        {
            // Inputs far outside each table (1 Hz, 100 kHz, -40 dB, 40 dB and so on) must land on
            // index 0 or the top index rather than throw.
            Assert.Equal(0, lmEQData.CalcFilterFreqIndex(1f));
            // The nearest entry for 100 kHz in the filter table is index 362.
            Assert.Equal(362, lmEQData.CalcFilterFreqIndex(100000f));
            Assert.Equal(0, lmEQData.CalcFreqIndex(0f));
            Assert.Equal(lmEQBaseData.maxFreqIndex, lmEQData.CalcFreqIndex(30000f));
            Assert.Equal(0, lmEQData.CalcGainIndex(-40f));
            Assert.Equal(lmEQBaseData.maxGainIndex, lmEQData.CalcGainIndex(40f));
            Assert.Equal(0, lmEQData.CalcQIndex(0f));
            Assert.Equal(lmEQBaseData.maxQValueIndex, lmEQData.CalcQIndex(500f));
            Assert.Equal(0, lmEQData.CalcSIndex(-1f));
            Assert.Equal(lmEQBaseData.maxSValueIndex, lmEQData.CalcSIndex(9f));
            Assert.Equal(0, lmEQData.CalcFilterQIndex(0f));
            Assert.Equal(lmEQBaseData.maxFilterQIndex, lmEQData.CalcFilterQIndex(9f));

            // Between two entries the nearer one wins: 0.2 dB is 0 dB, 0.3 dB is 0.5 dB.
            Assert.Equal(lmEQBaseData.defaultGainIndex, lmEQData.CalcGainIndex(0.2f));
            Assert.Equal(lmEQBaseData.defaultGainIndex + 1, lmEQData.CalcGainIndex(0.3f));
            Assert.Equal(0f, lmEQData.gains[lmEQBaseData.defaultGainIndex]);
        }

        [Fact]
        public void BandFormattersReadBackThroughCalcIndex()
        {
            // Each formatter's text must be precise enough that the nearest-entry lookup returns
            // the same index, so neighbouring entries never print alike.
            AssertRoundTrip(lmEQBaseData.maxGainIndex, lmUtility.lmUtility.EQGain2String,
                t => lmEQData.CalcGainIndex(float.Parse(t)), "gain");
            AssertRoundTrip(lmEQBaseData.maxQValueIndex, lmUtility.lmUtility.EQQ2String,
                t => lmEQData.CalcQIndex(float.Parse(t)), "q");
            AssertRoundTrip(lmEQBaseData.maxSValueIndex, lmUtility.lmUtility.EQS2String,
                t => lmEQData.CalcSIndex(float.Parse(t)), "s");
            // Frequency labels may end in "k"; the parser multiplies those by 1000 before the
            // lookup, so "1.5k" becomes 1500.
            AssertRoundTrip(lmEQBaseData.maxFreqIndex, lmUtility.lmUtility.EQFreq2String,
                t => lmEQData.CalcFreqIndex(t.EndsWith("k") ? float.Parse(t.TrimEnd('k')) * 1000 : float.Parse(t)), "freq");
        }

        [Fact]
        public void BandWritesQOrSByItsType()
        {
            // The second argument selects the frequency from filter_freqs, as the last assert
            // shows for index 100.
            var eq = new lmEQ.lmEQ(0, 100);
            eq.currQValueIndex = 3;
            // For the default band type, currQValueIndex writes QIndex.
            Assert.Equal(3, eq.QIndex);
            eq.type = lmEQType.LowShelf;
            eq.currQValueIndex = 9;
            // For LowShelf the same setter writes SIndex instead, leaving the earlier QIndex of 3
            // untouched.
            Assert.Equal(9, eq.SIndex);
            Assert.Equal(3, eq.QIndex);
            Assert.Equal(lmEQData.filter_freqs[100], eq.freq);
        }

        [Fact]
        public void MusicWorkSelectSwitchesEQSetsAndResetRestoresTheShownOne()
        {
            var music = new lmMusicModule();
            lmEQ.lmEQ[] sing = music.EQs;
            int defaultFreq = sing[2].freqIndex;
            sing[2].gainIndex = 50;
            sing[2].freqIndex = 7;

            // Disco selects a second EQ set whose bands start at the default gain, independent of
            // the sing set.
            music.workSelect = lmWorkSelect.Disco;
            Assert.NotSame(sing, music.EQs);
            Assert.Equal(lmEQBaseData.defaultGainIndex, music.EQs[2].gainIndex);
            music.EQs[1].gainIndex = 10;

            music.workSelect = lmWorkSelect.Sing;
            // Switching back returns the very same sing array, so its edits survive a round trip
            // through Disco.
            Assert.Same(sing, music.EQs);
            music.Reset();
            // Reset restores gain and frequency of the shown set in place, keeping the band
            // objects, and leaves the disco set's 10 alone.
            Assert.Same(sing[2], music.EQs[2]);
            Assert.Equal(lmEQBaseData.defaultGainIndex, sing[2].gainIndex);
            Assert.Equal(defaultFreq, sing[2].freqIndex);
            Assert.Equal(10, music._discoEQs[1].gainIndex);

            Assert.False(music.isAuto);
            music.workMode = lmWorkMode.Auto;
            Assert.True(music.isAuto);
            music.hpfFreq = 40;
            // Setting hpfFreq is mirrored into the first filter point's band.
            Assert.Equal(40, music.FilterPoints[0].EQ.freqIndex);
        }

        [Fact]
        public void MicSwitchGroupWalksTheGroupsAndWrapsAround()
        {
            var mic = new lmMICModule();
            lmEQ.lmEQ[] first = mic.EQs;
            first[0].gainIndex = 55;
            mic._currEQIndex = 4;

            // SwitchGroup moves to group 1, which has its own bands at default gain, while the
            // selected band index 4 is kept.
            mic.SwitchGroup();
            Assert.Equal(1, mic._currGroup);
            Assert.NotSame(first, mic.EQs);
            Assert.Equal(lmEQBaseData.defaultGainIndex, mic.EQs[0].gainIndex);
            Assert.Equal(4, mic._currEQIndex);
            mic.EQs[0].gainIndex = 20;
            mic.Reset();
            // Reset restores only the current group; group 0's 55 is still there after the wrap.
            Assert.Equal(lmEQBaseData.defaultGainIndex, mic.EQs[0].gainIndex);

            // GroupCount - 1 further switches, after the one above, wrap back to group 0 and its
            // original array.
            for (int i = 1; i < lmMICModule.GroupCount; i++)
            {
                mic.SwitchGroup();
            }
            Assert.Equal(0, mic._currGroup);
            Assert.Same(first, mic.EQs);
            Assert.Equal(55, mic.EQs[0].gainIndex);
        }

        [Fact]
        public void NineModeNamesArePaddedWhenSetAndTrimmedWhenRead()
        {
            var system = new lmSystemModule();
            Assert.Equal(9, system._deviceModeNames.Length);
            for (short i = 0; i < 9; i++)
            {
                // Every stored name is padded to DeviceModeNameLength, yet reads back non-empty.
                Assert.Equal(lmSystemModule.DeviceModeNameLength, system._deviceModeNames[i].Length);
                Assert.NotEqual(string.Empty, system.GetDeviceModeName(i));
            }

            // Surrounding spaces are trimmed before padding, so " KTV " is stored as "KTV" plus
            // padding and read as "KTV".
            system.SetDeviceModeName(8, " KTV ");
            Assert.Equal("KTV".PadRight(lmSystemModule.DeviceModeNameLength), system._deviceModeNames[8]);
            Assert.Equal("KTV", system.GetDeviceModeName(8));

            // A 30-character name is cut to DeviceModeNameLength.
            system.SetDeviceModeName(0, new string('x', 30));
            Assert.Equal(new string('x', lmSystemModule.DeviceModeNameLength), system.GetDeviceModeName(0));

            // Slot 9 is past the nine names: the set is ignored and both 9 and -1 read back empty.
            system.SetDeviceModeName(9, "none");
            Assert.Equal(string.Empty, system.GetDeviceModeName(9));
            Assert.Equal(string.Empty, system.GetDeviceModeName(-1));
        }

        [Fact]
        public void FilterModeListGivesTheModeAsSelectedValue()
        {
            var dt = new lmFModeDT();
            using (var combo = new ComboBox())
            {
                dt.BindListControl(combo);
                // The bound list has four entries, and SelectedValue gives the lmFMode itself,
                // with index 3 being VariableQ.
                Assert.Equal(4, combo.Items.Count);
                combo.SelectedIndex = 3;
                Assert.Equal(lmFMode.VariableQ, (lmFMode)combo.SelectedValue);
            }
        }

        [Fact]
        public void BinaryIsEqualComparesLengthAndContentAndToleratesNull()
        {
            Assert.True(lmUtility.lmUtility.BinaryIsEqual(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            Assert.False(lmUtility.lmUtility.BinaryIsEqual(new byte[] { 1, 2 }, new byte[] { 1, 2, 0 }));
            Assert.False(lmUtility.lmUtility.BinaryIsEqual(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            // A null array compares unequal even to an empty one instead of throwing.
            Assert.False(lmUtility.lmUtility.BinaryIsEqual(null, new byte[0]));
            // Each byte becomes two uppercase hex digits: 10 gives "0A", 255 gives "FF".
            Assert.Equal("0AFF", lmUtility.lmUtility.ByteToHexStr(new byte[] { 10, 255 }));
        }
    }
}
