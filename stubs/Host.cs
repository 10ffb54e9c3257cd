// Stand-in for the web page's Silverlight plug-in: key=value arguments are the initParams.
using System.Linq;
using SilverReport;

namespace System.Windows
{
    public static class Host
    {
        public static void Main(string[] args)
        {
            var app = new App();
            app.Start(args.Select(arg => arg.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]));
            Console.WriteLine(app.RootVisual);
        }
    }
}
