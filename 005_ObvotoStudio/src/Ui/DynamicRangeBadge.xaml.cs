using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

/// <summary>
/// The HDR badge beside the recording format; it shows only while the recording is HDR.
/// </summary>
public sealed partial class DynamicRangeBadge : UserControl
{
    public static readonly DependencyProperty IsHDRProperty = DependencyProperty.Register(
        nameof(IsHDR), typeof(bool), typeof(DynamicRangeBadge), new PropertyMetadata(false));

    public DynamicRangeBadge()
    {
        InitializeComponent();
    }

    public bool IsHDR
    {
        get => (bool)GetValue(IsHDRProperty);
        set => SetValue(IsHDRProperty, value);
    }
}
