/*
 * Starts App the way the host would, on a fixed XML with tables Sales, Cost and Other. Each test
 * checks the single Chart that the Report places in its LayoutRoot: series naming, the $count
 * total in titles, eyeValue highlighting and the inputs that throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Visifire.Charts;
using Xunit;

namespace SilverReport.Tests
{
    public class ReportTests
    {
        const string Xml = "<Data><Sales><Name>Jan</Name><Value>10</Value></Sales><Sales><Name>Feb</Name><Value>2.5</Value></Sales>"
            + "<Cost><Name>Jan</Name><Value>4</Value></Cost><Cost><Name>Feb</Name><Value>1</Value></Cost>"
            + "<Other><Name>Feb2</Name><Value>1</Value></Other><Other><Name>feb</Name><Value>1</Value></Other><Other><Name></Name><Value>1</Value></Other></Data>";

        //如宿主一样启动 App，取出图表
        static Chart Show(string dataTableNames, string dataSeries, string title, string eyeValue, string inputXml = Xml)
        {
            var app = new App();
            app.Start(new Dictionary<string, string>
            {
                ["dataTableNames"] = dataTableNames, ["dataSeries"] = dataSeries, ["title"] = title, ["inputXml"] = inputXml,
                ["renderAs"] = "1", ["width"] = "600", ["height"] = "400", ["eyeValue"] = eyeValue, ["line"] = "2"
            });
            // The Report set as RootVisual must hold exactly one element, the chart, in the grid
            // named LayoutRoot; Single throws otherwise.
            return (Chart)((Grid)((Report)app.RootVisual).FindName("LayoutRoot")).Children.Single();
        }

        [Fact]
        public void ShowsEachTableAsASeriesWithTotalAndHighlightedPoint()
        {
            Chart chart = Show("Sales;Cost", "2025;2026", "Total $count", "Feb");

            // Sales and Cost become series 2025 and 2026, and $count sums both tables, 10 + 2.5 +
            // 4 + 1 = 17.50. Only the Feb points get the opaque red brush.
            Assert.Equal(string.Join(Environment.NewLine, "Total 17.50", "2025\tLine\tJan\t10", "2025\tLine\tFeb\t2.5\t#FFFF0000",
                "2026\tLine\tJan\t4", "2026\tLine\tFeb\t1\t#FFFF0000"), chart.ToString());
            Assert.All(chart.Series, ds => Assert.Equal(2, ds.LineThickness));
            System.Globalization.CultureInfo.CurrentCulture = new("de-DE");
            // The total follows the current culture, so Sales alone, 10 + 2.5, prints as 12,50
            // under de-DE.
            Assert.Equal("12,50", Show("Sales", "2025", "$count", "").Titles[0].Text);
        }

        [Theory]
        [InlineData("$count;By month", "5", "By month")]
        [InlineData("", "")]
        public void TitlesSplitOnSemicolonsWithWholeTotalAsIs(string title, params string[] expected)
        {
            // Cost alone totals 4 + 1 = 5, and a title without semicolons still yields one Title,
            // even when it is empty.
            Assert.Equal(expected, Show("Cost", "2026", title, "").Titles.Select(t => t.Text));
        }

        [Fact]
        public void HighlightsNoPointNotNamedExactly()
        {
            foreach (string eyeValue in new[] { "Feb", "" })
            {
                // Neither Feb2, lowercase feb nor the empty name counts as a match, so
                // highlighting needs an exact, case-sensitive name, and an empty eyeValue marks
                // nothing.
                Assert.All(Show("Other", "Other", "", eyeValue).Series[0].DataPoints, dp => Assert.Null(dp.Color));
            }
        }

        [Fact]
        public void ThrowsOnBadValueOrMissingSeriesName()
        {
            Assert.Throws<FormatException>(() => Show("Sales", "2025", "", "", "<Data><Sales><Name>Jan</Name><Value>ten</Value></Sales></Data>"));
            // Two table names with only one series name fail on the missing second name.
            Assert.Throws<IndexOutOfRangeException>(() => Show("Sales;Cost", "2025", "", ""));
        }
    }
}
