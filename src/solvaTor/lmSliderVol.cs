using System;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using renbeRen.Properties;
using Control = System.Windows.Forms.Control;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The l m slider vol.
    /// </summary>
    public partial class lmSliderVol : UserControl
    {
        #region Fields (4) 
         
        /// <summary>
        /// The min volume.
        /// </summary>
        private const int minVolume = 0;
        /// <summary>
        /// The max volume.
        /// </summary>
        private const int maxVolume = 100;

        /// <summary>
        /// The Value Changed
        /// </summary>
        private EventHandler ValueChanged;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Initializes a new instance of the <see cref="lmSliderVol"/> class.
        /// </summary>
        public lmSliderVol()
        {
            // Every slider move updates the text box and then reaches the handlers added through
            // RegisterEventHandler.
            InitializeComponent();             
            slider.ValueChanged += new EventHandler<EventArgs>(slider_ValueChanged);            
        }
         
        #endregion Constructors 

        #region Methods (6) 

        /// <summary>
        /// The register event handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void RegisterEventHandler(EventHandler handler)
        {
            // Handlers receive an lmSliderValueEventArgs that carries the slider value, so they
            // can cast the EventArgs to it.
            ValueChanged += handler;
        }

        /// <summary>
        /// The remove event handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void RemoveEventHandler(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        /// <summary>
        /// The on value changed.
        /// </summary>
        private void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new lmUtility.lmSliderValueEventArgs(slider.v));
            }
        }
        /// <summary>
        /// The slider_ value changed.
        /// </summary>
        private void slider_ValueChanged(object sender, EventArgs e)
        {
            // The box shows the new value before any handler runs. If a handler sets Value, the
            // box is refreshed again.
            UpdateText();
            OnValueChanged();
        }   
        /// <summary>
        /// The lm slider vol_ load.
        /// </summary>
        private void lmSliderVol_Load(object sender, EventArgs e)
        {
            // Sets the default range: a maximum of 100 and a starting value of 0.
            slider.Init(maxVolume, minVolume);
        }       
        /// <summary>
        /// The init.
        /// </summary>        
        /// <param name="max">
        /// The max.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        public void Init(short max, short value)
        {           
            // The box is refreshed so it shows the value set here.
            slider.Init(max, value);
            UpdateText(); 
        }  
        /// <summary>
        /// The update text.
        /// </summary>
        public void UpdateText()
        {
            textBox.Text = slider.v.ToString();
            // Repaints at once instead of waiting for the next paint message, so the number keeps
            // pace with the slider.
            textBox.Update();
        }

        #endregion Methods 

        #region Properties (4) 

        /// <summary>
        /// Gets or sets the init v.
        /// </summary>
        public short initV
        {
            // Returns the slider's current value, not the initial value written by the setter.
            get { return slider.v; }
            set
            {
                slider.initV = value;
                UpdateText();
            }
        }

        /// <summary>
        /// Sets the init upper limit.
        /// </summary>
        public short initUpperLimit
        {
            set
            {
                // Has the same effect as upperLimit, because both write slider.upperLimit.
                slider.upperLimit = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the get v.
        /// </summary>
        /// <value>
        /// The get v.
        /// </value>
        public short Value
        {
            get { return slider.v; }
            set
            {
                slider.v = value;
                UpdateText();
            }
        }

        /// <summary>
        /// Sets the upper limit.
        /// </summary>
        public short upperLimit
        {
            set
            {
                slider.upperLimit = value;
            }
        }

        #endregion Properties 
  
    }
}
