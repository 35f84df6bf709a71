/*
 * Hosts single pages (FormMusic, FormMIC, FormEffect and the output pages) in a plain form, with
 * no FormMain and no device. Each test sets controls directly or through reflection and checks
 * that the lmModules singleton got the value. Tests that change music or mic bands reset those
 * modules before and after, because the singleton outlives the test. CountingPage subclasses
 * lmFormBase to count UpdateEQ calls, which shows that binding the band params again never adds a
 * second send per edit.
 */
using System;
using System.Windows.Forms;
using lmCore;
using lmUtility;
using renbeRen;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using Xunit;
using static Program.Tests.Reach;

namespace Program.Tests
{
    [Collection("Singletons")]
    public class PagesTests
    {
        /// <summary>
        /// The same instance is used by every test in the Singletons collection, so values left
        /// here carry over.
        /// </summary>
        private static readonly lmModules modules = lmModules.GetInstance();

        public PagesTests()
        {
            // The pages load their texts on Load; with the packs in place no error box opens.
            lmMultiLanguage.ExportLangPackages();
        }

        /// <summary>
        /// Hosts the page as FormMain does: a borderless child shown in a window on screen, which
        /// runs its Load.
        /// </summary>
        private static Form Host(Form page)
        {
            // The host is shown first. The page must stop being top-level before it can be a child
            // control. Showing the page runs its Load.
            var host = new Form();
            host.Show();
            page.FormBorderStyle = FormBorderStyle.None;
            page.TopLevel = false;
            page.Dock = DockStyle.Fill;
            page.Show();
            host.Controls.Add(page);
            // Disposing the host in the test's using also disposes the page it contains.
            return host;
        }

        private static MParam Gain(lmEQParam band)
        {
            // paramGain is a private control of the band, so it is reached through reflection.
            return Field<MParam>(band, "paramGain");
        }

        private static void Operate(lmFormBase page, EQOperate operate)
        {
            // Calls the page's handler the same way the bottom bar's event would, with no sender.
            page.EQOperate(null, new EQOperateEventArgs(operate));
        }

        [Fact]
        public void MusicBandGainEditLandsInTheModuleAndSelectsTheBand()
        {
            modules.music.Reset();
            var page = new FormMusic(new lmEQPanel()) { isActive = true };
            using (Host(page))
            {
                // Setting the gain control alone must update the module's band and select band 2,
                // with no filter selected (-1).
                Gain(page.EQParams[2]).v = 41;

                Assert.Equal(41, modules.music.EQs[2].gainIndex);
                Assert.Equal(2, page.activeEQIndex);
                Assert.Equal(-1, page.activeFilterIndex);
            }
            modules.music.Reset();
        }

        [Fact]
        public void MicCompressorEditsLandInTheModuleBeforeAndAfterARefresh()
        {
            modules.mic.Reset();
            var page = new FormMIC(new lmEQPanel()) { isActive = true };
            using (Host(page))
            {
                // The slider indices are stored unchanged in the module: index 3 becomes ratio 3
                // and index 20 becomes al 20.
                page.sliderRatio.currIndex = 3;
                page.sliderThreshold.currIndex = 20;
                Assert.Equal(3, modules.mic.ratio);
                Assert.Equal(20, modules.mic.al);

                // A refresh sets the sliders from the module with the handlers off, then on again:
                // each slider keeps one handler, so an edit is written once.
                page.InitUIFromData();
                // Two refreshes in a row would show doubled handlers if the refresh hooked them
                // again without unhooking first.
                page.InitUIFromData();
                page.sliderRatio.currIndex = 5;
                Assert.Equal(5, modules.mic.ratio);
                foreach (lmSliderDamp slider in new lmSliderDamp[] { page.sliderThreshold, page.sliderAttack, page.sliderRelease, page.sliderRatio })
                {
                    // ValueChanged is read as its private delegate field, and each slider must
                    // have exactly one subscriber.
                    Assert.Single(Field<EventHandler>(slider, "ValueChanged").GetInvocationList());
                }
            }
            // Puts the two compressor fields the test changed back to fixed values.
            modules.mic._ratio = 0;
            modules.mic._al = 36;
        }

        [Fact]
        public void MicGroupSwitchShowsTheOtherGroupsBands()
        {
            modules.mic.Reset();
            var page = new FormMIC(new lmEQPanel()) { isActive = true };
            using (Host(page))
            {
                lmEQ.lmEQ before = page.EQParams[0].EQ;
                modules.mic.SwitchGroup();
                // The module switches group first and the page follows, so the page rebinds to the
                // module's current band objects.
                page.SwitchGroup();

                Assert.NotSame(before, page.EQParams[0].EQ);
                Assert.Equal(modules.mic.EQCount, page.EQParams.Length);
                for (int i = 0; i < page.EQParams.Length; i++)
                {
                    // The page must show the very band instances the module holds, not copies of
                    // them.
                    Assert.Same(modules.mic.EQs[i], page.EQParams[i].EQ);
                }

                Gain(page.EQParams[1]).v = 44;
                Assert.Equal(44, modules.mic.EQs[1].gainIndex);
                // The edit lands in the group now in use, and band 1 of group 0 keeps its old
                // gain.
                Assert.NotEqual(44, modules.mic._groups[0][1].gainIndex);
            }
            modules.mic.Reset();
            // Resets the module and then switches the group again before the next test.
            modules.mic.SwitchGroup();
        }

        [Fact]
        public void EffectEchoDelayLandsInTheModule()
        {
            var page = new FormEffect(new lmEQPanel()) { isActive = true };
            using (Host(page))
            {
                // Index 120 becomes echo delay 120 in the module.
                Field<lmSliderTime>(page, "sliderEchoDelayTime").currIndex = 120;

                Assert.Equal(120, modules.echoEffect.echoDelayTime);
            }
        }

        [Fact]
        public void OutputPagesWriteTheirOwnModule()
        {
            var main = new FormMainOutput(new lmEQPanel()) { isActive = true };
            using (Host(main))
            {
                // The same control on each output page must write to that page's own module only,
                // so the sibling module does not take the value.
                main.lmOutputMixerLimiter.sliderMixerMusic.value = 64;
                Assert.Equal(64, modules.mainOutput.musicLevel);
                Assert.NotEqual(64, modules.surOutput.musicLevel);
            }

            var aux = new FormAUX1(new lmEQPanel()) { isActive = true };
            using (Host(aux))
            {
                Field<MSliderParam>(aux.lmOutputFilters, "sliderHpfFreq").v = 57;
                Assert.Equal(57, modules.aux1.hpfFreq);
                Assert.NotEqual(57, modules.aux2.hpfFreq);
            }
        }

        [Fact]
        public void EQResetRestoresThePagesDefaultBands()
        {
            modules.music.Reset();
            // The default is read after Reset. The sur part below expects its band 3 to reset to
            // this same number.
            int defaultGain = modules.music.EQs[0].gainIndex;
            var music = new FormMusic(new lmEQPanel()) { isActive = true };
            using (Host(music))
            {
                Gain(music.EQParams[0]).v = defaultGain + 6;
                // Reset must restore both the module's band and the value shown in the page's
                // control.
                Operate(music, EQOperate.Reset);

                Assert.Equal(defaultGain, modules.music.EQs[0].gainIndex);
                Assert.Equal(defaultGain, music.EQParams[0].gainIndex);
            }

            // The sur module's bands are reset first, so band 3 starts at its default.
            modules.surOutput.ResetEQs();
            var sur = new FormSUROutput(new lmEQPanel()) { isActive = true };
            using (Host(sur))
            {
                Gain(sur.EQForm.EQParams[3]).v = defaultGain - 6;
                Assert.Equal(defaultGain - 6, modules.surOutput.EQs[3].gainIndex);

                // On an output page, the EQ operation goes to its EQForm, which holds the bands.
                Operate(sur.EQForm, EQOperate.Reset);

                Assert.Equal(defaultGain, modules.surOutput.EQs[3].gainIndex);
                Assert.Equal(defaultGain, sur.EQForm.EQParams[3].gainIndex);
            }
        }

        [Fact]
        public void EQPassSetsTheModulesBypass()
        {
            var page = new FormMainOutput(new lmEQPanel()) { isActive = true };
            using (Host(page))
            {
                Operate(page.EQForm, EQOperate.Pass);
                Assert.True(modules.mainOutput.isPass);

                // DisPass clears the bypass that Pass set.
                Operate(page.EQForm, EQOperate.DisPass);
                Assert.False(modules.mainOutput.isPass);
            }
        }

        [Fact]
        public void WorkSelectFromTheBottomBarShowsThatSetsBands()
        {
            modules.music.Reset();
            var page = new FormMusic(new lmEQPanel()) { isActive = true };
            using (Host(page))
            {
                // Picking Disco sets the module's work select, and the page's first param must
                // then show the module's current band object.
                page.EQModeChanged(null, new EQModeOptionEventArgs(EQModeOption.Disco));

                Assert.Equal(lmWorkSelect.Disco, modules.music._workSelect);
                Assert.Same(modules.music.EQs[0], page.EQParams[0].EQ);

                // Going back to Sing keeps the page bound to the module's current bands.
                page.EQModeChanged(null, new EQModeOptionEventArgs(EQModeOption.Sing));
                Assert.Same(modules.music.EQs[0], page.EQParams[0].EQ);
            }
            modules.music.Reset();
        }

        /// <summary>
        /// A page whose sends are counted.
        /// </summary>
        private class CountingPage : lmFormBase
        {
            public readonly lmEQ.lmEQ[] bands = { new lmEQ.lmEQ(0, 100) };
            public int sent;

            public CountingPage()
            {
                // Init must call the overrides below, because the test uses bands and EQParams
                // right after construction.
                Init(null);
            }

            protected override void InitEQs()
            {
                EQNum = bands.Length;
                EQs = bands;
            }

            protected override void InitEQParams()
            {
                EQParams = new[] { new lmEQParam() };
                // A page may hook the edits itself before the base does, as FormEffect does.
                EQParams[0].RegisterValueChanged(new EventHandler(EQValueChanged));
                base.InitEQParams();
            }

            public void Rebind()
            {
                // Runs only the base binding again, as a refresh of the page would.
                base.InitEQParams();
            }

            protected override void UpdateEQ(lmEQ.lmEQ eq)
            {
                // Counts each send instead of writing to a device.
                sent++;
            }
        }

        [Fact]
        public void RebindingTheBandsKeepsOneSendPerEdit()
        {
            var page = new CountingPage();
            page.Rebind();
            page.Rebind();

            // One edit after two rebinds must set the band once and send exactly once.
            Gain(page.EQParams[0]).v = 12;

            Assert.Equal(12, page.bands[0].gainIndex);
            Assert.Equal(1, page.sent);
        }
    }
}
