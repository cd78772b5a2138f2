// Stand-in for DevExpress XtraCharts: a chart control that draws its first series, as a pie
// with percentages for pie views and as bars otherwise, from the series' points or from its
// data source, in the colours of the chosen palette.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, Line, Area, Pie, Pie3D, Doughnut }
    public enum PieExplodeMode { None, All }
    public enum FillMode { Empty, Solid, Gradient, Hatch }
    public enum PieSeriesLabelPosition { Inside, Outside, TwoColumns }
    public enum PointView { Argument, Values, ArgumentAndValues }
    public enum NumericFormat { General, Number, Percent }

    public class NumericOptions
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; }
    }

    public class PointOptions
    {
        public PointOptions()
        {
            ValueNumericOptions = new NumericOptions();
        }

        public PointView PointView { get; set; }
        public NumericOptions ValueNumericOptions { get; private set; }
    }

    public class PiePointOptions : PointOptions
    {
    }

    public class BorderOptions
    {
        public Color Color { get; set; }
    }

    public class FillStyleOptions
    {
        public FillMode FillMode { get; set; }
    }

    public class SeriesLabelBase : ISupportInitialize
    {
        public SeriesLabelBase()
        {
            Border = new BorderOptions();
            FillStyle = new FillStyleOptions();
            TextColor = Color.Black;
        }

        public bool Antialiasing { get; set; }
        public Color BackColor { get; set; }
        public BorderOptions Border { get; private set; }
        public FillStyleOptions FillStyle { get; private set; }
        public Font Font { get; set; }
        public bool LineVisible { get; set; }
        public Color TextColor { get; set; }
        public bool Visible { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Pie3DSeriesLabel : SeriesLabelBase
    {
        public PieSeriesLabelPosition Position { get; set; }
    }

    public class SeriesViewBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Pie3DSeriesView : SeriesViewBase
    {
        public PieExplodeMode ExplodeMode { get; set; }
    }

    public class SideBySideBarSeriesView : SeriesViewBase
    {
    }

    public class LineSeriesView : SeriesViewBase
    {
    }

    public class SeriesPoint
    {
        public SeriesPoint(object argument, params object[] values)
        {
            Argument = argument;
            Values = values.Select(v => v == null ? 0d : Convert.ToDouble(v)).ToArray();
        }

        public object Argument { get; private set; }
        public double[] Values { get; private set; }
    }

    public class SeriesPointCollection : List<SeriesPoint>
    {
        public new void AddRange(IEnumerable<SeriesPoint> points)
        {
            base.AddRange(points);
        }
    }

    public class DataMemberCollection : List<string>
    {
        public void AddRange(string[] members)
        {
            Clear();
            base.AddRange(members);
        }
    }

    public class Series : ISupportInitialize
    {
        public Series() : this(string.Empty, ViewType.Bar) { }

        public Series(string name, ViewType viewType)
        {
            Name = name;
            ViewType = viewType;
            Points = new SeriesPointCollection();
            ValueDataMembers = new DataMemberCollection();
            // Line and Area series get a bar view in this stub, so they are drawn as bars. In
            // DevExpress a Line series gets a LineSeriesView and is drawn as a line.
            View = viewType == ViewType.Pie || viewType == ViewType.Pie3D || viewType == ViewType.Doughnut ? new Pie3DSeriesView() : (SeriesViewBase)new SideBySideBarSeriesView();
        }

        public string Name { get; set; }
        public ViewType ViewType { get; private set; }
        public object DataSource { get; set; }
        public string ArgumentDataMember { get; set; }
        public DataMemberCollection ValueDataMembers { get; private set; }
        public SeriesLabelBase Label { get; set; }
        public PointOptions LegendPointOptions { get; set; }
        public PointOptions PointOptions { get; set; }
        public SeriesPointCollection Points { get; private set; }
        public bool SynchronizePointOptions { get; set; }
        public SeriesViewBase View { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// The points to draw: those of the data source when one is bound, else those added.
        /// </summary>
        internal IList<SeriesPoint> GetPoints()
        {
            var source = DataSource as IEnumerable;
            if (source == null || string.IsNullOrEmpty(ArgumentDataMember) || ValueDataMembers.Count == 0)
            {
                return Points;
            }
            var points = new List<SeriesPoint>();
            foreach (object item in source)
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                points.Add(new SeriesPoint(properties[ArgumentDataMember].GetValue(item), properties[ValueDataMembers[0]].GetValue(item)));
            }
            return points;
        }
    }

    public class SeriesCollection : List<Series>
    {
    }

    public class PaletteRepository
    {
        internal static readonly Dictionary<string, Color[]> Palettes = new Dictionary<string, Color[]>
        {
            { "Default", new[] { Color.SteelBlue, Color.IndianRed, Color.OliveDrab, Color.Goldenrod } },
            { "Urban", new[] { Color.FromArgb(93, 115, 126), Color.FromArgb(200, 120, 80), Color.FromArgb(140, 160, 120), Color.FromArgb(180, 170, 130) } },
            { "Grayscale", new[] { Color.DimGray, Color.Silver, Color.Gray, Color.Gainsboro } },
            { "Nature Colors", new[] { Color.ForestGreen, Color.SaddleBrown, Color.SkyBlue, Color.Khaki } },
            { "Pastel Kit", new[] { Color.LightSteelBlue, Color.LightPink, Color.PaleGreen, Color.LightGoldenrodYellow } }
        };

        public string[] PaletteNames
        {
            get { return Palettes.Keys.ToArray(); }
        }
    }

    public class Legend
    {
        public bool Visible { get; set; }
    }

    public class ChartControl : Control, ISupportInitialize
    {
        private string _PaletteName = "Default";

        public ChartControl()
        {
            Series = new SeriesCollection();
            PaletteRepository = new PaletteRepository();
            Legend = new Legend();
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public SeriesCollection Series { get; private set; }

        public PaletteRepository PaletteRepository { get; private set; }

        public Legend Legend { get; private set; }

        public string PaletteName
        {
            get { return _PaletteName; }
            set
            {
                _PaletteName = value;
                Invalidate();
            }
        }

        public void RefreshData()
        {
            Invalidate();
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Series.Count == 0)
            {
                return;
            }
            // Only the first series is drawn, and the legend is never read. DevExpress draws every
            // series in the collection.
            Series series = Series[0];
            IList<SeriesPoint> points = series.GetPoints();
            Color[] colors;
            if (_PaletteName == null || !PaletteRepository.Palettes.TryGetValue(_PaletteName, out colors))
            {
                colors = PaletteRepository.Palettes["Default"];
            }
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (series.View is Pie3DSeriesView)
            {
                // Doughnut and Pie3D views are drawn here as a flat, full pie with no hole, unlike
                // DevExpress.
                DrawPie(e.Graphics, points, colors);
            }
            else
            {
                DrawBars(e.Graphics, points, colors[0]);
            }
        }

        private void DrawPie(Graphics graphics, IList<SeriesPoint> points, Color[] colors)
        {
            double total = points.Sum(p => p.Values.FirstOrDefault());
            int size = Math.Min(Width, Height) - 8;
            if (total <= 0 || size <= 0)
            {
                return;
            }
            var bounds = new Rectangle((Width - size) / 2, (Height - size) / 2, size, size);
            float start = -90f;
            for (int i = 0; i < points.Count; i++)
            {
                float sweep = (float)(points[i].Values.FirstOrDefault() / total * 360.0);
                using (var brush = new SolidBrush(colors[i % colors.Length]))
                {
                    graphics.FillPie(brush, bounds, start, sweep);
                }
                double angle = (start + sweep / 2) * Math.PI / 180;
                var centre = new PointF(bounds.X + size / 2f + (float)Math.Cos(angle) * size / 4f, bounds.Y + size / 2f + (float)Math.Sin(angle) * size / 4f);
                // Each slice gets an argument-and-whole-percent label, whatever the series' Label
                // and PointOptions say. DevExpress builds labels from those options.
                string text = string.Format("{0}: {1:0%}", points[i].Argument, points[i].Values.FirstOrDefault() / total);
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    graphics.DrawString(text, Font, Brushes.White, centre, format);
                }
                start += sweep;
            }
        }

        private void DrawBars(Graphics graphics, IList<SeriesPoint> points, Color color)
        {
            double max = points.Count == 0 ? 0 : points.Max(p => p.Values.FirstOrDefault());
            if (max <= 0)
            {
                return;
            }
            float width = (Width - 8) / (float)points.Count;
            using (var brush = new SolidBrush(color))
            {
                for (int i = 0; i < points.Count; i++)
                {
                    float height = (float)(points[i].Values.FirstOrDefault() / max * (Height - 20));
                    graphics.FillRectangle(brush, 4 + i * width + 1, Height - 4 - height, Math.Max(1, width - 2), height);
                }
            }
        }
    }
}
