/*
 * Starts the report from the web page's initParams. The Startup handler reads nine keys, parses
 * renderAs, width, height and line as integers, and sets the resulting Report as the root visual.
 */
using System.Collections.Generic;
using System.Windows;

namespace SilverReport
{
    public class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
        }

        //由网页的 initParams 构建报表
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            IDictionary<string, string> initParams = e.InitParams;
            this.RootVisual = new Report(initParams["dataTableNames"], initParams["dataSeries"], initParams["title"], initParams["inputXml"],
                int.Parse(initParams["renderAs"]), int.Parse(initParams["width"]), int.Parse(initParams["height"]), initParams["eyeValue"], int.Parse(initParams["line"]));
        }
    }
}
