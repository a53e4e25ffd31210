// Stand-in for the outside trend chart control (TRVIEWERLib/AxTRVIEWERLib), an ActiveX control
// that Mono cannot host: a plain Control that keeps 11 curves of (time, value) points and draws
// the visible ones with GDI+ as step lines over a time axis. It offers only what DisplayTrend
// calls: curve visibility, texts and scales, the Y-scale caption, time values, adding and
// deleting points, and the visible X range, which scrolls on when a live point passes its end.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TRVIEWERLib
{
    /// <summary>Number of a curve, 0..10; created from an int by cast.</summary>
    public enum enumCurveNumbers
    {
    }

    /// <summary>Number of a data scale (Y axis); scale 2 is the distance scale.</summary>
    public enum enumDataScaleNumbers
    {
    }
}

namespace AxTRVIEWERLib
{
    using TRVIEWERLib;

    /// <summary>
    /// The trend chart: 11 curves, curve 0 ("OUT") on Y scale 2 (caption "Distance"). X values are
    /// MakeTimeValue units (days since 1899-12-30, as an OLE date). All state lives in fields, so
    /// every member works before the control has a handle.
    /// </summary>
    public class AxTrend : Control, ISupportInitialize
    {
        private const int CCURVES = 11;
        private const enumDataScaleNumbers CSCALE_DISTANCE = (enumDataScaleNumbers)2;

        private static readonly Color[] s_Colors =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal,
            Color.Brown, Color.Magenta, Color.Olive, Color.Navy, Color.Gray
        };

        private readonly List<double>[] m_X = new List<double>[CCURVES];
        private readonly List<double>[] m_Y = new List<double>[CCURVES];
        private readonly bool[] m_Visible = new bool[CCURVES];
        private readonly string[] m_CurveText = new string[CCURVES];
        private readonly enumDataScaleNumbers[] m_CurveScale = new enumDataScaleNumbers[CCURVES];
        private readonly Dictionary<enumDataScaleNumbers, string> m_ScaleText = new Dictionary<enumDataScaleNumbers, string>();
        private double m_XMin;
        private double m_XMax;
        private AxHost.State m_OcxState = null;

        public AxTrend()
        {
            for (int i = 0; i < CCURVES; i++)
            {
                m_X[i] = new List<double>();
                m_Y[i] = new List<double>();
                m_CurveText[i] = "Curve " + i.ToString();
                m_CurveScale[i] = (enumDataScaleNumbers)0;
            }
            m_Visible[0] = true;
            m_CurveText[0] = "OUT";
            m_CurveScale[0] = CSCALE_DISTANCE;
            m_ScaleText[CSCALE_DISTANCE] = "Distance";
            m_XMin = DateTime.Now.ToOADate();
            m_XMax = DateTime.Now.AddMinutes(2).ToOADate();
            BackColor = Color.White;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The designer's saved setup; it is ignored (it arrives as null).</summary>
        public AxHost.State OcxState
        {
            get { return m_OcxState; }
            set { m_OcxState = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public string get_YScText(enumDataScaleNumbers scale)
        {
            string text;
            return m_ScaleText.TryGetValue(scale, out text) ? text : "";
        }

        public void set_YScText(enumDataScaleNumbers scale, string text)
        {
            m_ScaleText[scale] = text ?? "";
            Invalidate();
        }

        public bool get_CurveVisible(enumCurveNumbers curve)
        {
            return m_Visible[(int)curve];
        }

        public void set_CurveVisible(enumCurveNumbers curve, bool visible)
        {
            m_Visible[(int)curve] = visible;
            Invalidate();
        }

        public enumDataScaleNumbers get_CurveRelatedScale(enumCurveNumbers curve)
        {
            return m_CurveScale[(int)curve];
        }

        public string get_CurveText(enumCurveNumbers curve)
        {
            return m_CurveText[(int)curve];
        }

        /// <summary>The time as days since 1899-12-30 with the time of day as fraction.</summary>
        public double MakeTimeValue(short year, short month, short day, short hour, short minute, short second, short millisecond)
        {
            return new DateTime(year, month, day, hour, minute, second, millisecond).ToOADate();
        }

        /// <summary>Appends an X value to the curve; it pairs with the next Y value (count is 1).</summary>
        public void AddXData(enumCurveNumbers curve, ref double x, int count)
        {
            m_X[(int)curve].Add(x);
        }

        /// <summary>
        /// Appends a Y value to the curve (count is 1). A point past the visible range scrolls the
        /// range on; with update the chart is redrawn.
        /// </summary>
        public void AddYData(enumCurveNumbers curve, ref double y, ref int setIndex, bool update, int count)
        {
            int c = (int)curve;
            m_Y[c].Add(y);
            if (m_Y[c].Count <= m_X[c].Count)
            {
                double x = m_X[c][m_Y[c].Count - 1];
                double span = m_XMax - m_XMin;
                if (x > m_XMax && span > 0)
                {
                    m_XMax = x + span / 10;
                    m_XMin = m_XMax - span;
                }
            }
            if (update)
            {
                Invalidate();
            }
        }

        public void DeleteData(enumCurveNumbers curve)
        {
            m_X[(int)curve].Clear();
            m_Y[(int)curve].Clear();
            Invalidate();
        }

        /// <summary>Start of the visible time range, in MakeTimeValue units.</summary>
        public double XScActualRangeMin
        {
            get { return m_XMin; }
            set { m_XMin = value; Invalidate(); }
        }

        /// <summary>End of the visible time range, in MakeTimeValue units.</summary>
        public double XScActualRangeMax
        {
            get { return m_XMax; }
            set { m_XMax = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle plot = new Rectangle(70, 10, Width - 105, Height - 40);
            if (plot.Width < 20 || plot.Height < 20)
            {
                return;
            }
            double xMin = m_XMin;
            double xMax = m_XMax > m_XMin ? m_XMax : m_XMin + 1.0 / 1440;
            double yMin = double.MaxValue;
            double yMax = double.MinValue;
            for (int c = 0; c < CCURVES; c++)
            {
                int n = m_Visible[c] ? Math.Min(m_X[c].Count, m_Y[c].Count) : 0;
                for (int i = 0; i < n; i++)
                {
                    yMin = Math.Min(yMin, m_Y[c][i]);
                    yMax = Math.Max(yMax, m_Y[c][i]);
                }
            }
            if (yMin > yMax)
            {
                yMin = 0;
                yMax = 1;
            }
            if (yMax - yMin < 1e-9)
            {
                yMin -= 0.5;
                yMax += 0.5;
            }
            double margin = (yMax - yMin) * 0.1;
            yMin -= margin;
            yMax += margin;

            using (Pen gridPen = new Pen(Color.Gainsboro))
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat centre = new StringFormat { Alignment = StringAlignment.Center })
            {
                double step = NiceStep((yMax - yMin) / 5);
                for (double v = Math.Ceiling(yMin / step) * step; v <= yMax; v += step)
                {
                    float py = (float)(plot.Bottom - (v - yMin) / (yMax - yMin) * plot.Height);
                    g.DrawLine(gridPen, plot.Left, py, plot.Right, py);
                    g.DrawString((Math.Abs(v) < step / 1000 ? 0 : v).ToString("0.###"), Font, textBrush, plot.Left - 3, py, right);
                }
                for (int i = 0; i <= 4; i++)
                {
                    double v = xMin + (xMax - xMin) * i / 4;
                    float px = plot.Left + plot.Width * i / 4f;
                    g.DrawLine(gridPen, px, plot.Top, px, plot.Bottom);
                    g.DrawString(DateTime.FromOADate(v).ToString("HH:mm:ss"), Font, textBrush, px, plot.Bottom + 4, centre);
                }
                g.DrawRectangle(Pens.Black, plot);
                GraphicsState state = g.Save();
                g.TranslateTransform(12, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                g.DrawString(get_YScText(CSCALE_DISTANCE), Font, textBrush, 0, -6, centre);
                g.Restore(state);
            }

            g.SetClip(Rectangle.Inflate(plot, -1, -1));
            for (int c = 0; c < CCURVES; c++)
            {
                int n = m_Visible[c] ? Math.Min(m_X[c].Count, m_Y[c].Count) : 0;
                if (n == 0)
                {
                    continue;
                }
                List<PointF> points = new List<PointF>();
                for (int i = 0; i < n; i++)
                {
                    double fx = plot.Left + (m_X[c][i] - xMin) / (xMax - xMin) * plot.Width;
                    float px = (float)Math.Max(plot.Left - 2, Math.Min(plot.Right + 2, fx));
                    float py = (float)(plot.Bottom - (m_Y[c][i] - yMin) / (yMax - yMin) * plot.Height);
                    if (i > 0)
                    {
                        points.Add(new PointF(px, points[points.Count - 1].Y));
                    }
                    points.Add(new PointF(px, py));
                }
                using (Pen pen = new Pen(s_Colors[c], 2))
                {
                    if (points.Count > 1)
                    {
                        g.DrawLines(pen, points.ToArray());
                    }
                    PointF last = points[points.Count - 1];
                    g.FillRectangle(pen.Brush, last.X - 2, last.Y - 2, 5, 5);
                }
            }
            g.ResetClip();
        }

        /// <summary>A step of 1, 2 or 5 times a power of ten, at least the given raw step.</summary>
        private static double NiceStep(double raw)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / power;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * power;
        }
    }
}
