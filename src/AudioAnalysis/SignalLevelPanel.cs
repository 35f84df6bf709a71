/*
 * Custom-painted stereo level meter. Callers pass levels in dB, which are clamped to -96..0. Each
 * level is drawn as a coloured bar with a dB readout, left channel in the top half and right in
 * the bottom. isUpdate starts false, so levels stay empty until AllowUpdateLevel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Two horizontal level bars, left channel above right, on a -96..0 dB scale with the value
    /// in dB beside each. DoNotUpdateLevel empties the bars and ignores updates until
    /// AllowUpdateLevel.
    /// </summary>
    public class SignalLevelPanel : Control
    {
        private const float MinDb = -96;
        private const int TextWidth = 64;
        private bool isUpdate = false;
        private float leftLevel = MinDb;
        private float rightLevel = MinDb;

        public SignalLevelPanel()
        {
            InitializeComponent();
        }

        public void UpdateLevel(float leftCh, float rightCh)
        {
            if (!this.isUpdate)
            {
                return;
            }
            // Clamped so the bar stays inside its frame: +2 dB draws full and -120 dB draws empty.
            this.leftLevel = Math.Max(MinDb, Math.Min(0, leftCh));
            this.rightLevel = Math.Max(MinDb, Math.Min(0, rightCh));
            this.Invalidate();
        }

        public void DoNotUpdateLevel()
        {
            this.isUpdate = false;
            // Reset to the floor so the bars empty and read -inf dB.
            this.leftLevel = MinDb;
            this.rightLevel = MinDb;
            this.Invalidate();
        }

        public void AllowUpdateLevel()
        {
            this.isUpdate = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Each channel gets half the height; with an odd height, the last pixel row stays
            // unpainted.
            int rowHeight = this.Height / 2;
            PaintBar(e.Graphics, new Rectangle(0, 0, this.Width, rowHeight), this.leftLevel);
            PaintBar(e.Graphics, new Rectangle(0, rowHeight, this.Width, rowHeight), this.rightLevel);
        }

        private void PaintBar(Graphics g, Rectangle row, float level)
        {
            // The bar is half the row high and centred vertically. TextWidth plus margins stays
            // free on the right for the readout.
            Rectangle bar = new Rectangle(row.Left + 2, row.Top + row.Height / 4, row.Width - TextWidth - 6, row.Height / 2);
            using (Brush back = new SolidBrush(Color.FromArgb(40, 42, 44)))
            {
                g.FillRectangle(back, bar);
            }
            // Linear in dB: -48 dB fills half the bar, 0 dB all of it.
            int width = (int)(bar.Width * (level - MinDb) / -MinDb);
            // Red above -3 dB, yellow above -12 dB, green otherwise.
            Color color = level > -3 ? Color.FromArgb(230, 80, 80) : (level > -12 ? Color.FromArgb(230, 210, 70) : Color.FromArgb(80, 200, 90));
            using (Brush fill = new SolidBrush(color))
            {
                g.FillRectangle(fill, bar.Left, bar.Top, width, bar.Height);
            }
            using (Pen pen = new Pen(Color.FromArgb(90, 92, 94)))
            {
                g.DrawRectangle(pen, bar);
                // Seven tick marks under the bar, every 12 dB from -84 to -12.
                for (int db = -84; db < 0; db += 12)
                {
                    int x = bar.Left + (int)(bar.Width * (db - MinDb) / -MinDb);
                    g.DrawLine(pen, x, bar.Bottom, x, bar.Bottom + 3);
                }
            }
            // Any level at the floor, including inputs clamped up to -96, reads -inf dB.
            string text = level <= MinDb ? "-inf dB" : string.Format("{0:0.0} dB", level);
            Rectangle textRect = new Rectangle(bar.Right + 4, row.Top, TextWidth, row.Height);
            TextRenderer.DrawText(g, text, this.Font, textRect, Color.White,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SignalLevelPanel
            // 
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.Size = new System.Drawing.Size(339, 72);
            this.ResumeLayout(false);
        }
    }
}
