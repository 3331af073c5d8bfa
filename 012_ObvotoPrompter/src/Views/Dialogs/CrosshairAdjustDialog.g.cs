namespace Obvoto.Prompter.Views.Dialogs
{
    public sealed partial class CrosshairAdjustDialog : global::Obvoto.BaseClasses.WinUI.Ui.Controls.ContentDialogEx
    {
        private const double _landscapePreviewHeight = 232d;

        private const double _portraitPreviewHeight = 300d;

        private global::Obvoto.Prompter.ViewModels.Content.Camera.CameraCrosshairViewModel _viewModel;

        internal global::Obvoto.Prompter.ViewModels.Content.Camera.CameraCrosshairViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                if (_viewModel is not null)
                {
                    _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
                }

                _viewModel = value;

                if (_viewModel is not null)
                {
                    _viewModel.PropertyChanged += OnViewModelPropertyChanged;
                }
            }
        }

        public CrosshairAdjustDialog()
        {
            InitializeComponent();
            Opened += OnOpened;
            Closed += OnClosed;
        }

        private void OnOpened(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogOpenedEventArgs args)
        {
            Bindings.Update();
            ApplyOrientation();
        }

        private void OnClosed(global::Microsoft.UI.Xaml.Controls.ContentDialog sender, global::Microsoft.UI.Xaml.Controls.ContentDialogClosedEventArgs args) => ViewModel = null;

        private void OnViewModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName is nameof(global::Obvoto.Prompter.ViewModels.Content.Camera.CameraCrosshairViewModel.IsMonitorPortrait) or
                                  nameof(global::Obvoto.Prompter.ViewModels.Content.Camera.CameraCrosshairViewModel.MonitorAspectRatio))
            {
                ApplyOrientation();
            }
        }

        private void ApplyOrientation()
        {
            bool isPortrait = ViewModel?.IsMonitorPortrait ?? false;

            PreviewColumn.Width = isPortrait
                ? global::Microsoft.UI.Xaml.GridLength.Auto
                : new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star);

            SettingsColumn.Width = isPortrait
                ? new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star)
                : new global::Microsoft.UI.Xaml.GridLength(0);

            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(SettingsPanel, isPortrait ? 1 : 2);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(SettingsPanel, isPortrait ? 1 : 0);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(SettingsPanel, isPortrait ? 1 : 2);

            global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(PositionPad, isPortrait ? 1 : 2);
            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(TiltSetting, isPortrait ? 1 : 0);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(TiltSetting, isPortrait ? 0 : 1);

            global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(PanSetting, isPortrait ? 2 : 1);
            global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(TiltSetting, isPortrait ? 2 : 1);

            PositionGrid.RowSpacing = isPortrait ? 8 : 0;

            double previewHeight = isPortrait ? _portraitPreviewHeight : _landscapePreviewHeight;
            PositionPad.Height = previewHeight;
            double aspectRatio = ViewModel?.MonitorAspectRatio ?? 0;
            PositionPad.Width = isPortrait && aspectRatio > 0 ? previewHeight * aspectRatio : double.NaN;
        }
    }
}
