using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources.Properties;

/// <summary>
/// Settings rows shown together, one under the other, XSpacing apart. IsTrackingCurrentTheme and
/// SendEvenIfWaveDevice are kept as set; nothing in the group reads them.
/// </summary>
internal sealed partial class PropertyGroupControl : UserControl
{
    private readonly StackPanel _panel = new();

    public PropertyGroupControl()
    {
        Content = _panel;
    }

    public UIElementCollection SubProperties => _panel.Children;

    public double XSpacing { get => _panel.Spacing; set => _panel.Spacing = value; }

    public bool IsTrackingCurrentTheme { get; set; }

    public bool SendEvenIfWaveDevice { get; set; }
}
