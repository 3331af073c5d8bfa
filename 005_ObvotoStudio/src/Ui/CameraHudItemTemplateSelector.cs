using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.Studio.ViewModels.Hud;

namespace Obvoto.Studio.Ui;

/// <summary>
/// Routes a HUD overflow pane row on type: a CameraHudBadgeViewModel gets the Badge template,
/// anything else the Value template.
/// </summary>
internal sealed class CameraHudItemTemplateSelector : DataTemplateSelector
{
    public DataTemplate? BadgeTemplate { get; set; }
    public DataTemplate? ValueTemplate { get; set; }

    protected override DataTemplate? SelectTemplateCore(object item)
    {
        // A null item is not a badge, so it gets the Value template.
        return item is CameraHudBadgeViewModel ? BadgeTemplate : ValueTemplate;
    }

    /// <summary>
    /// The container is ignored, so selection depends on the item's type alone.
    /// </summary>
    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container)
    {
        return SelectTemplateCore(item);
    }
}
