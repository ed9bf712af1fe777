// Stand-in for the Silverlight runtime, which can't be had here: the application and its events, the
// dispatcher, MessageBox and the browser page. What Silverlight would show is written to standard output.
namespace System.Windows {

    /// <summary>
    /// The application that the plug-in loads.
    /// </summary>
    public class Application {
        internal static Application Current;

        public Application() {
            Current = this;
        }

        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        /// <summary>
        /// Reads the class's XAML into this application.
        /// </summary>
        protected void InitializeComponent() {
            Xaml.Load(this);
        }

        internal void OnStartup() {
            this.Startup?.Invoke(this, new StartupEventArgs());
        }

        internal void OnExit() {
            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Hands the exception to UnhandledException; tells whether it was Handled.
        /// </summary>
        internal bool Report(Exception exception) {
            var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            this.UnhandledException?.Invoke(this, e);
            return e.Handled;
        }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs {
        public Exception ExceptionObject { get; internal set; }
        public bool Handled { get; set; }
    }

    public class Deployment {
        public static Deployment Current { get; } = new Deployment();
        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }

    public enum MessageBoxResult { OK }

    public static class MessageBox {
        /// <summary>
        /// Always answers OK without a dialog, unlike Silverlight, which waits for the user's
        /// choice.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText) {
            Console.WriteLine(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Threading {

    public class Dispatcher {

        /// <summary>
        /// Runs the action at once: this stand-in has one thread.
        /// </summary>
        public void BeginInvoke(Action action) {
            action();
        }
    }
}

namespace System.Windows.Browser {

    public static class HtmlPage {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow {

        /// <summary>
        /// Writes the script that the page would run.
        /// </summary>
        public object Eval(string code) {
            // The script is never run and null always comes back, unlike Silverlight, which
            // evaluates it in the page.
            Console.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Ink {
    public class Stroke {
    }
}

namespace System.Windows.Media.Animation {
    public class Storyboard {
    }
}
