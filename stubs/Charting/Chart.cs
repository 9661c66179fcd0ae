// Stand-in for the chart control of System.Windows.Forms.DataVisualization, which Mono leaves
// unimplemented: only the members the viewer uses, drawn plainly (areas side by side, line series as
// polylines over the axis range, an unset end taken from the points shown, stacked bar series as
// horizontal bars, strip lines as dashed lines).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum SeriesChartType { Line, StackedBar }

    public enum AxisType { Primary, Secondary }

    public class Grid
    {
        public Color LineColor { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    public class AxisScaleView
    {
        public double Size { get; set; } = double.NaN;
    }

    public class StripLine
    {
        public Color BorderColor { get; set; }
        public double IntervalOffset { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
    }

    /// <summary>
    /// Only the ends, ScaleView.Size and strip lines of these axes affect the drawing in this stub;
    /// intervals, grids and tick marks are kept but never drawn, and AxisX's title is not shown,
    /// unlike the real chart.
    /// </summary>
    public class Axis
    {
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public string Title { get; set; } = "";
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid { Enabled = false };
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public List<StripLine> StripLines { get; } = new List<StripLine>();

        private double low, high;

        // The ends drawn: Minimum and Maximum, or where one is unset, the smallest or largest value shown
        internal void scale(IEnumerable<double> values)
        {
            List<double> shown = values.DefaultIfEmpty(double.NaN).ToList();
            low = double.IsNaN(Minimum) ? shown.Min() : Minimum;
            high = double.IsNaN(Maximum) ? shown.Max() : Maximum;
        }

        // Position of a value between the low end (at from) and the high end (at to)
        internal float map(double value, float from, float to)
        {
            return (float)(from + (to - from) * (value - low) / (high - low));
        }

        internal bool drawable => high > low;
    }

    public class ChartArea
    {
        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        /// <summary>
        /// Builds a new array on each call, with a fresh axis in the X2 place, so settings made
        /// through Axes[2] are lost; the real ChartArea.Axes returns the area's own AxisX2.
        /// </summary>
        public Axis[] Axes => new[] { AxisX, AxisY, new Axis(), AxisY2 }; // X, Y, X2 (unused), Y2

        /// <summary>
        /// Does nothing in this stub, whereas the real chart recalculates its axis scales from the
        /// data here; this stub rescales its Y axes on each paint instead.
        /// </summary>
        public void RecalculateAxesScale()
        {
        }
    }

    public class DataPoint
    {
        internal double y;
        public Color Color { get; set; }

        /// <summary>
        /// Keeps only the first value; the real SetValueY sets all of the point's Y values.
        /// </summary>
        public void SetValueY(params object[] values)
        {
            y = Convert.ToDouble(values[0]);
        }
    }

    public class DataPointCollection : List<DataPoint>
    {
        /// <summary>
        /// Keeps only y[0]; the real Add stores all the Y values given.
        /// </summary>
        public void Add(params double[] y)
        {
            Add(new DataPoint { y = y[0] });
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// Defaults to black in this stub; a real series starts with an empty color and takes one
        /// from the chart's palette.
        /// </summary>
        public Color Color { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public int BorderWidth { get; set; } = 1;
        public AxisType YAxisType { get; set; }
        public bool Enabled { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class Chart : Control
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Series> Series { get; } = new List<Series>();

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            // The viewer changes points without asking for a repaint, so the chart repaints itself
            Timer repaint = new Timer { Interval = 100, Enabled = true };
            repaint.Tick += (sender, e) => Invalidate();
            Disposed += (sender, e) => repaint.Dispose();
        }

        private static Pen pen(Color color, int width, ChartDashStyle style)
        {
            return new Pen(color, width) { DashStyle = new[] { DashStyle.Solid, DashStyle.Dash, DashStyle.DashDot, DashStyle.DashDotDot, DashStyle.Dot, DashStyle.Solid }[(int)style] };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float width = (float)ClientSize.Width / Math.Max(1, ChartAreas.Count);
            for (int a = 0; a < ChartAreas.Count; a++)
            {
                ChartArea area = ChartAreas[a];
                RectangleF frame = new RectangleF(a * width + 4, Font.Height + 4, width - 8, ClientSize.Height - Font.Height - 8);
                if (frame.Width <= 0 || frame.Height <= 0) continue;
                g.DrawString(area.AxisY.Title, Font, Brushes.Black, frame.Left, 2);
                g.DrawString(area.AxisY2.Title, Font, Brushes.Black, frame.Right - g.MeasureString(area.AxisY2.Title, Font).Width, 2);
                g.DrawRectangle(Pens.Gray, frame.X, frame.Y, frame.Width, frame.Height);
                g.SetClip(frame);
                var series = Series.Where(s => s.Enabled && (s.ChartArea == area.Name || s.ChartArea == "" && a == 0)).ToList();
                double[] stacked = new double[series.Select(s => s.Points.Count).DefaultIfEmpty().Max()];
                // The points a series shows: of a line series, the last ScaleView.Size of them
                Func<Series, IEnumerable<DataPoint>> shown = s => s.ChartType != SeriesChartType.Line || double.IsNaN(area.AxisX.ScaleView.Size) ? s.Points
                    : s.Points.Skip(Math.Max(0, s.Points.Count - (int)area.AxisX.ScaleView.Size));
                area.AxisY.scale(series.Where(s => s.YAxisType == AxisType.Primary).SelectMany(shown).Select(p => p.y));
                area.AxisY2.scale(series.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(shown).Select(p => p.y));
                foreach (Series s in series)
                {
                    Axis axis = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                    if (!axis.drawable) continue;
                    if (s.ChartType == SeriesChartType.Line)
                    {
                        double size = double.IsNaN(area.AxisX.ScaleView.Size) ? s.Points.Count : area.AxisX.ScaleView.Size;
                        PointF[] line = shown(s).Select((p, i) => new PointF(frame.Left + i * frame.Width / (float)Math.Max(1, size - 1),
                            axis.map(p.y, frame.Bottom, frame.Top))).ToArray();
                        using (Pen p = pen(s.Color, s.BorderWidth, s.BorderDashStyle))
                        {
                            if (line.Length > 1) g.DrawLines(p, line);
                        }
                        continue;
                    }
                    // Bars run from the end of the series stacked before, point 0 at the bottom
                    float row = frame.Height / Math.Max(1, s.Points.Count);
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        float x0 = axis.map(stacked[i], frame.Left, frame.Right), x1 = axis.map(stacked[i] + s.Points[i].y, frame.Left, frame.Right);
                        using (Brush b = new SolidBrush(s.Points[i].Color.IsEmpty ? s.Color : s.Points[i].Color))
                        {
                            g.FillRectangle(b, Math.Min(x0, x1), frame.Bottom - (i + 0.8f) * row, Math.Abs(x1 - x0), row * 0.6f);
                        }
                        stacked[i] += s.Points[i].y;
                    }
                }
                foreach (Axis axis in new[] { area.AxisY, area.AxisY2 }.Where(x => x.drawable))
                {
                    foreach (StripLine strip in axis.StripLines)
                    {
                        float y = axis.map(strip.IntervalOffset, frame.Bottom, frame.Top);
                        using (Pen p = pen(strip.BorderColor, 1, strip.BorderDashStyle))
                        {
                            g.DrawLine(p, frame.Left, y, frame.Right, y);
                        }
                    }
                }
                g.ResetClip();
            }
        }
    }
}
