using System;
using System.Collections.Generic;
using System.Windows.Forms;
using renbeRen.solvaTor;

namespace lmCore
{
    /// <summary>
    /// The items of a combo box: each has a shown text and a value (SelectedValue).
    /// </summary>
    public class lmComboBoxDT
    {
        public class Item
        {
            private readonly string text;
            private readonly object value;

            public Item(string text, object value)
            {
                this.text = text;
                this.value = value;
            }

            public string Text
            {
                get { return this.text; }
            }

            public object Value
            {
                get { return this.value; }
            }

            public override string ToString()
            {
                return this.text;
            }
        }

        protected readonly List<Item> items = new List<Item>();

        protected void Add(string text, object value)
        {
            this.items.Add(new Item(text, value));
        }

        /// <summary>
        /// One item for each index 0..max: the label of the index, and the index as an int.
        /// </summary>
        protected void AddIndices(short max, Func<short, string> label)
        {
            for (short i = 0; i <= max; i++)
            {
                Add(label(i), (int)i);
            }
        }

        /// <summary>
        /// Fills the control with the items, in order, so SelectedIndex is the item's position and
        /// SelectedValue its value. Each control gets its own copy of the list, so two controls
        /// bound from one table do not select together.
        /// </summary>
        public void BindListControl(ListControl control)
        {
            if (control.BindingContext == null)
            {
                control.BindingContext = new BindingContext();
            }
            control.DataSource = null;
            control.DisplayMember = "Text";
            control.ValueMember = "Value";
            control.DataSource = new List<Item>(this.items);
        }
    }

    /// <summary>
    /// The output filter modes, in the order of lmFMode.
    /// </summary>
    public class lmFModeDT : lmComboBoxDT
    {
        public lmFModeDT()
        {
            Add("Butterworth", lmFMode.Butterworth);
            Add("Bessel", lmFMode.Bessel);
            Add("Linkwitz-Riley", lmFMode.LinkwitzRiley);
            Add("Variable Q", lmFMode.VariableQ);
        }
    }

    /// <summary>
    /// The output high-pass frequencies (slider indices 0..362).
    /// </summary>
    public class hpfDT : lmComboBoxDT
    {
        public hpfDT()
        {
            AddIndices(ParamLabelHelper.MaxOutputHpfFreqIndex, ParamLabelHelper.GetOutputHpfFreqLabel);
        }
    }

    /// <summary>
    /// The output low-pass frequencies (slider indices 0..362).
    /// </summary>
    public class lpfDT : lmComboBoxDT
    {
        public lpfDT()
        {
            AddIndices(ParamLabelHelper.MaxOutputLpfFreqIndex, ParamLabelHelper.GetOutputLpfFreqLabel);
        }
    }

    /// <summary>
    /// The output filters' Q values (indices 0..23).
    /// </summary>
    public class lmFQValuesDT : lmComboBoxDT
    {
        public lmFQValuesDT()
        {
            AddIndices(ParamLabelHelper.MaxOutputXpfQIndex, ParamLabelHelper.GetOutputXpfQLabel);
        }
    }

    /// <summary>
    /// The effect high-pass frequencies (slider indices 0..205).
    /// </summary>
    public class effectHPFDT : lmComboBoxDT
    {
        public effectHPFDT()
        {
            AddIndices(ParamLabelHelper.MaxEffectHpfFreqIndex, ParamLabelHelper.GetEffectHpfFreqLabel);
        }
    }

    /// <summary>
    /// The effect low-pass frequencies (slider indices 0..65).
    /// </summary>
    public class effectLPFDT : lmComboBoxDT
    {
        public effectLPFDT()
        {
            AddIndices(ParamLabelHelper.MaxEffectLpfFreqIndex, ParamLabelHelper.GetEffectLpfFreqLabel);
        }
    }

    /// <summary>
    /// The MIC feedback-elimination settings (indices 0..7).
    /// </summary>
    public class micfsDT : lmComboBoxDT
    {
        public micfsDT()
        {
            AddIndices(ParamLabelHelper.MaxMicFbeIndex, ParamLabelHelper.GetMicFbeLabel);
        }
    }

    /// <summary>
    /// The MIC high-pass frequencies (slider indices 0..143).
    /// </summary>
    public class micHPFDT : lmComboBoxDT
    {
        public micHPFDT()
        {
            AddIndices(ParamLabelHelper.MaxMicHpfFreqIndex, ParamLabelHelper.GetMusicOrMicHpfFreqLabel);
        }
    }

    /// <summary>
    /// The MIC noise-gate thresholds: Off, then -80 dB to -40 dB in 10 dB steps.
    /// </summary>
    public class noiseGateDT : lmComboBoxDT
    {
        public noiseGateDT()
        {
            Add(ParamLabelHelper.Off, 0);
            for (int i = 1; i <= 5; i++)
            {
                Add(string.Format("{0} dB", -90 + 10 * i), i);
            }
        }
    }
}
