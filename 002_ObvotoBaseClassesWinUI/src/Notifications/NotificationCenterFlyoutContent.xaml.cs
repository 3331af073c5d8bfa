/*
 * A user control that exposes its notification feed view model as a dependency property so XAML
 * bindings can set it; it stays null until assigned.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Notifications
{
    /// <summary>
    /// NotificationCenterFlyoutContent.
    /// </summary>
    public sealed partial class NotificationCenterFlyoutContent : UserControl
    {
        /// <summary>
        /// ViewModelProperty
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
                    "ViewModel",
                    typeof(NotificationFeedViewModel),
                    typeof(NotificationCenterFlyoutContent),
                    new PropertyMetadata(null)
                );

        public NotificationCenterFlyoutContent()
        {
            // Loads the XAML-defined visual tree, which must happen before any named child
            // elements are used.
            InitializeComponent();
        }

        /// <summary>
        /// ViewModel
        /// </summary>
        public NotificationFeedViewModel ViewModel
        {
            get
            {
                // Reads through the registered dependency property rather than a field, so values
                // set by bindings are returned here.
                return (NotificationFeedViewModel)this.GetValue(ViewModelProperty);
            }
            set
            {
                this.SetValue(ViewModelProperty, value);
            }
        }
    }
}
