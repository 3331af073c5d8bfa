#pragma warning disable 1591

namespace Obvoto.BaseClasses.WinUI.Notifications
{
    /// <summary>
    /// NotificationFeedItemControl
    /// </summary>
    public sealed partial class NotificationFeedItemControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// NotificationFeedItemControl
        /// </summary>
        public NotificationFeedItemControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the ViewModel property.
        /// </summary>
        public NotificationFeedItemViewModel ViewModel
        {
            get
            {
                return (NotificationFeedItemViewModel)this.GetValue(ViewModelProperty);
            }
            set
            {
                this.SetValue(ViewModelProperty, value);
            }
        }

        /// <summary>
        /// ViewModelProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(nameof(ViewModel), typeof(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemViewModel), typeof(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemControl), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Obvoto.BaseClasses.WinUI.Notifications.NotificationFeedItemViewModel)));
    }
}

#pragma warning restore 1591
