/*
 * Links a slider and an up-down box that both index the same string list, keeps the two in step,
 * and raises one ValueChanged event carrying the selected index. BindingList loads the list and
 * sets the slider range to 0..Length-1; until then both bounds are 0. While one control is being
 * updated, the change handlers are detached and then reattached, so that change does not travel
 * back through the other control. If either child gains focus, GotFocusHandler is raised. On
 * resize, the slider is stretched up to the box's left edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renbeRen.solvaTor.Controls;
using lmUtility;

namespace renbeRen.solvaTor
{
    [ToolboxItem(true)]
    public class lmSliderFreq : UserControl
    {
        /// <summary>
        /// Public delegate field, invoked with this control as sender whenever the slider or the
        /// box gets focus.
        /// </summary>
        public EventHandler GotFocusHandler;

        private EventHandler ValueChanged;

        private IContainer components = null;
        private renbeRen.solvaTor.Controls.lmHSlider lmHSlider;
        private UpDownBox upDownBox;

        public lmSliderFreq()
        {
            InitializeComponent();
            // Init runs first so the slider range is 0..0 and the events are wired before any list
            // is bound.
            Init();
            Relayout();
            lmHSlider.GotFocus += this.lmHSlider_GotFocus;
            upDownBox.GotFocus += lmHSlider_GotFocus;
        }

        public void RegisterValueChanged(EventHandler handler)
        {
            ValueChanged += handler;
        }

        public void RemoveValueChanged(EventHandler handler)
        {
            ValueChanged -= handler;
        }

        private void Init()
        {
            lmHSlider.Maximum = 0;
            lmHSlider.Minimum = 0;

            RegisterEvent();
        }

        public  void BindingList(string[] list)
        {
            // Events are detached while the list is replaced. For example, a list of 5 strings
            // gives a slider range of 0..4.
            RemoveEvent();

            upDownBox.BindingList(list);
            lmHSlider.Minimum = 0;
            lmHSlider.Maximum = list.Length - 1;

            RegisterEvent();
        }
        private void RegisterEvent()
        {
            // Removing first means a handler is never attached twice, even when RegisterEvent is
            // called more than once.
            RemoveEvent();
            lmHSlider.ValueChanged += lmHSlider_ValueChanged;
            upDownBox.SelectedIndexChanged += UpDownBox_SelectedIndexChanged;
        }

        private void RemoveEvent()
        {
            lmHSlider.ValueChanged -= lmHSlider_ValueChanged;
            upDownBox.SelectedIndexChanged -= UpDownBox_SelectedIndexChanged;
        }

        private void lmHSlider_GotFocus(object sender, EventArgs e)
        {
            if (GotFocusHandler != null)
            {
                GotFocusHandler(this, System.EventArgs.Empty);
            }
        }

        private void UpDownBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index outside the slider range, such as -1 for no selection, is ignored and
            // raises nothing.
            if (upDownBox.SelectedIndex >= lmHSlider.Minimum && upDownBox.SelectedIndex <= lmHSlider.Maximum )
            {
                // The slider handler is detached while the slider is moved, so ValueChanged fires
                // only once here, with the box's index.
                lmHSlider.ValueChanged -= lmHSlider_ValueChanged;
                lmHSlider.currIndex = upDownBox.SelectedIndex;
                if (ValueChanged != null)
                {
                    ValueChanged(this, new lmSliderValueEventArgs(upDownBox.SelectedIndex));
                }
                lmHSlider.ValueChanged += lmHSlider_ValueChanged;
            }
        }

        private void lmHSlider_ValueChanged(object sender, EventArgs e)
        {
            // When the box already shows this index, nothing is pushed and no event is raised.
            if (upDownBox.SelectedIndex != lmHSlider.Value)
            {
                upDownBox.currIndex = (short)lmHSlider.Value;
                if (ValueChanged != null)
                {
                    ValueChanged(this, new lmSliderValueEventArgs(upDownBox.currIndex));
                }
            }
        }

        public short currIndex
        {
            // Reads from the box, so the value is -1 until something is selected.
            get { return (short)upDownBox.SelectedIndex; }
            set
            {
                // Without a bound list the setter does nothing. Otherwise the value is constrained
                // to 0..Length-1 (for example, 7 with 5 items becomes 4) and written to both
                // controls.
                if (upDownBox.list == null)
                    return;
                value = lmUtility.lmUtility.ConstrainValue(value, 0, (short)(upDownBox.list.Length-1));
                upDownBox.currIndex = value;
                lmHSlider.currIndex = value;
            }
        }

        public int maxIndex { get { return this.lmHSlider.Maximum; } }

        public bool Focused
        {
            get { return this.lmHSlider.Focused || this.upDownBox.Focused; }
            // The assigned value is not used. The setter only moves focus to the slider when
            // neither child has focus.
            set 
            { 
                if (!this.Focused)
                    this.lmHSlider.Focus(); 
            }
        }
        private void upDownBox_KeyDown(object sender, KeyEventArgs e)
        {
            
            // Left steps the box down and Right steps it up, and each key is marked handled.
            if (e.KeyCode == Keys.Left) {
                this.DoDown();
                e.Handled = true;
            }
            else if(e.KeyCode == Keys.Right){
                this.DoUp();
                e.Handled = true;
            }
        }

        private void DoDown()
        {
            upDownBox.DoDown();
        }

        private void DoUp()
        {
            upDownBox.DoUp();
        }

        public void Max()
        {
            this.lmHSlider.Value = this.lmHSlider.Maximum;
        }

        protected void Relayout()
        {
            // The width is the gap up to the box. For example, a box at X 120 and a slider at X 1
            // gives a width of 119.
            this.lmHSlider.Width = this.upDownBox.Location.X - this.lmHSlider.Location.X;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The box is anchored right, so its X changes on resize and the slider width has to be
            // recomputed.
            Relayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.upDownBox = new renbeRen.solvaTor.Controls.UpDownBox();
            this.lmHSlider = new renbeRen.solvaTor.Controls.lmHSlider();
            this.SuspendLayout();
            // 
            // upDownBox
            // 
            this.upDownBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.upDownBox.BackColor = System.Drawing.Color.White;
            this.upDownBox.currIndex = -1;
            this.upDownBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upDownBox.Location = new System.Drawing.Point(120, 1);
            this.upDownBox.Name = "upDownBox";
            this.upDownBox.SelectedIndex = -1;
            this.upDownBox.Size = new System.Drawing.Size(78, 21);
            this.upDownBox.TabIndex = 3;
            // 
            // lmHSlider
            // 
            this.lmHSlider.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lmHSlider.BackColor = System.Drawing.Color.Transparent;
            this.lmHSlider.currIndex = 0;
            this.lmHSlider.LargeChange = 1;
            this.lmHSlider.Location = new System.Drawing.Point(1, 4);
            this.lmHSlider.Name = "lmHSlider";
            this.lmHSlider.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.lmHSlider.Size = new System.Drawing.Size(120, 16);
            this.lmHSlider.TabIndex = 1;
            this.lmHSlider.TickFrequency = 0;
            this.lmHSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.lmHSlider.Value = 0;
            // 
            // lmSliderFreq
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.upDownBox);
            this.Controls.Add(this.lmHSlider);
            this.Name = "lmSliderFreq";
            this.Size = new System.Drawing.Size(199, 26);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
