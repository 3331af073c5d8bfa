namespace Obvoto.Prompter.Views.Devices
{
    sealed partial class PrompterDeviceLayout : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// The backing DependencyProperty for the ViewModel property.
        /// <para/>
        /// Main mode view model.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ViewModel",
                typeof(global::Obvoto.Prompter.ViewModels.Devices.BasePrompterViewModel),
                typeof(global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout),
                new global::Microsoft.UI.Xaml.PropertyMetadata(
                    null
                )
            );
        /// <summary>
        /// Main mode view model.
        /// </summary>
        public global::Obvoto.Prompter.ViewModels.Devices.BasePrompterViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Prompter.ViewModels.Devices.BasePrompterViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                // Set this before the control loads. The ScriptMode and DisplayMode bindings in
                // the XAML are one-time, so a view model set later does not reach those two views.
                SetValue(ViewModelProperty, value);
            }
        }

        /// <summary>
        /// The backing DependencyProperty for the HeaderActionContent property.
        /// <para/>
        /// Custom content from parent windows (e.g. PrompterWindow) that should appear in this device's title bar.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty HeaderActionContentProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "HeaderActionContent",
                typeof(object),
                typeof(global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout),
                new global::Microsoft.UI.Xaml.PropertyMetadata(
                    null
                )
            );
        /// <summary>
        /// Custom content from parent windows (e.g. PrompterWindow) that should appear in this device's title bar.
        /// </summary>
        public object HeaderActionContent
        {
            get
            {
                return GetValue(HeaderActionContentProperty);
            }
            set
            {
                // A null value collapses the header presenter, so it takes no space beside the
                // preview button.
                SetValue(HeaderActionContentProperty, value);
            }
        }

        /// <summary>
        /// The backing DependencyProperty for the MirrorOverlayContent property.
        /// <para/>
        /// Optional FrameworkElement rendered as an overlay on top of the mirror preview. Pass null to clear.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty MirrorOverlayContentProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "MirrorOverlayContent",
                typeof(object),
                typeof(global::Obvoto.Prompter.Views.Devices.PrompterDeviceLayout),
                new global::Microsoft.UI.Xaml.PropertyMetadata(
                    null
                )
            );
        /// <summary>
        /// Optional FrameworkElement rendered as an overlay on top of the mirror preview. Pass null to clear.
        /// </summary>
        public object MirrorOverlayContent
        {
            get
            {
                return GetValue(MirrorOverlayContentProperty);
            }
            set
            {
                // A null value collapses the overlay presenter. A non-null value still shows only
                // while display mode is off, because the enclosing grid is hidden in display mode.
                SetValue(MirrorOverlayContentProperty, value);
            }
        }

        public PrompterDeviceLayout()
        {
            // This builds the named elements. MirrorPanel, and so MirrorPanelHost, is null until
            // it has run.
            this.InitializeComponent();
        }

        /// <summary>
        /// MirrorPanel
        /// </summary>
        internal global::Microsoft.UI.Xaml.Controls.Grid MirrorPanelHost
        { 
            // The returned grid is collapsed while display mode is active, so content placed in it
            // is hidden then.
            get { return this.MirrorPanel; }
        }
    }
}
