// Stand-in for the Silverlight runtime: only the members this project calls; nothing is drawn.
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal Dictionary<string, object> names = new();
        /// <summary>
        /// Width and Height start at 0 in this stub, whereas Silverlight's FrameworkElement
        /// defaults them to NaN, meaning auto-size.
        /// </summary>
        public double Width { get; set; }
        public double Height { get; set; }

        public object FindName(string name)
        {
            return this.names.GetValueOrDefault(name);
        }
    }

    public class StartupEventArgs : EventArgs
    {
        public IDictionary<string, string> InitParams { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public UIElement RootVisual { get; set; }

        //宿主以网页的 initParams 启动
        public void Start(IDictionary<string, string> initParams)
        {
            this.Startup(this, new StartupEventArgs { InitParams = initParams });
        }

        //读取内嵌的 XAML，建立其元素
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string file = resourceLocator.OriginalString.Split(";component/")[1];
            var root = (FrameworkElement)component;
            Build(XElement.Load(root.GetType().Assembly.GetManifestResourceStream(file)), root, root);
        }

        private static void Build(XElement xaml, FrameworkElement element, FrameworkElement root)
        {
            XAttribute name = xaml.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
            if (name != null)
            {
                root.names[name.Value] = element;
            }
            foreach (XElement childXaml in xaml.Elements())
            {
                var child = (FrameworkElement)Activator.CreateInstance(Type.GetType("System.Windows.Controls." + childXaml.Name.LocalName));
                Build(childXaml, child, root);
                if (element is UserControl control)
                {
                    control.Content = child;
                }
                else
                {
                    ((Panel)element).Children.Add(child);
                }
            }
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        public override string ToString()
        {
            return Convert.ToString(this.Content);
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children = new();

        public override string ToString()
        {
            return string.Join(Environment.NewLine, this.Children);
        }
    }

    public class Grid : Panel
    {
    }
}

namespace System.Windows.Media
{
    public class Brush
    {
    }

    public class SolidColorBrush(Color color) : Brush
    {
        public override string ToString()
        {
            return color.ToString();
        }
    }

    public struct Color
    {
        private uint argb;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { argb = (uint)(a << 24 | r << 16 | g << 8 | b) };
        }

        public override string ToString()
        {
            return "#" + this.argb.ToString("X8");
        }
    }
}

namespace System.Windows.Documents { }
namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }
namespace System.Windows.Browser { }
namespace System.Net.Browser { }
