/*
 * Gives the horizontal level slider user control a parameterless constructor that calls
 * InitializeComponent, so its markup-defined visuals are built on creation.
 */
#pragma warning disable CS1591
namespace Obvoto.WaveLink.Views.Resources.LevelMeters.HorizontalLevelSlider;

using global::WinRT;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

internal partial class HorizontalLevelSlider : global::Microsoft.UI.Xaml.Controls.UserControl, global::Microsoft.UI.Xaml.Markup.IComponentConnector
{
    public HorizontalLevelSlider()
    {
        this.InitializeComponent();
    }
}

#pragma warning restore CS1591
