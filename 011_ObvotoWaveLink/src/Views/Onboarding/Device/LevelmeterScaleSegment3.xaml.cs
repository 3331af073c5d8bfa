/*
 * Code-behind for a user control whose only action is loading its XAML-defined content when
 * constructed.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

#pragma warning disable CS1591

public sealed partial class LevelmeterScaleSegment3 : UserControl
{
    public LevelmeterScaleSegment3()
    {
        this.InitializeComponent();
    }
}
