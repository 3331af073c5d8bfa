#pragma warning disable 1591

using System.Linq;

namespace Obvoto.Prompter.Views.Content.Script
{
    public sealed partial class ScriptSettingsControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// ViewModelProperty
        /// </summary>
        public global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel)GetValue(ViewModelProperty);
            }

            set
            {
                SetValue(ViewModelProperty, value);
            }
        }

        /// <summary>
        /// ViewModelProperty
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ViewModel",
                typeof(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel),
                typeof(ScriptSettingsControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null)
            );

        public ScriptSettingsControl()
        {
            InitializeComponent();
        }

        private void ReadingPointerPressed(object sender, global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            if (ViewModel is null)
            {
                return;
            }

            ViewModel.ShowReadingLine();
        }

        private void ReadingPointerReleased(object sender, global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            if (ViewModel is null)
            {
                return;
            }

            ViewModel.HideReadingLine();
        }

        private void ScriptSettingsControlLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            global::Microsoft.UI.Xaml.Controls.Primitives.Thumb? thumb = Obvoto.BaseClasses.WinUI.Ui.Helpers.FindUIElementsHelper.GetChildrenOfType<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>(ReadingLineSlider).FirstOrDefault();

            if (thumb is not null)
            {
                thumb.AddHandler(global::Microsoft.UI.Xaml.UIElement.PointerPressedEvent, new global::Microsoft.UI.Xaml.Input.PointerEventHandler(ReadingPointerPressed), true);
                thumb.AddHandler(global::Microsoft.UI.Xaml.UIElement.PointerReleasedEvent, new global::Microsoft.UI.Xaml.Input.PointerEventHandler(ReadingPointerReleased), true);
            }
        }

        private void ScriptSettingsControlUnloaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            global::Microsoft.UI.Xaml.Controls.Primitives.Thumb? thumb = Obvoto.BaseClasses.WinUI.Ui.Helpers.FindUIElementsHelper.GetChildrenOfType<global::Microsoft.UI.Xaml.Controls.Primitives.Thumb>(ReadingLineSlider).FirstOrDefault();

            if (thumb is not null)
            {
                thumb.RemoveHandler(global::Microsoft.UI.Xaml.UIElement.PointerPressedEvent, new global::Microsoft.UI.Xaml.Input.PointerEventHandler(ReadingPointerPressed));
                thumb.RemoveHandler(global::Microsoft.UI.Xaml.UIElement.PointerReleasedEvent, new global::Microsoft.UI.Xaml.Input.PointerEventHandler(ReadingPointerReleased));
            }
        }

        private global::Microsoft.UI.Xaml.Visibility HideIfVoiceSyncSetup(bool IsVoiceSyncMode, bool IsVoiceSyncSetup)
        {
            return (IsVoiceSyncMode && IsVoiceSyncSetup) ? global::Microsoft.UI.Xaml.Visibility.Collapsed : global::Microsoft.UI.Xaml.Visibility.Visible;
        }
    }
}
#pragma warning restore 1591
