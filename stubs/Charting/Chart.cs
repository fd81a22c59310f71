/*
 * STAND-IN for System.Windows.Forms.DataVisualization.Charting, whose Mono build throws
 * NotImplementedException as soon as a chart area or series is added. It holds only the members
 * that the online measurement page uses: the chart draws each series as a line over two axes
 * (the X axis from its Minimum, or from the zoomed view), a click places the cursors, dragging
 * selects a range that zooms the X axis, and ZoomReset shows everything again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// Unlike the library, whose Zoom moves the view's Position and Size to the new range, this
	/// stub keeps the range only in ViewMinimum and ViewMaximum and leaves Position and Size as
	/// they were set.
	/// </summary>
	public enum LabelAutoFitStyles { None }
	public enum SeriesChartType { FastLine }
	public enum TextAntiAliasingQuality { SystemDefault }
	public enum ChartDashStyle { Dash }

	public class NamedCollection<T> : List<T>
	{
		readonly Func<T, string> _Name;
		readonly Action<T> _Added;
		internal NamedCollection(Func<T, string> name, Action<T> added) { _Name = name; _Added = added; }
		public new void Add(T item) { base.Add(item); _Added(item); }
		public T this[string name] { get { return this.First(item => _Name(item) == name); } }
	}

	public class Grid { public Color LineColor { get; set; } }
	public class LabelStyle { public Font Font { get; set; } }
	public class AxisScrollBar { public bool Enabled { get; set; } }

	public class AxisScaleView
	{
		public double Size { get; set; }
		public double Position { get; set; }
		public double MinSize { get; set; }
		public bool Zoomable { get; set; }
		public bool IsZoomed { get; private set; }
		public double ViewMinimum { get; private set; }
		public double ViewMaximum { get; private set; }

		public void Zoom(double start, double end)
		{
			if (!Zoomable || end - start < MinSize) return;
			ViewMinimum = start;
			ViewMaximum = end;
			IsZoomed = true;
		}

		public void ZoomReset()
		{
			IsZoomed = false;
		}
	}

	public class Axis
	{
		public Axis() { Minimum = double.NaN; LabelStyle = new LabelStyle(); MajorGrid = new Grid(); MinorGrid = new Grid(); ScaleView = new AxisScaleView(); ScrollBar = new AxisScrollBar(); }
		public bool IsLabelAutoFit { get; set; }
		public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
		public LabelStyle LabelStyle { get; private set; }
		public Color LineColor { get; set; }
		public Grid MajorGrid { get; private set; }
		public Grid MinorGrid { get; private set; }
		public string Title { get; set; }
		public StringAlignment TitleAlignment { get; set; }
		public Font TitleFont { get; set; }
		public AxisScaleView ScaleView { get; private set; }
		public AxisScrollBar ScrollBar { get; private set; }
		public double Minimum { get; set; }
	}

	public class Cursor
	{
		public Cursor() { Position = double.NaN; }
		public double Position { get; set; }
		public Color LineColor { get; set; }
		public bool IsUserEnabled { get; set; }
		public bool IsUserSelectionEnabled { get; set; }
		public Color SelectionColor { get; set; }
		public double Interval { get; set; }
		public ChartDashStyle LineDashStyle { get; set; }
	}

	public class ChartArea
	{
		public ChartArea() { AxisX = new Axis(); AxisY = new Axis(); AxisX2 = new Axis(); AxisY2 = new Axis(); CursorX = new Cursor(); CursorY = new Cursor(); }
		public string Name { get; set; }
		public Axis AxisX { get; private set; }
		public Axis AxisY { get; private set; }
		public Axis AxisX2 { get; private set; }
		public Axis AxisY2 { get; private set; }
		public Color BorderColor { get; set; }
		public Cursor CursorX { get; private set; }
		public Cursor CursorY { get; private set; }
	}

	public class DataPoint
	{
		public double XValue { get; set; }
		public double YValue { get; set; }
	}

	public class DataPointCollection : List<DataPoint>
	{
		internal Chart Owner;

		public void DataBindXY(IEnumerable xValues, string xField, IEnumerable yValues, string yField)
		{
			Clear();
			IEnumerator ys = yValues.GetEnumerator();
			foreach (object x in xValues) {
				ys.MoveNext();
				Add(new DataPoint { XValue = Convert.ToDouble(_Field(x, xField)), YValue = Convert.ToDouble(_Field(ys.Current, yField)) });
			}
			if (Owner != null) Owner.Invalidate();
		}

		static object _Field(object item, string field)
		{
			DataRowView view = item as DataRowView;
			return view != null ? view[field] : item;
		}
	}

	public class Series
	{
		public Series() { Points = new DataPointCollection(); }
		public int BorderWidth { get; set; }
		public string ChartArea { get; set; }
		public SeriesChartType ChartType { get; set; }
		public Color Color { get; set; }
		public Font Font { get; set; }
		public string Name { get; set; }
		public Color ShadowColor { get; set; }
		public int ShadowOffset { get; set; }
		public DataPointCollection Points { get; private set; }
	}

	public class Chart : Control, ISupportInitialize
	{
		System.Drawing.Point? _DragStart;

		public Chart()
		{
			ChartAreas = new NamedCollection<ChartArea>(a => a.Name, a => Invalidate());
			Series = new NamedCollection<Series>(s => s.Name, s => s.Points.Owner = this);
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public NamedCollection<ChartArea> ChartAreas { get; private set; }
		public NamedCollection<Series> Series { get; private set; }
		public bool SuppressExceptions { get; set; }
		public TextAntiAliasingQuality TextAntiAliasingQuality { get; set; }

		public void BeginInit() {}
		public void EndInit() {}

		/// <summary>
		/// The plot rectangle here has fixed margins of 50 pixels left, 20 right, 10 top and 40
		/// bottom, and is at least 1 pixel each way, whereas the library sizes the area around its
		/// titles and labels.
		/// </summary>
		Rectangle Plot { get { return new Rectangle(50, 10, Math.Max(1, Width - 70), Math.Max(1, Height - 50)); } }

		/// <summary>The shown range of the area's axes: the zoomed view, or the points from AxisX.Minimum on.</summary>
		void _Range(ChartArea area, out double x0, out double x1, out double y0, out double y1)
		{
			List<DataPoint> points = Series.Where(s => s.ChartArea == area.Name).SelectMany(s => s.Points).ToList();
			x0 = points.Count > 0 ? points.Min(p => p.XValue) : 0;
			if (!double.IsNaN(area.AxisX.Minimum)) x0 = area.AxisX.Minimum;
			x1 = points.Count > 0 ? Math.Max(points.Max(p => p.XValue), x0 + 1) : x0 + 1;
			if (area.AxisX.ScaleView.IsZoomed) { x0 = area.AxisX.ScaleView.ViewMinimum; x1 = area.AxisX.ScaleView.ViewMaximum; }
			// The Y range is taken from the points and always reaches down to 0, ignoring
			// AxisY.Minimum, which the library applies to the Y axis just as it does to X.
			y0 = points.Count > 0 ? Math.Min(0, points.Min(p => p.YValue)) : 0;
			y1 = points.Count > 0 ? Math.Max(points.Max(p => p.YValue), y0 + 1) : 1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ChartAreas.Count == 0) return;
			// Only the first area is drawn and used for mouse input in this stub, while the
			// library draws every area in ChartAreas.
			ChartArea area = ChartAreas[0];
			double x0, x1, y0, y1;
			_Range(area, out x0, out x1, out y0, out y1);
			Rectangle plot = Plot;
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			using (Pen axis = new Pen(area.AxisX.LineColor.IsEmpty ? Color.Gray : area.AxisX.LineColor)) {
				g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
			}
			g.DrawString(x0.ToString("F0") + " .. " + x1.ToString("F0") + "  " + area.AxisX.Title, Font, Brushes.Black, plot.Left, plot.Bottom + 4);
			g.DrawString(y1.ToString("F2") + "  " + area.AxisY.Title, Font, Brushes.Black, 2, 0);
			Func<DataPoint, PointF> place = p => new PointF(
				plot.Left + (float) ((p.XValue - x0) / (x1 - x0) * plot.Width),
				plot.Bottom - (float) ((p.YValue - y0) / (y1 - y0) * plot.Height));
			g.SetClip(plot);
			foreach (Series series in Series.Where(s => s.ChartArea == area.Name && s.Points.Count > 1))
				using (Pen line = new Pen(series.Color, Math.Max(1, series.BorderWidth)))
					g.DrawLines(line, series.Points.Select(place).ToArray());
			using (Pen cursor = new Pen(area.CursorX.LineColor) { DashStyle = DashStyle.Dash }) {
				if (!double.IsNaN(area.CursorX.Position)) { float x = place(new DataPoint { XValue = area.CursorX.Position, YValue = y0 }).X; g.DrawLine(cursor, x, plot.Top, x, plot.Bottom); }
				if (!double.IsNaN(area.CursorY.Position)) { float y = place(new DataPoint { XValue = x0, YValue = area.CursorY.Position }).Y; g.DrawLine(cursor, plot.Left, y, plot.Right, y); }
			}
			g.ResetClip();
		}

		/// <summary>The axis values at a point of the control.</summary>
		void _ValuesAt(System.Drawing.Point point, out double x, out double y)
		{
			double x0, x1, y0, y1;
			_Range(ChartAreas[0], out x0, out x1, out y0, out y1);
			Rectangle plot = Plot;
			x = x0 + (point.X - plot.Left) * (x1 - x0) / plot.Width;
			y = y0 + (plot.Bottom - point.Y) * (y1 - y0) / plot.Height;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left) _DragStart = e.Location;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && _DragStart.HasValue && ChartAreas.Count > 0) {
				ChartArea area = ChartAreas[0];
				double x, y, startx, starty;
				_ValuesAt(e.Location, out x, out y);
				_ValuesAt(_DragStart.Value, out startx, out starty);
				if (area.CursorX.IsUserEnabled) area.CursorX.Position = _Round(x, area.CursorX.Interval);
				if (area.CursorY.IsUserEnabled) area.CursorY.Position = _Round(y, area.CursorY.Interval);
				if (area.CursorX.IsUserSelectionEnabled && Math.Abs(e.X - _DragStart.Value.X) > 4)
					area.AxisX.ScaleView.Zoom(Math.Min(startx, x), Math.Max(startx, x));
				Invalidate();
			}
			_DragStart = null;
			base.OnMouseUp(e);
		}

		static double _Round(double value, double interval)
		{
			return interval > 0 ? Math.Round(value / interval) * interval : value;
		}
	}
}
