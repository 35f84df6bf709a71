/*
 * Binds the shared echo and reverb effect modules to this form's sliders and to the echo module's
 * EQ band controls. Field initializers take both modules from `lmModules.GetInstance()`.
 * `UpdateEffect` copies module values into the sliders. The handlers wired in `FormEffect_Load` go
 * the other way: they match `sender` against each slider and write the new value back to
 * `echoEffect` or `reverbEffect`. The echo HPF/LPF sliders and the attached `EQPanel` stay in step
 * in both directions: slider edits redraw the panel's filter points, and `FilterChanged` pushes
 * dragged panel points back into the sliders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor;
using renbeRen.solvaTor.Controls;
using lmUtility;
using lmCore;

namespace renbeRen
{
    public partial class FormEffect : lmFormBase
    {
        /// <summary>
        /// Static, so these six instances are created once and shared by every `FormEffect`.
        /// </summary>
        private static lmComboBoxDT echohpf_dt = new effectHPFDT();
        private static lmComboBoxDT echolpf_dt = new effectLPFDT();
        private static lmComboBoxDT michpf_dt = new effectHPFDT();
        private static lmComboBoxDT miclpf_dt = new effectLPFDT();
        private static lmComboBoxDT musichpf_dt = new effectHPFDT();
        private static lmComboBoxDT musiclpf_dt = new effectLPFDT();

        /// <summary>
        /// Steps and maximum indices applied to the delay and time sliders in the constructor. They
        /// replace the designer's `maxIndex` of 100 and `step` of 1.
        /// </summary>
        private static readonly short PreDelayStep = 1;
        private static readonly short MaxEchoPreDelay = 175;
        private static readonly short EchoDelayTimeStep = 2;        //2ms
        private static readonly short MaxEchoDelayTime = 175;       //350ms
        private static readonly short MaxReverbPreDelay = 200;      //200ms
        private static readonly float ReverbDelayStep = 62.5f;      //62.5ms
        private static readonly short MaxReverbTime = 80;           //5s

        /// <summary>
        /// Field initializers run before the constructor body, so `echoEffect` already holds the
        /// module when the constructor reads its `ModuleIndex`.
        /// </summary>
        public lmEchoEffect echoEffect = lmModules.GetInstance().echoEffect;
        public lmReverbEffect reverbEffect = lmModules.GetInstance().reverbEffect;

        public FormEffect(renbeRen.solvaTor.lmEQPanel panel)
        {
            // Controls must exist before `Init` and the slider settings below touch them.
            InitializeComponent();

            Init(panel);

            this._currModuleIndex = echoEffect.ModuleIndex;

            this.sliderEchoHpfFreq.ParamGotFocused += this.slider_ParamGotFocused;
            this.sliderEchoLpfFreq.ParamGotFocused += this.slider_ParamGotFocused;

            this.sliderEchoPreDelay.step = PreDelayStep;
            this.sliderEchoPreDelay.maxIndex = MaxEchoPreDelay;
            this.sliderEchoDelayTime.step = EchoDelayTimeStep;
            this.sliderEchoDelayTime.maxIndex = MaxEchoDelayTime;
            // Echo Repeat stops at index 90, and the right-channel pre-delay slider at 50. The
            // right-channel delay time slider keeps 100 steps but gets a `baseValue` of -50.
            this.sliderEchoRepeat.maxIndex = 90;
            this.sliderEchoRchPreDelay.maxIndex = 50;
            this.sliderEchoRchDelayTime.maxIndex = 100;
            this.sliderEchoRchDelayTime.baseValue = -50;

            this.sliderReverbPreDelay.step = PreDelayStep;
            this.sliderReverbPreDelay.maxIndex = MaxReverbPreDelay;
            this.sliderReverbDelayTime.step = ReverbDelayStep;
            this.sliderReverbDelayTime.maxIndex = MaxReverbTime;
        }

        /// <summary>
        /// Focusing an echo filter slider selects the matching filter on the EQ panel. Index 0 is
        /// the HPF and 1 is the LPF, the same numbering `activeFilterIndex` uses elsewhere in this
        /// form. Nothing happens when no panel is attached, and any other sender is ignored.
        /// </summary>
        private void slider_ParamGotFocused(object sender, EventArgs e)
        {
            if (sender.Equals(this.sliderEchoHpfFreq))
            {
                if (EQPanel != null)
                {
                    this.EQPanel.ActiveFilter(0);
                }
            }
            else if (sender.Equals(this.sliderEchoLpfFreq))
            {
                if (EQPanel != null)
                {
                    this.EQPanel.ActiveFilter(1);
                }
            }
        }

        /// <summary>
        /// The band count and EQ objects come straight from the echo module, so `EQNum` and `EQs`
        /// always describe `echoEffect`'s bands.
        /// </summary>
        protected override void InitEQs()
        {
            this.EQNum = this.echoEffect.BandCount;

            this.EQs = this.echoEffect.EQs;
        }

        /// <summary>
        /// Needs `InitEQs` to have run first, since it sizes `EQParams` from `EQNum` and binds each
        /// control to `EQs[i]`.
        /// </summary>
        protected override void InitEQParams()
        {
            this.EQParams = new lmEQParam[EQNum];
            for (int i = 0; i < EQNum; i++)
            {
                this.EQParams[i] = new lmEQParam();
                this.EQParams[i].BindingEQ(this.EQs[i]);
                // Places controls left to right after `lmEQParamLabel`, 6 pixels apart. With the
                // designer label at X 11 and width 64, band 0 sits at X 75 and band 1 at 75 +
                // width + 6, all at the label's Y of 21.
                this.EQParams[i].Location = new Point(this.lmEQParamLabel.Location.X + this.lmEQParamLabel.Width + (this.EQParams[i].Width + 6) * i, this.lmEQParamLabel.Location.Y);
                // Names run EQ1, EQ2, … so they are 1-based while the array index is 0-based.
                this.EQParams[i].Name = "EQ" + (i + 1).ToString();
                this.EQParams[i].RegisterValueChanged(new EventHandler(this.EQValueChanged));
            }

            // The controls join `panelEQs`, so they are disabled along with it when the EQ is
            // passed.
            this.panelEQs.Controls.AddRange(this.EQParams);

            base.InitEQParams();
        }

        /// <summary>
        /// Resets the module's EQs before `base.InitEQParams` refreshes the existing controls. It
        /// then rebinds the panel to both modules and reselects the band in `activeEQIndex`. Unlike
        /// the focus handler, this path calls `EQPanel` without a null check.
        /// </summary>
        public override void EQReset()
        {
            echoEffect.ResetEQs();
            base.InitEQParams();
            
            this.EQPanel.BindingEffectModule(echoEffect, reverbEffect);
            this.EQPanel.ActiveEQ(this.activeEQIndex);
        }

        /// <summary>
        /// Keeps three places in step: the module's pass flag, the panel's display flag, and
        /// whether the band controls can be edited.
        /// </summary>
        public override void EQPass(bool isPass)
        {
            this.echoEffect.isPass = isPass;
            this.EQPanel.isEQPass = isPass;
            this.panelEQs.Enabled = !isPass;
        }

        /// <summary>
        /// Reloads everything from the modules without creating new controls. It refreshes
        /// `EQNum`/`EQs` and then calls `base.InitEQParams` directly, which bypasses this class's
        /// override that builds `lmEQParam` instances.
        /// </summary>
        public override void InitUIFromData()
        {
            this.InitEQs();
            base.InitEQParams();

            // Selects the band the module last had active rather than `activeEQIndex`.
            this.ActiveEQParam(this.echoEffect.currEQIndex);

            this.UpdateEQControlPanel();
            // The panel is rebound only while this form is active, so an inactive form leaves the
            // panel showing whatever module it last held.
            if (this.isActive)
            {
                this.EQPanel.BindingEffectModule(this.echoEffect, this.reverbEffect);

                this.EQPanel.ActiveEQ(this.echoEffect.currEQIndex);
            }

            this.UpdateEffect();
        }

        /// <summary>
        /// Disables the band group while the echo module is in pass mode, matching `EQPass`.
        /// </summary>
        public void UpdateEQControlPanel()
        {
            this.panelEQs.Enabled = !this.echoEffect.isPass;
        }

        /// <summary>
        /// Copies every echo and reverb parameter into its slider. For each level slider, phase is
        /// set before value.
        /// </summary>
        public void UpdateEffect()
        {
            this.sliderEchoLevel.phase = echoEffect.echoLevelPhase;
            this.sliderEchoLevel.value = echoEffect.echoLevel;
            this.sliderEchoDirectLevel.phase = echoEffect.directLevelPhase;
            this.sliderEchoDirectLevel.value = echoEffect.directLevel;
            this.sliderEchoHpfFreq.v = echoEffect.echoHPF;
            this.sliderEchoLpfFreq.v = echoEffect.echoLPF;
            this.sliderEchoPreDelay.currIndex = echoEffect.echoPreDelay;
            this.sliderEchoDelayTime.currIndex = echoEffect.echoDelayTime;
            this.sliderEchoRepeat.currIndex = echoEffect.echoRepeat;
            this.sliderEchoRchPreDelay.currIndex = echoEffect.echoRChPreDelay;
            this.sliderEchoRchDelayTime.currIndex = echoEffect.echoRChDelayTime;

            this.sliderReverbLevel.phase = reverbEffect.reverbMicLevelPhase;
            this.sliderReverbLevel.value = reverbEffect.reverbMicLevel;
            this.sliderReverbDirectLevel.phase = reverbEffect.directMicLevelPhase;
            this.sliderReverbDirectLevel.value = reverbEffect.directMicLevel;
            this.sliderReverbMicHpfFreq.v = reverbEffect.reverbMicHPF;
            this.sliderReverbMicLpfFreq.v = reverbEffect.reverbMicLPF;
            this.sliderReverbMusicHpfFreq.v = reverbEffect.reverbMusicHPF;
            this.sliderReverbMusicLpfFreq.v = reverbEffect.reverbMusicLPF;
            this.sliderReverbPreDelay.currIndex = reverbEffect.reverbPreDelay;
            this.sliderReverbDelayTime.currIndex = reverbEffect.reverbTime;
            this.lmSliderDamp1.currIndex = reverbEffect.reverbBassDamp;
            this.lmSliderDamp2.currIndex = reverbEffect.reverbTrebleDamp;
            this.sliderMusicToReverbLevel.phase = reverbEffect.reverbMusicLevelPhase;
            this.sliderMusicToReverbLevel.value = reverbEffect.reverbMusicLevel;
        }

        /// <summary>
        /// Expects `lmSliderValueEventArgs`: with any other args type the `as` cast yields null and
        /// reading `_value` throws. Senders that match no slider are ignored.
        /// </summary>
        private void EchoSliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs args = e as lmSliderValueEventArgs;
            short val = args._value;

            if (object.Equals(sender, this.sliderEchoLevel))
            {
                this.echoEffect.echoLevel = val;
            }
            else if (object.Equals(sender, this.sliderEchoDirectLevel))
            {
                this.echoEffect.directLevel = val;
            }
            else if (object.Equals(sender, this.sliderEchoHpfFreq))
            {
                // An HPF change marks filter 0 active and redraws the panel's filter point and
                // curve, so the graph follows the slider.
                this.activeFilterIndex = 0;
                this.echoEffect.echoHPF = val;
                this.EQPanel.UpdateFilterPoint();
                this.EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, this.sliderEchoLpfFreq))
            {
                this.activeFilterIndex = 1;
                this.echoEffect.echoLPF = val;
                this.EQPanel.UpdateFilterPoint();
                this.EQPanel.UpdateDisplay();
            }
            else if (object.Equals(sender, this.sliderEchoPreDelay))
            {
                this.echoEffect.echoPreDelay = val;
            }
            else if (object.Equals(sender, this.sliderEchoDelayTime))
            {
                this.echoEffect.echoDelayTime = val;
            }
            else if (object.Equals(sender, this.sliderEchoRepeat))
            {
                this.echoEffect.echoRepeat = val;
            }
            else if (object.Equals(sender, this.sliderEchoRchPreDelay))
            {
                this.echoEffect.echoRChPreDelay = val;
            }
            else if (object.Equals(sender, this.sliderEchoRchDelayTime))
            {
                this.echoEffect.echoRChDelayTime = val;
            }
        }

        /// <summary>
        /// Same dispatch as the echo handler, but reverb filters have no panel point, so nothing is
        /// redrawn.
        /// </summary>
        private void ReverbSliderValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs args = e as lmSliderValueEventArgs;
            short val = args._value;

            if (object.Equals(sender, this.sliderReverbLevel))
            {
                this.reverbEffect.reverbMicLevel = val;
            }
            else if (object.Equals(sender, this.sliderReverbDirectLevel))
            {
                this.reverbEffect.directMicLevel = val;
            }
            else if (object.Equals(sender, this.sliderMusicToReverbLevel))
            {
                this.reverbEffect.reverbMusicLevel = val;
            }
            else if (object.Equals(sender, this.sliderReverbMicHpfFreq))
            {
                this.reverbEffect.reverbMicHPF = val;
            }
            else if (object.Equals(sender, this.sliderReverbMicLpfFreq))
            {
                this.reverbEffect.reverbMicLPF = val;
            }
            else if (object.Equals(sender, this.sliderReverbMusicHpfFreq))
            {
                this.reverbEffect.reverbMusicHPF = val;
            }
            else if (object.Equals(sender, this.sliderReverbMusicLpfFreq))
            {
                this.reverbEffect.reverbMusicLPF = val;
            }
            else if (object.Equals(sender, this.sliderReverbPreDelay))
            {
                this.reverbEffect.reverbPreDelay = val;
            }
            else if (object.Equals(sender, this.sliderReverbDelayTime))
            {
                this.reverbEffect.reverbTime = val;
            }
            else if (object.Equals(sender, this.lmSliderDamp1))
            {
                // `lmSliderDamp1` drives bass damping and `lmSliderDamp2` drives treble damping,
                // matching the labels beside them at Y 192 and 214.
                this.reverbEffect.reverbBassDamp = val;
            }
            else if (object.Equals(sender, this.lmSliderDamp2))
            {
                this.reverbEffect.reverbTrebleDamp = val;
            }
        }

        /// <summary>
        /// Handles only the five level sliders that carry a phase flag, and routes each to the echo
        /// or reverb module. It expects `lmPhaseValueEventArgs`, like the value handlers expect
        /// their args type.
        /// </summary>
        private void PhaseValueChanged(object sender, EventArgs e)
        {
            lmPhaseValueEventArgs args = e as lmPhaseValueEventArgs;
            bool phasevalue = args._phase;

            if (object.Equals(sender, this.sliderEchoLevel))
            {
                this.echoEffect.echoLevelPhase = phasevalue;
            }
            else if (object.Equals(sender, this.sliderEchoDirectLevel))
            {
                this.echoEffect.directLevelPhase = phasevalue;
            }
            else if (object.Equals(sender, this.sliderReverbLevel))
            {
                this.reverbEffect.reverbMicLevelPhase = phasevalue;
            }
            else if (object.Equals(sender, this.sliderReverbDirectLevel))
            {
                this.reverbEffect.directMicLevelPhase = phasevalue;
            }
            else if (object.Equals(sender, this.sliderMusicToReverbLevel))
            {
                this.reverbEffect.reverbMusicLevelPhase = phasevalue;
            }
        }

        /// <summary>
        /// Called when a filter point is moved on the EQ panel. It writes the point's frequency
        /// index to both the slider and the echo module, so neither needs a separate refresh.
        /// </summary>
        public void FilterChanged(object sender, EventArgs e)
        {
            lmUtility.FilterChangedEventArgs args = e as lmUtility.FilterChangedEventArgs;
            // Only a Highpass point counts as the HPF. Every other point type is treated as the
            // LPF.
            if (args._fPoint.fType == lmEQ.lmFPointType.Highpass)
            {
                this.sliderEchoHpfFreq.v = args._fPoint.EQ.freqIndex;
                echoEffect.echoHPF = args._fPoint.EQ.freqIndex;
                this.activeFilterIndex = 0;
            }
            else
            {
                // Panel LPF indices are offset from slider indices. For example, a `freqIndex` of
                // 40 with an `lpfIndexOffset` of 10 stores 30 in the slider and in `echoLPF`.
                short v = (short)(args._fPoint.EQ.freqIndex - this.echoEffect.lpfIndexOffset);
                this.sliderEchoLpfFreq.v = v;
                echoEffect.echoLPF = v;
                this.activeFilterIndex = 1;
            }
        }
        
        /// <summary>
        /// On failure it shows the returned error plus localized title and text from `lmResource`'s
        /// string table. The form keeps loading either way.
        /// </summary>
        public void LoadLanguage()
        {
            string errorMessage = "";
            if (!renbeRen.lmMultiLanguage.LoadLanguage(this, out errorMessage))
                MessageBox.Show(errorMessage + Environment.NewLine + lmResource.GetInstance()._strDict["LoadLanguageFailed"], lmResource.GetInstance()._strDict["LoadLanguage"], MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Language text is applied before handlers are wired. Every slider's change handler is
        /// attached here rather than in the constructor.
        /// </summary>
        private void FormEffect_Load(object sender, EventArgs e)
        {
            this.LoadLanguage();

            // Level sliders register value and phase handlers separately. Both feed the shared
            // dispatch methods above.
            this.sliderEchoLevel.RegisterSliderValueChangedHandler(new EventHandler(this.EchoSliderValueChanged));
            this.sliderEchoLevel.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));
            this.sliderEchoDirectLevel.RegisterSliderValueChangedHandler(new EventHandler(this.EchoSliderValueChanged));
            this.sliderEchoDirectLevel.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));
            // Frequency sliders get their maximum index, the module's current value at load time,
            // a label formatter and a text-to-index parser. Their change events are subscribed
            // with `+=` rather than a `Register` method.
            this.sliderEchoHpfFreq.Init(ParamLabelHelper.MaxEffectHpfFreqIndex, echoEffect.echoHPF, ParamLabelHelper.GetEffectHpfFreqLabel, ParamLabelHelper.CalcEffectHpfFreqIndexFromText);
            this.sliderEchoLpfFreq.Init(ParamLabelHelper.MaxEffectLpfFreqIndex, echoEffect.echoLPF, ParamLabelHelper.GetEffectLpfFreqLabel, ParamLabelHelper.CalcEffectLpfFreqIndexFromText);
            this.sliderEchoHpfFreq.ValueChanged += this.EchoSliderValueChanged;
            this.sliderEchoLpfFreq.ValueChanged += this.EchoSliderValueChanged;
            // Delay, repeat and right-channel sliders use `RegisterValueChanged`.
            this.sliderEchoPreDelay.RegisterValueChanged(new EventHandler(this.EchoSliderValueChanged));
            this.sliderEchoDelayTime.RegisterValueChanged(new EventHandler(this.EchoSliderValueChanged));
            this.sliderEchoRepeat.RegisterValueChanged(new EventHandler(this.EchoSliderValueChanged));
            this.sliderEchoRchPreDelay.RegisterValueChanged(new EventHandler(this.EchoSliderValueChanged));
            this.sliderEchoRchDelayTime.RegisterValueChanged(new EventHandler(this.EchoSliderValueChanged));

            this.sliderReverbLevel.RegisterSliderValueChangedHandler(new EventHandler(this.ReverbSliderValueChanged));
            this.sliderReverbLevel.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));
            this.sliderReverbDirectLevel.RegisterSliderValueChangedHandler(new EventHandler(this.ReverbSliderValueChanged));
            this.sliderReverbDirectLevel.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));
            this.sliderMusicToReverbLevel.RegisterSliderValueChangedHandler(new EventHandler(this.ReverbSliderValueChanged));
            this.sliderMusicToReverbLevel.RegisterPhaseValueChangedHandler(new EventHandler(this.PhaseValueChanged));
            this.sliderReverbMicHpfFreq.Init(ParamLabelHelper.MaxEffectHpfFreqIndex, reverbEffect.reverbMicHPF, ParamLabelHelper.GetEffectHpfFreqLabel, ParamLabelHelper.CalcEffectHpfFreqIndexFromText);
            this.sliderReverbMicLpfFreq.Init(ParamLabelHelper.MaxEffectLpfFreqIndex, reverbEffect.reverbMicLPF, ParamLabelHelper.GetEffectLpfFreqLabel, ParamLabelHelper.CalcEffectLpfFreqIndexFromText);
            this.sliderReverbMusicHpfFreq.Init(ParamLabelHelper.MaxEffectHpfFreqIndex, reverbEffect.reverbMusicHPF, ParamLabelHelper.GetEffectHpfFreqLabel, ParamLabelHelper.CalcEffectHpfFreqIndexFromText);
            this.sliderReverbMusicLpfFreq.Init(ParamLabelHelper.MaxEffectLpfFreqIndex, reverbEffect.reverbMusicLPF, ParamLabelHelper.GetEffectLpfFreqLabel, ParamLabelHelper.CalcEffectLpfFreqIndexFromText);
            this.sliderReverbMicHpfFreq.ValueChanged += this.ReverbSliderValueChanged;
            this.sliderReverbMicLpfFreq.ValueChanged += this.ReverbSliderValueChanged;
            this.sliderReverbMusicHpfFreq.ValueChanged += this.ReverbSliderValueChanged;
            this.sliderReverbMusicLpfFreq.ValueChanged += this.ReverbSliderValueChanged;
            this.sliderReverbPreDelay.RegisterValueChanged(new EventHandler(this.ReverbSliderValueChanged));
            this.sliderReverbDelayTime.RegisterValueChanged(new EventHandler(this.ReverbSliderValueChanged));
            // The damp sliders register through `RegisterEventHandler`. Their values still arrive
            // in `ReverbSliderValueChanged`, which reads them as `lmSliderValueEventArgs`.
            this.lmSliderDamp1.RegisterEventHandler(new EventHandler(this.ReverbSliderValueChanged));
            this.lmSliderDamp2.RegisterEventHandler(new EventHandler(this.ReverbSliderValueChanged));
        }
    }
}
