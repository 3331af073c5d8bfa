/*
 * Settings user control that loads its XAML layout, then stores the view model handed to its
 * constructor in a private property.
 */
using Obvoto.WaveLink.ViewModels;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Settings
{
    internal sealed partial class PreferredInputOutputDeviceControl : UserControl
    {
        /// <summary>
        /// Only the constructor sets this; the init accessor blocks any later reassignment.
        /// </summary>
        private PreferredInputOutputDeviceViewModel PreferredInputOutputDeviceViewModel { get; init; }

        public PreferredInputOutputDeviceControl(PreferredInputOutputDeviceViewModel preferredInputOutputDeviceViewModel)
        {
            InitializeComponent();
            PreferredInputOutputDeviceViewModel = preferredInputOutputDeviceViewModel;
        }
    }
}
