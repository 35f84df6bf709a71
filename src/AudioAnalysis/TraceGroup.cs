/*
 * Custom control for one reference-trace group, with the event argument types it raises. The owner
 * loads it from a RefTraceGroup with UpdateGroupTraceUI and marks slot changes with
 * UpdateCurrTrace. User clicks change the local state, repaint, and raise GroupShowChangedHandler
 * or GroupCurrIndexChangedHandler so the owner can update the group's data. Both events are plain
 * EventHandler, so handlers must cast the arguments to ShowChangedEventArgs or
 * GroupCurrIndexChangedEventArgs. Setters and updates only store values and invalidate; all
 * drawing happens in OnPaint, which greys everything while disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    public class ShowChangedEventArgs : EventArgs
    {
        public RefTraceGroupNum _gn;
        /// <summary>
        /// The shown state after the click toggled it.
        /// </summary>
        public bool _isShow;

        public ShowChangedEventArgs(RefTraceGroupNum gn, bool isShow)
        {
            this._gn = gn;
            this._isShow = isShow;
        }
    }

    public class GroupCurrIndexChangedEventArgs : EventArgs
    {
        public RefTraceGroupNum _gn;
        /// <summary>
        /// Zero-based index of the slot just picked.
        /// </summary>
        public int _currIndex;

        public GroupCurrIndexChangedEventArgs(RefTraceGroupNum gn, int currIndex)
        {
            this._gn = gn;
            this._currIndex = currIndex;
        }
    }

    /// <summary>
    /// One reference-trace group in the settings window: the group letter in the group's colour,
    /// which shows or hides the group, and one box per slot (filled when it holds a trace); a
    /// click on a box picks that slot. The active group is framed.
    /// </summary>
    public class TraceGroup : Control
    {
        /// <summary>
        /// Pixels on the left for the group letter: clicks there toggle showing, and clicks to the
        /// right pick slots.
        /// </summary>
        private const int LetterWidth = 33;

        private RefTraceGroupNum _group = RefTraceGroupNum.GroupA;
        private bool _isActive = false;
        private bool _isShowGroup = false;
        /// <summary>
        /// Zero-based current slot, drawn with a heavier frame.
        /// </summary>
        private int currIndex = 0;
        /// <summary>
        /// One flag per slot, true when the slot holds a trace; sized once from
        /// RefTraceGroup.TraceCount.
        /// </summary>
        private bool[] valid = new bool[RefTraceGroup.TraceCount];

        public event EventHandler GroupShowChangedHandler;
        public event EventHandler GroupCurrIndexChangedHandler;

        public TraceGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The colour the group's traces are drawn in on the graph.
        /// </summary>
        public static Color GroupColor(RefTraceGroupNum gn)
        {
            // Groups B to E have their own colours; GroupA and any other value get the red
            // returned below.
            switch (gn)
            {
                case RefTraceGroupNum.GroupB:
                    return Color.FromArgb(240, 200, 60);
                case RefTraceGroupNum.GroupC:
                    return Color.FromArgb(80, 210, 230);
                case RefTraceGroupNum.GroupD:
                    return Color.FromArgb(220, 100, 230);
                case RefTraceGroupNum.GroupE:
                    return Color.FromArgb(250, 140, 60);
            }
            return Color.FromArgb(240, 90, 90);
        }

        public RefTraceGroupNum group
        {
            get { return this._group; }
            set { this._group = value; this.Invalidate(); }
        }

        public bool isActive
        {
            get { return this._isActive; }
            set { this._isActive = value; this.Invalidate(); }
        }

        public bool isShowGroup
        {
            get { return this._isShowGroup; }
            set { this._isShowGroup = value; this.Invalidate(); }
        }

        /// <summary>
        /// Takes the shown state, the slots and the current slot from the group's data.
        /// </summary>
        public void UpdateGroupTraceUI(RefTraceGroup group)
        {
            // Fields are set directly, so loading from data raises no events. The control is also
            // left unframed until isActive is set.
            this._isShowGroup = group.isShow;
            this._isActive = false;
            this.currIndex = group.currIndex;
            for (int i = 0; i < this.valid.Length; i++)
            {
                // Reads TraceCount slots, so the group must provide at least that many traces.
                this.valid[i] = group.GetTrace(i).isValid;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Marks the current slot as holding a trace or empty.
        /// </summary>
        public void UpdateCurrTrace(bool isValid)
        {
            // Applies to the slot last picked or loaded, and raises no event.
            this.valid[this.currIndex] = isValid;
            this.Invalidate();
        }

        private Rectangle SlotRect(int i)
        {
            // The width right of the letter is split evenly among the slots, each inset 2 px; a
            // 153 px control leaves 120 px to share. Integer division can leave a few pixels
            // unused on the right.
            int w = (this.Width - LetterWidth) / this.valid.Length;
            return new Rectangle(LetterWidth + i * w + 2, 6, w - 4, this.Height - 12);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Ignores clicks while disabled and clicks with any button but the left.
            if (!this.Enabled || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (e.X < LetterWidth)
            {
                // Toggles locally before raising the event, so handlers see the new state both in
                // the arguments and in isShowGroup.
                this._isShowGroup = !this._isShowGroup;
                this.Invalidate();
                if (GroupShowChangedHandler != null)
                {
                    GroupShowChangedHandler(this, new ShowChangedEventArgs(this._group, this._isShowGroup));
                }
                return;
            }
            // Clicks in the gaps between slots or in the margins match no rectangle and do
            // nothing.
            for (int i = 0; i < this.valid.Length; i++)
            {
                if (SlotRect(i).Contains(e.Location))
                {
                    // Clicking the current slot again still raises the event.
                    this.currIndex = i;
                    this.Invalidate();
                    if (GroupCurrIndexChangedHandler != null)
                    {
                        GroupCurrIndexChangedHandler(this, new GroupCurrIndexChangedEventArgs(this._group, i));
                    }
                    return;
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Repaints because every colour depends on Enabled.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The letter uses the group colour only while enabled and shown, otherwise grey;
            // filled slots take the same tint.
            Color color = this.Enabled && this._isShowGroup ? GroupColor(this._group) : Color.FromArgb(100, 100, 100);
            Color text = this.Enabled ? Color.White : Color.FromArgb(120, 120, 120);
            Rectangle letter = new Rectangle(2, 4, LetterWidth - 6, this.Height - 8);
            using (Brush b = new SolidBrush(color))
            {
                g.FillRectangle(b, letter);
            }
            // The letter is the enum's numeric value counted on from 'A'.
            string name = ((char)('A' + (int)this._group)).ToString();
            TextRenderer.DrawText(g, name, this.Font, letter, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            for (int i = 0; i < this.valid.Length; i++)
            {
                Rectangle r = SlotRect(i);
                if (this.valid[i])
                {
                    // Alpha 90 over the letter colour, so filled slots follow the shown or hidden
                    // tint.
                    using (Brush b = new SolidBrush(Color.FromArgb(90, color)))
                    {
                        g.FillRectangle(b, r);
                    }
                }
                // The current slot gets a 2 px frame in the text colour, the others a 1 px grey
                // one.
                using (Pen pen = new Pen(i == this.currIndex ? text : Color.FromArgb(90, 92, 94), i == this.currIndex ? 2f : 1f))
                {
                    g.DrawRectangle(pen, r);
                }
                // Slots are labelled from 1, though indices start at 0.
                TextRenderer.DrawText(g, (i + 1).ToString(), this.Font, r, text,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            // The active frame uses the group colour even when the group is hidden, but is not
            // drawn while disabled.
            if (this._isActive && this.Enabled)
            {
                using (Pen pen = new Pen(GroupColor(this._group), 2f))
                {
                    g.DrawRectangle(pen, 1, 1, this.Width - 3, this.Height - 3);
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TraceGroup
            // 
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Size = new System.Drawing.Size(153, 36);
            this.ResumeLayout(false);
        }
    }
}
