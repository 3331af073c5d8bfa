/*
 * A dialog with no logic beyond loading its XAML-defined content.
 */
namespace Obvoto.WaveLink.Views.Notifications
{
    using Obvoto.BaseClasses.WinUI.Ui.Controls;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;

    public sealed partial class ObsRestorePromptDialog : ContentDialogEx
    {
        public ObsRestorePromptDialog()
        {
            // Builds the element tree declared in its markup.
            this.InitializeComponent();
        }
    }
}
