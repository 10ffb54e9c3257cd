// Stand-in for the Visifire chart control: it describes the chart as text and draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Visifire.Charts
{
    public enum RenderAs { Column = 0, Line = 1, Pie = 2, Bar = 3, Area = 4, Doughnut = 5 }

    public enum IntervalTypes { Number }

    public enum ChartValueTypes { Auto }

    public class Axis
    {
        public IntervalTypes IntervalType;
        public double Interval;
    }

    public class Title
    {
        public string Text;
    }

    public class DataPoint
    {
        public string AxisXLabel;
        public double YValue;
        public Brush Color;
    }

    public class DataSeries
    {
        public string Name;
        public double LineThickness;
        public RenderAs RenderAs;
        public ChartValueTypes XValueType;
        public bool LabelEnabled;
        public List<DataPoint> DataPoints = new();
    }

    public class Chart : FrameworkElement
    {
        public bool Watermark;
        public bool ScrollingEnabled;
        public bool View3D;
        public List<Axis> AxesX = new();
        public List<DataSeries> Series = new();
        public List<Title> Titles = new();

        //以文字描述图表：各标题，再各数据点
        public override string ToString()
        {
            // Visifire's Chart keeps the default type-name ToString, but this one prints each
            // point's fields tab-separated, and TrimEnd drops the empty last field that a null
            // Color leaves.
            return string.Join(Environment.NewLine, this.Titles.Select(title => title.Text).Concat(this.Series.SelectMany(ds => ds.DataPoints.Select(
                dp => string.Join("\t", ds.Name, ds.RenderAs, dp.AxisXLabel, dp.YValue, dp.Color).TrimEnd()))));
        }
    }
}
