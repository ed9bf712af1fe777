namespace MVVMWithBlend {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// This is the main class of the MVVM application
    /// </summary>
    public partial class MainPage : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public MainPage() {
            InitializeComponent();
            // Set after InitializeComponent, giving every MainPage its own ViewModel for the XAML
            // bindings.
            this.DataContext = new ViewModel();
        }
    }
}
