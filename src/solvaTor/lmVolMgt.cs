/*
 * A user control with six lmSliderVol sliders: a start volume and a limit for each of music, mic
 * and effect. Each value is written into the shared lmSystemModule from lmModules. The constructor
 * builds the controls and then subscribes two shared handlers, telling the sliders apart by
 * sender. A start change is stored only when it does not exceed the current limit; otherwise the
 * slider is pushed back to the limit. A limit change becomes the upper limit of its start slider
 * and of any slider passed in through BindingVolumes. InitUIFromData loads the stored values back
 * into the sliders.
 */
using System;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using lmCore;
using lmUtility;
using Control = System.Windows.Forms.Control;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The l m vol mgt.
    /// </summary>
    public partial class lmVolMgt : UserControl
    {
        #region Fields (4) 

        /// <summary>
        /// The l m eq data.
        /// </summary>
        lmEQ.lmEQData EQData = lmEQ.lmEQData.GetInstance();

        /// <summary>
        /// The system.
        /// </summary>        
        lmSystemModule system = lmModules.GetInstance().system;

        /// <summary>
        /// These stay null until BindingVolumes is called, which is why MaxVolumeValueChanged
        /// null-checks them before passing on a new upper limit.
        /// </summary>
        private lmSliderSysVolume _musicVolume;
        private lmSliderSysVolume _micVolume;
        private lmSliderSysVolume _effectVolume;


        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="lmVolMgt"/> class.
        /// </summary>
        public lmVolMgt()
        {
            // The sliders are created in InitializeComponent, so it must run before RegisterEvent
            // subscribes to them.
            InitializeComponent();
            RegisterEvent();
        }

        #endregion Constructors 

        #region Methods (8) 

        /// <summary>
        /// The lm vol mgt_ load.
        /// </summary>
        private void lmVolMgt_Load(object sender, EventArgs e)
        {
            // Each pair is set through lmSliderVol.Init(max, value). Music and mic span up to 82
            // and effect up to 70, with each start at 0 and each limit at its maximum.
            sliderMusicStart.Init(82, 0);
            sliderMusicLimit.Init(82, 82);

            sliderMicStart.Init(82, 0);
            sliderMicLimit.Init(82, 82); 

            sliderEffectStart.Init(70, 0);
            sliderEffectLimit.Init(70, 70);
             
        }

        /// <summary>
        /// Stores references only. The bound sliders later receive limit changes, not start
        /// changes.
        /// </summary>
        public void BindingVolumes( lmSliderSysVolume music, lmSliderSysVolume mic, lmSliderSysVolume effect )
        {
            _musicVolume = music;
            _micVolume = mic;
            _effectVolume = effect; 
        }

        /// <summary>
        /// The register event.
        /// </summary>
        public void RegisterEvent()
        {   
            // Music
            sliderMusicStart.RegisterEventHandler( new EventHandler( StartVolumeValueChanged ) );
            // All three start sliders share StartVolumeValueChanged and all three limit sliders
            // share MaxVolumeValueChanged; the handlers branch on sender.
            sliderMusicLimit.RegisterEventHandler( new EventHandler( MaxVolumeValueChanged  ) );

            // Mic
            sliderMicStart.RegisterEventHandler( new EventHandler( StartVolumeValueChanged ) );
            sliderMicLimit.RegisterEventHandler( new EventHandler( MaxVolumeValueChanged  ) );

            // Effect
            sliderEffectStart.RegisterEventHandler( new EventHandler( StartVolumeValueChanged ) );
            sliderEffectLimit.RegisterEventHandler( new EventHandler( MaxVolumeValueChanged  ) );
        }

        /// <summary>
        /// The remove event.
        /// </summary>
        public void RemoveEvent()
        {
            // Music
            sliderMusicStart.RemoveEventHandler( new EventHandler( StartVolumeValueChanged ) );
            // Removing newly created delegates works, because delegates compare equal when they
            // wrap the same method on the same target.
            sliderMusicLimit.RemoveEventHandler( new EventHandler( MaxVolumeValueChanged  ) );

            // Mic
            sliderMicStart.RemoveEventHandler( new EventHandler( StartVolumeValueChanged ) );
            sliderMicLimit.RemoveEventHandler( new EventHandler( MaxVolumeValueChanged  ) );

            // Effect
            sliderEffectStart.RemoveEventHandler( new EventHandler( StartVolumeValueChanged ) );
            sliderEffectLimit.RemoveEventHandler( new EventHandler( MaxVolumeValueChanged  ) );
        }
 
        /// <summary>
        /// The start volume value changed.
        /// </summary>
        public void StartVolumeValueChanged(object sender, EventArgs e)
        {
            // Expects the lmSliderValueEventArgs raised by lmSliderVol.OnValueChanged. Any other
            // EventArgs leaves arg null, and the next line then throws.
            lmSliderValueEventArgs arg = e as lmSliderValueEventArgs;
            short value = arg._value;
            // Music
            if (sender.Equals(sliderMusicStart))
            {                 
                // A start above the current limit is not stored. For example, with musicMaxVolume
                // 60, dragging to 70 sets the slider back to 60 and returns, leaving
                // musicStartVolume unchanged.
                if ( value > system.musicMaxVolume)
                {
                    sliderMusicStart.Value = system.musicMaxVolume;
                    return;
                }
                system.musicStartVolume = value;                
            }
            // Mic
            else if (sender.Equals(sliderMicStart))
            {
                if (value > system.micMaxVolume)
                {
                    sliderMicStart.Value = system.micMaxVolume;
                    return;
                }
                system.micStartVolume = value;
            }
            // Effect
            else if (sender.Equals(sliderEffectStart))
            {
                if (value > system.effectMaxVolume)
                {
                    sliderEffectStart.Value = system.effectMaxVolume;
                    return;
                }
                system.effectStartVolume = value;
            }
        }
        /// <summary>
        /// The max volume value changed.
        /// </summary>
        public void MaxVolumeValueChanged(object sender, EventArgs e)
        {
            lmSliderValueEventArgs arg = e as lmSliderValueEventArgs;
            short value = arg._value;
            // Music
            if (sender.Equals(sliderMusicLimit))
            {
                // A new limit goes to three places: the start slider's upper limit, the bound
                // volume slider if any, and system.musicMaxVolume. The start value itself is not
                // changed here.
                sliderMusicStart.upperLimit = value;
                if (_musicVolume != null)
                    _musicVolume.upperLimit = value;
                system.musicMaxVolume = value;                
            }
            // Mic
            else if (sender.Equals(sliderMicLimit))
            {
                sliderMicStart.upperLimit = value;
                if (_micVolume != null)
                    _micVolume.upperLimit = value;
                system.micMaxVolume = value;
            }
            // Effect
            else if (sender.Equals(sliderEffectLimit))
            {
                sliderEffectStart.upperLimit = value;
                if (_effectVolume != null)
                    _effectVolume.upperLimit = value;
                system.effectMaxVolume = value;
            }

        }

        /// <summary>
        /// The init UI from data.
        /// </summary>
        public void InitUIFromData()
        {
            // The limits are loaded first, then the start sliders' upper limits, then the start
            // values. Each start slider therefore already has its upper limit when its value is
            // set.
            sliderMusicLimit.initV = system.musicMaxVolume;
            sliderMicLimit.initV = system.micMaxVolume;
            sliderEffectLimit.initV = system.effectMaxVolume;

            sliderMusicStart.initUpperLimit = system.musicMaxVolume;
            sliderMicStart.initUpperLimit = system.micMaxVolume;
            sliderEffectStart.initUpperLimit = system.effectMaxVolume;

            sliderMusicStart.initV = system.musicStartVolume;
            sliderMicStart.initV = system.micStartVolume;
            sliderEffectStart.initV = system.effectStartVolume;            
        }

        #endregion Methods 
    }
}
