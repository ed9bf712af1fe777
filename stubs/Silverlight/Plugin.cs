// Stand-in for the Silverlight browser plug-in, which can't be had here: it starts the application, shows
// a window by writing its element tree to standard output, and presses buttons by name.
namespace Silverlight {
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// The plug-in's part: runs an application that the host created.
    /// </summary>
    public static class Plugin {
        private static FrameworkElement top;

        /// <summary>
        /// Raises Startup, shows the RootVisual, presses each named button in the top window, then raises Exit.
        /// </summary>
        public static void Run(Application app, params string[] buttons) {
            Invoke(app.OnStartup);
            Show(app.RootVisual);
            foreach (var name in buttons) {
                if (top.FindName(name) is Button button) {
                    Invoke(button.Press);
                } else {
                    Console.WriteLine("No button " + name + " in " + top.GetType().Name);
                }
            }
            Invoke(app.OnExit);
        }

        /// <summary>
        /// Runs the application's code; an exception goes to its UnhandledException and is rethrown when not Handled.
        /// </summary>
        public static void Invoke(Action action) {
            try {
                action();
            } catch (Exception e) {
                if (!Application.Current.Report(e)) {
                    throw;
                }
            }
        }

        internal static void Show(FrameworkElement window) {
            // Buttons are then sought only in this window, and the one beneath never returns,
            // unlike Silverlight, where a ChildWindow overlays the page.
            top = window;
            Write(window, 0);
        }

        private static void Write(FrameworkElement element, int depth) {
            var text = element.Get("Content") ?? element.Get("Text") ?? element.Get("Title");
            Console.WriteLine(new string(' ', 2 * depth) + element.GetType().Name
                + (element.Name == null ? "" : " " + element.Name) + (text == null ? "" : " \"" + text + "\""));
            foreach (var child in element.Children) {
                Write(child, depth + 1);
            }
        }
    }
}
