// Stand-in for the TeeChart ActiveX chart: it keeps the series that the program adds and paints each
// one as a line under the left axis range, with its title. Nothing more.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TeeChart
{
    public enum ESeriesClass
    {
        scFastLine
    }
}

namespace AxTeeChart
{
    public class AxTChart : Control
    {
        private static readonly Color[] Colors = { Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta };
        private List<ChartSeries> series = new List<ChartSeries>();

        public AxTChart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Axis = new ChartAxes();
        }

        public ChartAxes Axis { get; private set; }

        public int SeriesCount
        {
            get { return series.Count; }
        }

        /// <summary>
        /// The kind argument is ignored in this stub, so every series is the same line series;
        /// TeeChart creates a series of the class that is passed.
        /// </summary>
        public int AddSeries(TeeChart.ESeriesClass kind)
        {
            series.Add(new ChartSeries(this));
            Invalidate();
            return series.Count - 1;
        }

        public ChartSeries Series(int index)
        {
            return series[index];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle plot = new Rectangle(50, 10, Width - 200, Height - 30);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            double min = Axis.Left.Minimum, max = Axis.Left.Maximum;
            e.Graphics.DrawRectangle(Pens.Gray, plot);
            e.Graphics.DrawString(max.ToString("0.0"), Font, Brushes.Black, 2, plot.Top);
            e.Graphics.DrawString(min.ToString("0.0"), Font, Brushes.Black, 2, plot.Bottom - Font.Height);
            double lastX = 1;
            foreach (ChartSeries s in series)
                foreach (PointF p in s.Points)
                    lastX = Math.Max(lastX, p.X);
            for (int i = 0; i < series.Count; i++)
            {
                e.Graphics.SetClip(plot);
                using (Pen pen = new Pen(Colors[i % Colors.Length], 2))
                {
                    List<PointF> points = new List<PointF>();
                    foreach (PointF p in series[i].Points)
                        points.Add(new PointF(plot.Left + (float)(p.X / lastX * plot.Width), plot.Bottom - (float)((p.Y - min) / (max - min) * plot.Height)));
                    if (points.Count > 1)
                        e.Graphics.DrawLines(pen, points.ToArray());
                    e.Graphics.ResetClip();
                    e.Graphics.DrawLine(pen, plot.Right + 10, plot.Top + 8 + i * 20, plot.Right + 30, plot.Top + 8 + i * 20);
                }
                e.Graphics.DrawString(series[i].Title, Font, Brushes.Black, plot.Right + 34, plot.Top + i * 20);
            }
        }
    }

    public class ChartSeries
    {
        private Control owner;

        public ChartSeries(Control owner)
        {
            this.owner = owner;
            Points = new List<PointF>();
        }

        internal List<PointF> Points { get; private set; }

        private string title;

        public string Title
        {
            get { return title; }
            set { title = value; owner.Invalidate(); }
        }

        /// <summary>
        /// This stub drops the label and colour and keeps only x and y, as floats; TeeChart stores
        /// the label and colour with the point.
        /// </summary>
        public void AddXY(double x, double y, string label, int color)
        {
            Points.Add(new PointF((float)x, (float)y));
            owner.Invalidate();
        }

        public void Clear()
        {
            Points.Clear();
            owner.Invalidate();
        }
    }

    public class ChartAxes
    {
        public ChartAxes()
        {
            Left = new ChartAxis();
        }

        public ChartAxis Left { get; private set; }
    }

    public class ChartAxis
    {
        public ChartAxis()
        {
            Maximum = 100;
        }

        internal double Minimum { get; private set; }

        internal double Maximum { get; private set; }

        public void SetMinMax(double min, double max)
        {
            Minimum = min;
            Maximum = max;
        }
    }
}
