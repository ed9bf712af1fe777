namespace MVVMWithBlend {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    
    
    /// <summary>
    /// This class is a popup window.
    /// </summary>
    public partial class ChildWindow1 : System.Windows.Controls.ChildWindow {
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public ChildWindow1() {
            // Loads the popup layout; its DataContext is assigned by the caller afterwards.
            InitializeComponent();
        }
    }
}
