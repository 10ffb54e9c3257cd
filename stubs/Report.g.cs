// Stand-in for the partial class that Silverlight's build generates from Report.xaml.
using System;
using System.Windows;
using System.Windows.Controls;

namespace SilverReport
{
    public partial class Report
    {
        internal Grid LayoutRoot;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/SilverReport;component/Report.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
        }
    }
}
