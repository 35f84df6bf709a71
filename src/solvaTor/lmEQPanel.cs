using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using lmCore;
using lmEQ;
using lmUtility;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// The EQ graph FormMain shares between its pages. A Binding...Module call picks the bands and
    /// the filter points it shows: the response of each band, the high-pass and low-pass filters
    /// and their sum, over a log frequency axis (20 Hz .. 20 kHz) and a dB axis. Filter 0 is the
    /// high-pass point and filter 1 the low-pass point. Dragging a filter point moves its
    /// frequency index and raises the handler given to RegisterFilterChangeEventHandler.
    /// In the RTA display modes the analyser draws the view (PaintRTA).
    /// </summary>
    public partial class lmEQPanel : Panel
    {
        public const double MinFreq = 20.0;
        public const double MaxFreq = 20000.0;
        public const double MinDb = -18.0;
        public const double MaxDb = 18.0;

        private const int PointRadius = 7;
        private const int CurveSteps = 300;

        /// <summary>
        /// Q of a plain second-order (12 dB/oct) Butterworth section.
        /// </summary>
        private const double ButterworthQ = 0.70710678;

        private static readonly Color[] bandColors =
        {
            Color.FromArgb(230, 80, 80), Color.FromArgb(240, 150, 60), Color.FromArgb(230, 210, 70),
            Color.FromArgb(120, 210, 80), Color.FromArgb(70, 200, 170), Color.FromArgb(70, 160, 230),
            Color.FromArgb(120, 110, 230), Color.FromArgb(200, 100, 220), Color.FromArgb(230, 110, 160),
            Color.FromArgb(170, 170, 170),
        };

        private static readonly double[] gridFreqs =
        {
            20, 30, 40, 50, 60, 70, 80, 90, 100, 200, 300, 400, 500, 600, 700, 800, 900,
            1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000, 10000, 20000,
        };

        private static readonly double[] labelFreqs = { 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000, 20000 };

        private static readonly Color gridColor = Color.FromArgb(50, 52, 54);
        private static readonly Color axisColor = Color.FromArgb(90, 92, 94);
        private static readonly Color textColor = Color.FromArgb(160, 160, 160);
        private static readonly Color filterColor = Color.FromArgb(0, 190, 255);
        private static readonly Color disabledColor = Color.FromArgb(100, 100, 100);

        /// <summary>
        /// One filter point on the graph, with the range of frequency indices a drag may reach
        /// and the Q of each second-order section of the filter.
        /// </summary>
        private class FilterSlot
        {
            public lmFilterPoint point;
            public short minIndex;
            public short maxIndex;
            public double[] qs = { ButterworthQ };

            public bool isHighpass { get { return point.fType == lmFPointType.Highpass; } }
        }

        private IContainer components = null;

        private DisplayMode _displayMode = DisplayMode.EQ;
        private bool _isAuto;
        private bool _isEQPass;

        private IList<lmEQ.lmEQ> bands;
        private readonly List<FilterSlot> filters = new List<FilterSlot>();
        /// <summary>
        /// Re-reads the filter points from the bound module (UpdateFilterPoint).
        /// </summary>
        private Action readFilters;

        private int _activeEQIndex = -1;
        private int _activeFilterIndex = -1;
        private int dragFilterIndex = -1;

        private EventHandler filterChangeEventHandler;

        public lmEQPanel()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region Properties

        /// <summary>
        /// EQ draws the graph; the RTA modes leave the drawing to the analyser.
        /// </summary>
        public DisplayMode displayMode
        {
            get { return this._displayMode; }
            set
            {
                this._displayMode = value;
                this.dragFilterIndex = -1;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Auto (locked) mode: the points are drawn hollow and cannot be dragged.
        /// </summary>
        public bool isAuto
        {
            get { return this._isAuto; }
            set
            {
                this._isAuto = value;
                this.dragFilterIndex = -1;
                this.Invalidate();
            }
        }

        /// <summary>
        /// EQ pass (bypass): the bands are drawn grey and left out of the sum curve.
        /// </summary>
        public bool isEQPass
        {
            get { return this._isEQPass; }
            set
            {
                this._isEQPass = value;
                this.Invalidate();
            }
        }

        protected int activeFilterIndex { get { return this._activeFilterIndex; } }

        #endregion

        #region Binding

        public void BindingMusicModule(lmMusicModule module)
        {
            this.bands = module.EQs;
            short[] range = { 0, ParamLabelHelper.MaxMusicHpfFreqIndex };
            this.readFilters = () => this.ReadFilters(module.FilterPoints, range, null);
            this.Rebound();
        }

        public void BindingDEQModule(lmMusicDEQModule module)
        {
            this.bands = module.EQs;
            this.readFilters = () => this.ReadFilters(new lmFilterPoint[0], null, null);
            this.Rebound();
        }

        public void BindingMICModule(lmMICModule module)
        {
            this.bands = module.EQs;
            short[] range = { 0, ParamLabelHelper.MaxMicHpfFreqIndex };
            this.readFilters = () => this.ReadFilters(module.FilterPoints, range, null);
            this.Rebound();
        }

        /// <summary>
        /// The effect page shows the echo's bands and its high-pass and low-pass filters; the
        /// low-pass point is numbered echoLPF + lpfIndexOffset.
        /// </summary>
        public void BindingEffectModule(lmEchoEffect echo, lmReverbEffect reverb)
        {
            this.bands = echo.EQs;
            short[] range =
            {
                0, ParamLabelHelper.MaxEffectHpfFreqIndex,
                echo.lpfIndexOffset, (short)(echo.lpfIndexOffset + ParamLabelHelper.MaxEffectLpfFreqIndex),
            };
            this.readFilters = () => this.ReadFilters(echo.FilterPoints, range, null);
            this.Rebound();
        }

        public void BindingOutputModule(lmOutputModule module)
        {
            this.BindingOutput(module);
        }

        public void BindingAUXModule(lmAUXModule module)
        {
            this.BindingOutput(module);
        }

        /// <summary>
        /// Output and AUX pages: the output's bands and its high-pass and low-pass filters with
        /// their modes; the low-pass point is numbered lpfFreq + lpfIndexOffset.
        /// </summary>
        private void BindingOutput(lmOutputBase module)
        {
            this.bands = module.EQs;
            short[] range =
            {
                0, ParamLabelHelper.MaxOutputHpfFreqIndex,
                module.lpfIndexOffset, (short)(module.lpfIndexOffset + ParamLabelHelper.MaxOutputLpfFreqIndex),
            };
            this.readFilters = () => this.ReadFilters(module.FilterPoints, range,
                new[] { FilterQs(module.hpfType, module.hpfQ), FilterQs(module.lpfType, module.lpfQ) });
            this.Rebound();
        }

        /// <summary>
        /// Takes the module's filter points (read afresh from its stored values), the index range
        /// a drag may reach (min and max per point) and the Q of each filter's sections
        /// (one second-order Butterworth section when none are given).
        /// </summary>
        private void ReadFilters(lmFilterPoint[] points, short[] range, double[][] qs)
        {
            this.filters.Clear();
            for (int i = 0; i < points.Length; i++)
            {
                this.filters.Add(new FilterSlot
                {
                    point = points[i],
                    minIndex = range[2 * i],
                    maxIndex = range[2 * i + 1],
                    qs = qs != null ? qs[i] : new[] { ButterworthQ },
                });
            }
        }

        private void Rebound()
        {
            this.dragFilterIndex = -1;
            this.readFilters();
            this.Invalidate();
        }

        #endregion

        #region Selection and updates

        /// <summary>
        /// Highlights band index and clears the filter selection.
        /// </summary>
        public void ActiveEQ(int index)
        {
            this._activeEQIndex = index;
            this._activeFilterIndex = -1;
            this.Invalidate();
        }

        /// <summary>
        /// Highlights filter point index (0 the high-pass, 1 the low-pass) and clears the band
        /// selection.
        /// </summary>
        public void ActiveFilter(int index)
        {
            this._activeFilterIndex = index;
            this._activeEQIndex = -1;
            this.Invalidate();
        }

        /// <summary>
        /// The handler receives FilterChangedEventArgs when a filter point is dragged. It replaces
        /// the one registered before, so only the page on show receives it.
        /// </summary>
        public void RegisterFilterChangeEventHandler(EventHandler handler)
        {
            this.filterChangeEventHandler = handler;
        }

        /// <summary>
        /// Re-reads the filter points from the bound module.
        /// </summary>
        public void UpdateFilterPoint()
        {
            if (this.readFilters != null)
                this.readFilters();
        }

        public void UpdateDisplay()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Redraws every band after a reset.
        /// </summary>
        public void UpdateAllEQ()
        {
            this.UpdateFilterPoint();
            this.Invalidate();
        }

        public void UpdateAllEQPoints()
        {
            this.UpdateAllEQ();
        }

        #endregion

        #region Response

        /// <summary>
        /// Q of each second-order section of an output filter: Butterworth and Bessel are one
        /// 12 dB/oct section, Linkwitz-Riley is two Butterworth sections (24 dB/oct, -6 dB at the
        /// corner) and VariableQ is one section with the Q at qIndex in filter_qs.
        /// </summary>
        private static double[] FilterQs(lmFMode mode, int qIndex)
        {
            switch (mode)
            {
                case lmFMode.Bessel:
                    return new[] { 0.57735027 };
                case lmFMode.LinkwitzRiley:
                    return new[] { ButterworthQ, ButterworthQ };
                case lmFMode.VariableQ:
                    return new double[] { lmEQData.filter_qs[Math.Max(0, Math.Min(qIndex, lmEQData.filter_qs.Length - 1))] };
                default:
                    return new[] { ButterworthQ };
            }
        }

        /// <summary>
        /// Response of band eq at freq, in dB: a peaking section with the band's Q, or a shelf
        /// with the band's slope S.
        /// </summary>
        private static double BandDb(lmEQ.lmEQ eq, double freq)
        {
            switch (eq.type)
            {
                case lmEQType.LowShelf:
                    return lmEQResponse.SectionDb(lmBiquadShape.LowShelf, eq.freq, eq.gain, eq.QValue, true, freq);
                case lmEQType.HighShelf:
                    return lmEQResponse.SectionDb(lmBiquadShape.HighShelf, eq.freq, eq.gain, eq.QValue, true, freq);
                default:
                    return lmEQResponse.SectionDb(lmBiquadShape.Peaking, eq.freq, eq.gain, eq.QValue, false, freq);
            }
        }

        /// <summary>
        /// Centre frequency in Hz of a filter point, or NaN when the filter is off (a high-pass
        /// index of 0, a low-pass index at maxFilterFreqIndex or above).
        /// </summary>
        private static double FilterFreq(FilterSlot slot)
        {
            int index = slot.point.EQ.freqIndex;
            if (slot.isHighpass ? index <= 0 : index >= lmEQBaseData.maxFilterFreqIndex)
                return double.NaN;
            index = Math.Max(0, Math.Min(index, lmEQData.filter_freqs.Length - 1));
            return lmEQData.filter_freqs[index];
        }

        private double FilterDb(int filterIndex, double freq)
        {
            FilterSlot slot = this.filters[filterIndex];
            double f0 = FilterFreq(slot);
            if (double.IsNaN(f0))
                return 0;
            return lmEQResponse.FilterDb(slot.isHighpass, f0, slot.qs, freq);
        }

        /// <summary>
        /// The sum of every band (unless EQ pass is on) and every filter at freq, in dB.
        /// </summary>
        protected double TotalDb(double freq)
        {
            double db = 0;
            if (this.bands != null && !this._isEQPass)
            {
                foreach (lmEQ.lmEQ eq in this.bands)
                    db += BandDb(eq, freq);
            }
            for (int i = 0; i < this.filters.Count; i++)
                db += this.FilterDb(i, freq);
            return db;
        }

        #endregion

        #region Geometry

        private Rectangle PlotRect
        {
            get
            {
                Rectangle r = this.ClientRectangle;
                return new Rectangle(r.Left + 40, r.Top + 10, Math.Max(1, r.Width - 55), Math.Max(1, r.Height - 32));
            }
        }

        protected float FreqToX(double freq)
        {
            Rectangle plot = this.PlotRect;
            double t = Math.Log(freq / MinFreq) / Math.Log(MaxFreq / MinFreq);
            return (float)(plot.Left + t * plot.Width);
        }

        protected double XToFreq(float x)
        {
            Rectangle plot = this.PlotRect;
            double t = (x - plot.Left) / plot.Width;
            t = Math.Max(0.0, Math.Min(1.0, t));
            return MinFreq * Math.Pow(MaxFreq / MinFreq, t);
        }

        private float DbToY(double db)
        {
            Rectangle plot = this.PlotRect;
            db = Math.Max(MinDb - 3, Math.Min(MaxDb + 3, db));
            return (float)(plot.Top + (MaxDb - db) / (MaxDb - MinDb) * plot.Height);
        }

        /// <summary>
        /// Where filter point index is drawn: at its frequency on the 0 dB line, or at the edge of
        /// the axis while the filter is off.
        /// </summary>
        protected PointF FilterPointLocation(int index)
        {
            FilterSlot slot = this.filters[index];
            double f0 = FilterFreq(slot);
            if (double.IsNaN(f0))
                f0 = slot.isHighpass ? MinFreq : MaxFreq;
            f0 = Math.Max(MinFreq, Math.Min(MaxFreq, f0));
            return new PointF(this.FreqToX(f0), this.DbToY(0));
        }

        private int HitFilter(Point p)
        {
            for (int i = this.filters.Count - 1; i >= 0; i--)
            {
                PointF c = this.FilterPointLocation(i);
                float dx = p.X - c.X, dy = p.Y - c.Y;
                if (dx * dx + dy * dy <= (PointRadius + 3) * (PointRadius + 3))
                    return i;
            }
            return -1;
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (this._displayMode != DisplayMode.EQ || this._isAuto || e.Button != MouseButtons.Left)
                return;

            int index = this.HitFilter(e.Location);
            if (index >= 0)
            {
                this.dragFilterIndex = index;
                this.ActiveFilter(index);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragFilterIndex < 0 || this.dragFilterIndex >= this.filters.Count)
                return;

            FilterSlot slot = this.filters[this.dragFilterIndex];
            short index = lmEQData.CalcFilterFreqIndex((float)this.XToFreq(e.X));
            index = Math.Max(slot.minIndex, Math.Min(slot.maxIndex, index));
            if (index == slot.point.EQ.freqIndex)
                return;

            slot.point.EQ.freqIndex = index;
            this.Invalidate();
            if (this.filterChangeEventHandler != null)
                this.filterChangeEventHandler(this, new FilterChangedEventArgs(slot.point));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.dragFilterIndex = -1;
        }

        #endregion

        #region Paint

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            switch (this._displayMode)
            {
                case DisplayMode.EQ:
                    this.PaintEQ(g);
                    break;
                case DisplayMode.RTA_SPECTRUM:
                case DisplayMode.RTA_TRANSFER:
                    this.PaintRTA(g);
                    break;
            }
        }

        /// <summary>
        /// The analyser's views; the analyser's part of this class supplies the body.
        /// </summary>
        partial void PaintRTA(Graphics g);

        private void PaintEQ(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            this.PaintGrid(g);

            Rectangle plot = this.PlotRect;
            Region oldClip = g.Clip;
            g.SetClip(plot);

            // Bands, then filters, then the sum on top.
            if (this.bands != null)
            {
                for (int i = 0; i < this.bands.Count; i++)
                {
                    lmEQ.lmEQ eq = this.bands[i];
                    bool active = i == this._activeEQIndex;
                    Color c = this._isEQPass ? disabledColor : bandColors[i % bandColors.Length];
                    PointF[] pts = this.Curve(f => BandDb(eq, f));
                    if (active)
                    {
                        using (GraphicsPath path = this.AreaPath(pts))
                        using (Brush b = new SolidBrush(Color.FromArgb(60, c)))
                            g.FillPath(b, path);
                    }
                    using (Pen pen = new Pen(Color.FromArgb(active ? 255 : 150, c), active ? 2f : 1f))
                        g.DrawLines(pen, pts);
                }
            }

            for (int i = 0; i < this.filters.Count; i++)
            {
                int fi = i;
                bool active = i == this._activeFilterIndex;
                PointF[] pts = this.Curve(f => this.FilterDb(fi, f));
                using (Pen pen = new Pen(Color.FromArgb(active ? 255 : 150, filterColor), active ? 2f : 1f))
                    g.DrawLines(pen, pts);
            }

            using (Pen pen = new Pen(Color.White, 2.5f))
                g.DrawLines(pen, this.Curve(this.TotalDb));

            g.Clip = oldClip;

            this.PaintPoints(g);
        }

        private PointF[] Curve(Func<double, double> response)
        {
            Rectangle plot = this.PlotRect;
            PointF[] pts = new PointF[CurveSteps + 1];
            for (int i = 0; i <= CurveSteps; i++)
            {
                float x = plot.Left + (float)plot.Width * i / CurveSteps;
                pts[i] = new PointF(x, this.DbToY(response(this.XToFreq(x))));
            }
            return pts;
        }

        private GraphicsPath AreaPath(PointF[] pts)
        {
            GraphicsPath path = new GraphicsPath();
            float y0 = this.DbToY(0);
            path.AddLine(pts[0].X, y0, pts[0].X, pts[0].Y);
            path.AddLines(pts);
            path.AddLine(pts[pts.Length - 1].X, pts[pts.Length - 1].Y, pts[pts.Length - 1].X, y0);
            path.CloseFigure();
            return path;
        }

        private void PaintGrid(Graphics g)
        {
            Rectangle plot = this.PlotRect;
            using (Pen gridPen = new Pen(gridColor))
            using (Pen axisPen = new Pen(axisColor))
            using (Brush textBrush = new SolidBrush(textColor))
            using (StringFormat sf = new StringFormat())
            {
                this.PaintFreqGrid(g, gridPen, textBrush);

                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                for (double db = MinDb; db <= MaxDb; db += 6)
                {
                    float y = this.DbToY(db);
                    g.DrawLine(db == 0 ? axisPen : gridPen, plot.Left, y, plot.Right, y);
                    g.DrawString(db.ToString("0"), this.Font, textBrush, plot.Left - 4, y, sf);
                }

                g.DrawRectangle(axisPen, plot);
            }
        }

        /// <summary>
        /// The frequency grid and its labels under the plot, which the EQ and RTA views share.
        /// </summary>
        private void PaintFreqGrid(Graphics g, Pen gridPen, Brush textBrush)
        {
            Rectangle plot = this.PlotRect;
            using (StringFormat sf = new StringFormat())
            {
                foreach (double f in gridFreqs)
                {
                    float x = this.FreqToX(f);
                    g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                }

                sf.Alignment = StringAlignment.Center;
                foreach (double f in labelFreqs)
                {
                    float x = this.FreqToX(f);
                    string text = f >= 1000 ? (f / 1000).ToString("0") + "k" : f.ToString("0");
                    g.DrawString(text, this.Font, textBrush, x, plot.Bottom + 3, sf);
                }
            }
        }

        private void PaintPoints(Graphics g)
        {
            using (Brush textBrush = new SolidBrush(Color.Black))
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                if (this.bands != null)
                {
                    for (int i = 0; i < this.bands.Count; i++)
                    {
                        lmEQ.lmEQ eq = this.bands[i];
                        double f = Math.Max(MinFreq, Math.Min(MaxFreq, eq.freq));
                        PointF c = new PointF(this.FreqToX(f), this.DbToY(BandDb(eq, f)));
                        Color color = this._isEQPass ? disabledColor : bandColors[i % bandColors.Length];
                        this.PaintPoint(g, c, color, i == this._activeEQIndex, (i + 1).ToString(), textBrush, sf);
                    }
                }

                for (int i = 0; i < this.filters.Count; i++)
                {
                    this.PaintPoint(g, this.FilterPointLocation(i), filterColor, i == this._activeFilterIndex,
                        this.filters[i].isHighpass ? "H" : "L", textBrush, sf);
                }
            }
        }

        private void PaintPoint(Graphics g, PointF c, Color color, bool active, string text, Brush textBrush, StringFormat sf)
        {
            float r = active ? PointRadius + 2 : PointRadius;
            RectangleF rect = new RectangleF(c.X - r, c.Y - r, 2 * r, 2 * r);
            if (this._isAuto)
            {
                using (Pen pen = new Pen(color, active ? 2f : 1f))
                    g.DrawEllipse(pen, rect);
                return;
            }

            using (Brush b = new SolidBrush(color))
                g.FillEllipse(b, rect);
            if (active)
                g.DrawEllipse(Pens.White, rect);
            g.DrawString(text, this.Font, textBrush, rect, sf);
        }

        #endregion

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
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // lmEQPanel
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "lmEQPanel";
            this.Size = new System.Drawing.Size(1252, 388);
            this.ResumeLayout(false);
        }
    }
}
