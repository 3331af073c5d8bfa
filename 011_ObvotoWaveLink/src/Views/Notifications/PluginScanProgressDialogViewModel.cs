/*
 * Exposes scan progress and its percentage text for binding.
 */
namespace Obvoto.WaveLink.Views.Notifications
{
    using CommunityToolkit.Mvvm.ComponentModel;

    public partial class PluginScanProgressDialogViewModel : ObservableObject
    {
        /// <summary>
        /// Setting the generated ScanProgress also raises change notification for ScanProgressText.
        /// </summary>
        [NotifyPropertyChangedFor(nameof(ScanProgressText))]
        [ObservableProperty]
        private double _scanProgress;

        /// <summary>
        /// F0 rounds to a whole number, so 42.6 gives "43%".
        /// </summary>
        public string ScanProgressText => $"{this.ScanProgress:F0}%";
    }
}
