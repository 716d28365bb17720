// Stand-in for the .NET Framework's System.Windows.Forms.DataVisualization (Chart) on Mono, whose own assembly
// throws NotImplementedException (Chart.BeginInit, ChartAreas.Add, Series.Add) and leaves ChartArea.AxisY null.
// It holds only the types and members the graph children (FormGraphChildANSG0x(.Designer).cs) use, and paints
// the Y grid lines and the first series as a plain line.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum ChartDashStyle { Solid }
	public enum ChartImageAlignmentStyle { Center }
	public enum IntervalAutoMode { VariableCount }
	public enum DateTimeIntervalType { Auto, Number }

	public class Chart : Control, ISupportInitialize
	{
		public Chart()
		{
			Series = new SeriesCollection(this);
			BackColor = Color.White;
			DoubleBuffered = true;
		}

		public Color BorderlineColor { get; set; }
		public BorderSkin BorderSkin { get; } = new BorderSkin();
		public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
		public List<Legend> Legends { get; } = new List<Legend>();
		public SeriesCollection Series { get; }

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ChartAreas.Count == 0) return;
			Axis y = ChartAreas[0].AxisY;
			double range = y.Maximum - y.Minimum;
			// Axis limits are never worked out from the points in this stub, unlike the library,
			// which scales unset limits to the data. With both left at 0 the range check ends
			// painting here, so both must be set. A MajorGrid.Interval of 0 likewise draws no grid
			// lines rather than an automatic interval.
			if (!(range > 0)) return;
			float h = Height - 1;
			Func<double, float> py = v => (float)Math.Max(0, Math.Min(h, (y.Maximum - v) / range * h));

			// Y grid lines every MajorGrid.Interval from Minimum up to Maximum
			double step = y.MajorGrid.Interval;
			for (int i = 0; step > 0 && y.Minimum + i * step <= y.Maximum + step / 1000; i++)
			{
				float gy = py(y.Minimum + i * step);
				e.Graphics.DrawLine(Pens.LightGray, 0, gy, Width - 1, gy);
			}

			// Series[0] as a line, one point per index
			if (Series.Count == 0 || Series[0].Points.Count < 2) return;
			// Only Series[0] is drawn, as a blue line whatever its settings. Each point is placed
			// by its index across the width and its XValue is ignored, unlike the library, which
			// uses XValue unless IsXValueIndexed is set.
			DataPointCollection points = Series[0].Points;
			PointF[] line = new PointF[points.Count];
			for (int i = 0; i < points.Count; i++)
			{
				line[i] = new PointF(i * (Width - 1f) / (points.Count - 1), py(points[i].YValues[0]));
			}
			e.Graphics.DrawLines(Pens.Blue, line);
		}
	}

	public class BorderSkin
	{
		public ChartImageAlignmentStyle BackImageAlignment { get; set; }
		public ChartDashStyle BorderDashStyle { get; set; }
	}

	public class ChartArea
	{
		public string Name { get; set; }
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
		public ChartDashStyle BorderDashStyle { get; set; }
	}

	public class Axis
	{
		public double Minimum { get; set; }
		public double Maximum { get; set; }
		public Grid MajorGrid { get; } = new Grid();
		public TickMark MajorTickMark { get; } = new TickMark();
		public LabelStyle LabelStyle { get; } = new LabelStyle();
		public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
		public bool IsLabelAutoFit { get; set; }
		public IntervalAutoMode IntervalAutoMode { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
	}

	public class Grid
	{
		public bool Enabled { get; set; }
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public DateTimeIntervalType IntervalOffsetType { get; set; }
		public DateTimeIntervalType IntervalType { get; set; }
	}

	public class TickMark
	{
		public bool Enabled { get; set; }
	}

	public class LabelStyle
	{
		public bool Enabled { get; set; }
		public bool IsEndLabelVisible { get; set; }
		public Font Font { get; set; }
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public bool TruncatedLabels { get; set; }
	}

	public class AxisScaleBreakStyle
	{
		public bool Enabled { get; set; }
	}

	public class Legend
	{
		public string Name { get; set; }
		public bool Enabled { get; set; }
		public int AutoFitMinFontSize { get; set; }
	}

	public class Series
	{
		internal Chart Chart;

		public Series() { Points = new DataPointCollection(this); }

		public string Name { get; set; }
		public string ChartArea { get; set; }
		public string Legend { get; set; }
		public string CustomProperties { get; set; }
		public bool IsXValueIndexed { get; set; }
		public DataPointCollection Points { get; }
	}

	public class SeriesCollection : Collection<Series>
	{
		private readonly Chart m_chart;

		internal SeriesCollection(Chart chart) { m_chart = chart; }

		protected override void InsertItem(int index, Series item)
		{
			item.Chart = m_chart;
			base.InsertItem(index, item);
		}
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		private readonly Series m_series;

		internal DataPointCollection(Series series) { m_series = series; }

		protected override void InsertItem(int index, DataPoint item)
		{
			item.Series = m_series;
			base.InsertItem(index, item);
		}
	}

	public class DataPoint
	{
		internal Series Series;
		private double m_dXValue;

		public DataPoint(double xValue, double yValue)
		{
			m_dXValue = xValue;
			YValues = new double[] { yValue };
		}

		// Setting a point repaints its chart (the caller sets XValue, then YValues[0], for each point)
		public double XValue
		{
			get { return m_dXValue; }
			set { m_dXValue = value; Series?.Chart?.Invalidate(); }
		}
		public double[] YValues { get; set; }
	}
}
