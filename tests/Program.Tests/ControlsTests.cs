using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using lmCore;
using lmUtility;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using Xunit;
using static Program.Tests.Reach;

namespace Program.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void EQResetAndPassPanelTurnsClicksAndIsPassIntoOperations()
        {
            var panel = new EQResetAndPassPanel();
            Load(panel);
            var ops = new List<EQOperate>();
            panel.RegisterEQOperateHandler((s, e) => ops.Add(((EQOperateEventArgs)e).operate));

            Click(Field<ChkEQ>(panel, "checkBoxEQPass"));
            Assert.True(panel.isPass);
            panel.isPass = false;
            Click(Field<MButton>(panel, "buttonEQReset"));

            Assert.Equal(new[] { EQOperate.Pass, EQOperate.DisPass, EQOperate.Reset }, ops.ToArray());
        }

        [Fact]
        public void EQModePanelReportsThePickedOptionsAndKeepsEachPairExclusive()
        {
            var panel = new EQModePanel();
            Load(panel);
            var work = new List<EQModeOption>();
            var eq = new List<EQModeOption>();
            panel.RegisterWorkModeChangedHandler((s, e) => work.Add(((EQModeOptionEventArgs)e).option));
            panel.RegisterEQModeChangedHandler((s, e) => eq.Add(((EQModeOptionEventArgs)e).option));
            panel.workMode = lmWorkMode.Manual;
            panel.workSelect = lmWorkSelect.Sing;
            work.Clear();
            eq.Clear();

            Click(Field<MRadioButton>(panel, "radioButtonDisco"));
            Click(Field<MRadioButton>(panel, "radioButtonAuto"));
            Click(Field<MRadioButton>(panel, "radioButtonAuto"));

            Assert.Equal(new[] { EQModeOption.Auto }, work.ToArray());
            Assert.Equal(new[] { EQModeOption.Disco, EQModeOption.Auto }, eq.ToArray());
            Assert.Equal(lmWorkMode.Auto, panel.workMode);
            Assert.Equal(lmWorkSelect.Disco, panel.workSelect);
            Assert.False(Field<MRadioButton>(panel, "radioButtonManual").isChecked);
            Assert.False(Field<MRadioButton>(panel, "radioButtonSing").isChecked);
        }

        [Fact]
        public void DModeSelectReportsTheModeClicked()
        {
            var select = new lmDModeSelect();
            var modes = new List<lmMode>();
            select.RegisterDMChangedHandler((s, e) => modes.Add(((ModeSelectEventArgs)e).mode));

            Click(Field<RadioButton>(select, "rdoMid"));
            Click(Field<RadioButton>(select, "rdoSlow"));
            Click(Field<RadioButton>(select, "rdoFast"));
            select.dMode = lmMode.Slow;

            Assert.Equal(new[] { lmMode.Mid, lmMode.Slow, lmMode.Fast }, modes.ToArray());
            Assert.Equal(lmMode.Slow, select.dMode);
        }

        [Fact]
        public void MParamRefusesNegativeIndicesAndCapsAtTheLimit()
        {
            var param = new MParam();
            var values = new List<int>();
            param.ValueChanged += (s, e) => values.Add(param.v);
            param.upperLimit = 0;
            param.Init(20, 5, i => i + " dB", t => t.EndsWith(" dB") ? short.Parse(t.Replace(" dB", "")) : (short)-1);
            Assert.Equal("5 dB", param.Text);
            Assert.Empty(values);

            param.Text = "-3 dB";
            SendEnter(param);
            param.Text = "junk";
            SendEnter(param);
            Assert.Equal(5, param.v);
            Assert.Equal("5 dB", param.Text);

            param.Text = "30 dB";
            SendEnter(param);
            Assert.Equal("20 dB", param.Text);
            param.upperLimit = 12;
            param.initV = 3;

            Assert.Equal(new[] { 20, 12 }, values);
            Assert.Equal(3, param.v);
        }

        private static void SendEnter(Control c)
        {
            c.GetType().GetMethod("OnKeyDown", Any).Invoke(c, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        [Fact]
        public void MHSliderFollowsTheSliderRules()
        {
            var slider = new MHSlider();
            int raised = 0;
            slider.ValueChanged += (s, e) => raised++;
            slider.Init(10, 20);
            Assert.Equal(10, slider.v);
            slider.upperLimit = 6;
            Assert.Equal(6, slider.v);
            slider.v = 8;
            slider.v = 6;
            slider.maximum = 40;
            slider.v = 30;

            Assert.Equal(30, slider.v);
            Assert.Equal(2, raised);
        }

        [Fact]
        public void UpDownBoxStepsWithinItsListAndCurrIndexRaisesNothing()
        {
            var box = new UpDownBox();
            int raised = 0;
            box.SelectedIndexChanged += (s, e) => raised++;
            box.DoUp();
            box.BindingList(new[] { "a", "b", "c" });
            box.currIndex = 2;
            box.DoUp();
            Assert.Equal(0, raised);

            box.DoDown();
            box.SelectedIndex = 7;
            Assert.Equal(1, box.SelectedIndex);
            Assert.Equal(1, raised);
        }

        [Fact]
        public void RadioControlsKeepOneCheckedPerParent()
        {
            var panel = new Panel();
            var a = new MRadioButton();
            var b = new MRadioButton();
            var other = new MRadioButton();
            panel.Controls.Add(a);
            panel.Controls.Add(b);
            new Panel().Controls.Add(other);
            other.isChecked = true;
            var seen = new List<string>();
            a.CheckedChanged += (s, e) => seen.Add("a" + a.isChecked);
            b.CheckedChanged += (s, e) => seen.Add("b" + b.isChecked);

            Click(a);
            Click(b);
            a.isCheckInit = true;
            Assert.Equal(new[] { "aTrue", "aFalse", "bTrue" }, seen);
            Assert.False(b.isChecked);
            Assert.True(other.isChecked);

            var r1 = new RdoBox();
            var r2 = new RdoBox();
            panel.Controls.Add(r1);
            panel.Controls.Add(r2);
            r1.Check();
            Click(r2);
            Assert.False(r1.Checked);
            Assert.True(a.isChecked);
        }
    }

    [Collection("Singletons")]
    public class NavigationBarTests
    {
        [Fact]
        public void NavigationBarRaisesOncePerPageChangeAndNamesPagesFromThePack()
        {
            var bar = new MNavigationBar();
            int raised = 0;
            bar.CheckedChanged += (s, e) => raised++;
            bar.initPageItem = PageItem.Effect;
            bar.pageItem = PageItem.Effect;
            Assert.Equal(0, raised);

            bar.pageItem = PageItem.System;
            var mic = (MRadioButton)bar.Controls[(int)PageItem.Mic];
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mic, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mic, new object[] { EventArgs.Empty });
            Assert.Equal(2, raised);
            Assert.Equal(PageItem.Mic, bar.pageItem);
            Assert.False(((MRadioButton)bar.Controls[(int)PageItem.System]).isChecked);

            bar.LoadLanguage();
            Assert.Equal(lmResource.GetInstance()._strDict["PageMic"], mic.Text);
        }
    }

    [Collection("Singletons")]
    public class VolMgtTests
    {
        [Fact]
        public void VolMgtCapsTheStartVolumeAtItsLimitAndStoresBoth()
        {
            lmSystemModule system = lmModules.GetInstance().system;
            short oldMax = system._musicMaxVolume, oldStart = system._musicStartVolume;
            try
            {
                var vol = new lmVolMgt();
                typeof(UserControl).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(vol, new object[] { EventArgs.Empty });
                var fader = new lmSliderSysVolume();
                fader.lmVolumeSlider.Init(82, 82);
                vol.BindingVolumes(fader, null, null);

                vol.sliderMusicStart.Value = 60;
                vol.sliderMusicLimit.Value = 40;
                vol.sliderMusicStart.Value = 70;

                Assert.Equal(40, vol.sliderMusicStart.Value);
                Assert.Equal(40, fader.Value);
                Assert.Equal(40, system._musicMaxVolume);
                Assert.Equal(40, system._musicStartVolume);
            }
            finally
            {
                system._musicMaxVolume = oldMax;
                system._musicStartVolume = oldStart;
            }
        }
    }
}
