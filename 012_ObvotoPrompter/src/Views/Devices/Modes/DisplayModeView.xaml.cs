/*
 * Keeps the view model's CanvasWidth and CanvasHeight in step with the size of the DisplaysHost
 * element. The size is pushed when the control loads, when a new ViewModel is assigned, and from a
 * size-changed handler. Each path does nothing while ViewModel is null.
 */
namespace Obvoto.Prompter.Views.Devices.Modes {
    
    
    /// <summary>
    /// DisplayModeView
    /// </summary>
    public sealed partial class DisplayModeView : global::Microsoft.UI.Xaml.Controls.UserControl {
        
        /// <summary>
        /// DisplayModeView Constructor
        /// </summary>
        public DisplayModeView()
        {
            this.InitializeComponent();
            // Waits for Loaded because ActualWidth and ActualHeight stay zero until layout has
            // run.
            this.Loaded += (_, _) => PushCanvasSize();
        }
        
        /// <summary>
        /// The view-model containing device displays mode state
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "ViewModel", 
            typeof(global::Obvoto.Prompter.ViewModels.Content.Display.DisplayModeViewModel), 
            typeof(global::Obvoto.Prompter.Views.Devices.Modes.DisplayModeView), 
            new global::Microsoft.UI.Xaml.PropertyMetadata(null, new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnViewModelChanged))
        );
        
        /// <summary>
        /// Gets or sets the ViewModel property.
        /// </summary>
        public global::Obvoto.Prompter.ViewModels.Content.Display.DisplayModeViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Prompter.ViewModels.Content.Display.DisplayModeViewModel)base.GetValue(ViewModelProperty);
            }
            set
            {
                base.SetValue(ViewModelProperty, value);
            }
        }
        
        /// <summary>
        /// A newly assigned model gets the host's current size at once, without waiting for a
        /// resize. Setting ViewModel to null returns early in PushCanvasSize.
        /// </summary>
        private static void OnViewModelChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
        {
            var view = (DisplayModeView)d;
            view.PushCanvasSize();
        }
        
        private void OnHostSizeChanged(object sender, global::Microsoft.UI.Xaml.SizeChangedEventArgs e)
        {
            if (ViewModel is null) return;
            // Copies the size from the event as given, zero included, unlike PushCanvasSize.
            ViewModel.CanvasWidth = e.NewSize.Width;
            ViewModel.CanvasHeight = e.NewSize.Height;
        }
        
        private void PushCanvasSize()
        {
            if (ViewModel is null) return;
            // Zero sizes are skipped so an unmeasured host keeps the model's existing values. For
            // example, width 800 and height 0 updates only CanvasWidth.
            if (DisplaysHost.ActualWidth > 0) ViewModel.CanvasWidth = DisplaysHost.ActualWidth;
            if (DisplaysHost.ActualHeight > 0) ViewModel.CanvasHeight = DisplaysHost.ActualHeight;
        }
    }
}
