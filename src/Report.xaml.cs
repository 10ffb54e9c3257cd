/*
 * Builds a 3D Visifire chart inside this Silverlight user control from an XML string. The
 * constructor stores the size, chart type, line width and highlight name, splits the
 * semicolon-separated element names and series names, parses the XML, and immediately calls
 * CreateChart. CreateChart makes one data series per element name, named by the series name at the
 * same index, and turns each matching element's Name and Value children into data points. It then
 * adds titles, replacing "$count" with the total of all values, and puts the chart into
 * LayoutRoot.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Visifire.Charts;
using System.Windows.Browser;
using System.Net.Browser;
using System.Xml.Linq;

namespace SilverReport
{
    public partial class Report : UserControl
    {
        #region 私有属性
        /// <summary>
        /// Holds only the points of the series most recently read, since CreateChart overwrites it
        /// on each loop pass.
        /// </summary>
        List<CustomerInfo> cis = null;
        private string reportTitle = "";
        private int _width = 0;//报表宽度
        private int _height = 0;//报表高度
        private RenderAs _renderAs = RenderAs.Pie;
        private string _eyeValue = null;//指定高亮显示以某值命名的数据点
        private string[] dtnames = null;//XML节点名称
        private string[] dtseries = null;//数据系列名称
        private int _line = 3;//折线图线宽
        #endregion
        #region 自定义属性
        public class CustomerInfo
        {
            public string Name
            {
                get;
                set;
            }
            public decimal Value
            {
                get;
                set;
            }
        }
        #endregion
        public Report(string dataTableNames, string dataSeries, string title, string inputXml, int renderAs, int width, int height, string eyeValue, int line)
        {
            InitializeComponent();
            this.reportTitle = title;
            // The integer is cast straight to the RenderAs enum, so it must match one of that
            // enum's members.
            this._renderAs = (RenderAs)renderAs;
            this._width = width;
            this._height = height;
            this._line = line;
            this.Width = width;
            this.Height = height;
            this._eyeValue = eyeValue;
            this.dtnames = dataTableNames.Split(';');
            // dataSeries needs at least as many entries as dataTableNames, because CreateChart
            // reads both arrays with the same index.
            this.dtseries = dataSeries.Split(';');
            //构建框架
            XDocument doc = XDocument.Parse(inputXml);
            // The chart is built here, so each further call to CreateChart adds another chart to
            // LayoutRoot.
            CreateChart(doc);
        }
        /// <summary>
        /// 指定数据构建报表
        /// </summary>
        public void CreateChart(XDocument xmlDoc)
        {
            Chart chart = new Chart();
            chart.Watermark = false;
            chart.Width = this._width;
            chart.Height = this._height;
            chart.ScrollingEnabled = false;

            Axis axisX = new Axis();
            axisX.IntervalType = IntervalTypes.Number;
            axisX.Interval = 1;
            decimal sum = 0;
            // The X axis gets a label step of one.
            chart.AxesX.Add(axisX);
            chart.View3D = true;
            #region 数据
            for (int i = 0; i < dtnames.Length; i++)
            {
                IEnumerable<CustomerInfo> data =
                        from customer in xmlDoc.Descendants(dtnames[i])
                        select new CustomerInfo
                        {
                            // Each matched element needs one Name and one Value child:
                            // SingleOrDefault throws on duplicates, and a missing child yields
                            // null, so reading Value throws. Values are parsed with the invariant
                            // culture, so decimals use a dot.
                            Name = customer.Elements("Name").SingleOrDefault().Value,
                            Value = decimal.Parse(customer.Elements("Value").SingleOrDefault().Value, CultureInfo.InvariantCulture)
                        };
                cis = data.ToList();

                DataSeries ds = new DataSeries();
                ds.Name = dtseries[i];
                ds.LineThickness = this._line;//折线图线宽
                ds.RenderAs = _renderAs;   
                ds.XValueType = ChartValueTypes.Auto;
                ds.LabelEnabled = true;

                foreach (var ci in cis)
                {
                    DataPoint dp = new DataPoint();
                    dp.AxisXLabel = ci.Name;
                    dp.YValue = Convert.ToDouble(ci.Value);
                    // Only points whose Name exactly equals _eyeValue are coloured opaque red; the
                    // rest keep their default colours.
                    if (!string.IsNullOrEmpty(_eyeValue))
                    {
                        if (ci.Name == _eyeValue)
                        {
                            dp.Color = new SolidColorBrush(Color.FromArgb(0xff, 0xff, 00, 00));
                        }
                    }
                    ds.DataPoints.Add(dp);
                    // sum runs across every series, not per series.
                    sum += ci.Value;
                }
                chart.Series.Add(ds);
            }
            #endregion
            string[] titleArray = reportTitle.Split(';');//标题
            foreach (var titleItem in titleArray)
            {
                Title title = new Title();
                // Each semicolon-separated part becomes its own title. For example, values 1.5 and
                // 2 give 3.5, which has a dot, so "$count" becomes "3.50"; values 1 and 2 give
                // "3".
                title.Text = titleItem.Replace("$count", sum.ToString(CultureInfo.InvariantCulture).Contains('.') ? sum.ToString("f2") : sum.ToString());
                chart.Titles.Add(title);
            }
            this.LayoutRoot.Children.Add(chart);
        }
    }
}
