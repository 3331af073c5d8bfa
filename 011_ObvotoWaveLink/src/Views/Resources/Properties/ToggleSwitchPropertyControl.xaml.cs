using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.Resources.Properties;

/// <summary>
/// A settings row with a toggle switch bound to IsChecked, a busy ring while the value is applied and
/// an optional status line.
/// </summary>
internal sealed partial class ToggleSwitchPropertyControl : PropertyBaseControl
{
    public static readonly DependencyProperty IsLoadingProperty =
        DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(ToggleSwitchPropertyControl), new PropertyMetadata(false));
    public bool IsLoading { get => (bool)GetValue(IsLoadingProperty); set => SetValue(IsLoadingProperty, value); }

    public static readonly DependencyProperty StatusTextProperty =
        DependencyProperty.Register(nameof(StatusText), typeof(string), typeof(ToggleSwitchPropertyControl), new PropertyMetadata(string.Empty));
    public string StatusText { get => (string)GetValue(StatusTextProperty); set => SetValue(StatusTextProperty, value); }

    public ToggleSwitchPropertyControl()
    {
        InitializeComponent();
    }
}
