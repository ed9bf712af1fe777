// Stand-in for Silverlight's elements and its XAML reader, which can't be had here: it keeps the element
// tree and the values set in XAML, and draws nothing.
namespace System.Windows {
    using System.Collections.Generic;
    using System.Xml.Linq;

    /// <summary>
    /// An element of the tree: its DataContext is inherited from its parent, and a value set in XAML
    /// as {Binding Path} is read from the DataContext when it is used.
    /// </summary>
    public class FrameworkElement {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        internal readonly List<FrameworkElement> Children = new List<FrameworkElement>();
        internal FrameworkElement Parent;
        private object dataContext;

        public string Name => this.Get(nameof(Name))?.ToString();

        public object DataContext {
            get { return this.dataContext ?? this.Parent?.DataContext; }
            set { this.dataContext = value; }
        }

        public object FindName(string name) {
            if (name == this.Name) {
                return this;
            }
            foreach (var child in this.Children) {
                var found = child.FindName(name);
                if (found != null) {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the class's XAML into this element.
        /// </summary>
        protected void InitializeComponent() {
            Xaml.Load(this);
        }

        internal object Get(string property) {
            if (!this.Values.TryGetValue(property, out var value) || !value.StartsWith("{Binding ")) {
                return value;
            }
            // Only the bare form is read: "{Binding Text}" gives the path "Text". "{Binding
            // Path=Text}" finds no property and gives null, whereas Silverlight reads Text.
            var path = value.Substring(9, value.Length - 10).Trim();
            return this.DataContext?.GetType().GetProperty(path)?.GetValue(this.DataContext);
        }
    }

    internal static class Xaml {

        /// <summary>
        /// Reads the XAML embedded under the class's name into the target.
        /// </summary>
        internal static void Load(object target) {
            var type = target.GetType();
            using (var stream = type.Assembly.GetManifestResourceStream(type.Name + ".xaml")) {
                var xaml = XElement.Load(stream);
                if (target is FrameworkElement element) {
                    Fill(element, xaml);
                }
            }
        }

        /// <summary>
        /// Sets the values that the element has properties for, and adds each child element;
        /// property elements and layout attributes are passed over.
        /// </summary>
        private static void Fill(FrameworkElement element, XElement xaml) {
            foreach (var attribute in xaml.Attributes()) {
                if (element.GetType().GetProperty(attribute.Name.LocalName) != null) {
                    element.Values[attribute.Name.LocalName] = attribute.Value;
                }
            }
            foreach (var childXaml in xaml.Elements()) {
                if (!childXaml.Name.LocalName.Contains('.')) {
                    // Any element type outside System.Windows.Controls in this assembly throws
                    // here, unlike Silverlight, which resolves XAML namespaces.
                    var type = typeof(Xaml).Assembly.GetType("System.Windows.Controls." + childXaml.Name.LocalName, true);
                    var child = (FrameworkElement)Activator.CreateInstance(type);
                    child.Parent = element;
                    element.Children.Add(child);
                    Fill(child, childXaml);
                }
            }
        }
    }
}

namespace System.Windows.Controls {
    using System.Windows.Input;

    public class UserControl : FrameworkElement {
    }

    public class Grid : FrameworkElement {
    }

    public class TextBlock : FrameworkElement {
        public string Text => this.Get(nameof(Text))?.ToString();
    }

    public class Button : FrameworkElement {
        public object Content => this.Get(nameof(Content));

        public ICommand Command => this.Get(nameof(Command)) as ICommand;

        /// <summary>
        /// Runs the bound command, where it can execute.
        /// </summary>
        internal void Press() {
            var command = this.Command;
            if (command != null && command.CanExecute(null)) {
                command.Execute(null);
            }
        }
    }

    public class ChildWindow : FrameworkElement {
        public string Title => this.Get(nameof(Title))?.ToString();

        public void Show() {
            Silverlight.Plugin.Show(this);
        }
    }
}
