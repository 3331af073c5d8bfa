/*
 * Chooses the icon template for an audio process, whether it arrives directly or wrapped in an
 * AudioProcessComboItem. The container-aware overload defers to the item-only one, so both paths
 * choose the same way.
 */
using Obvoto.WaveCast.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveCast.UI;

public class AudioProcessIconTemplateSelector : DataTemplateSelector
{
    public DataTemplate? ImageIconTemplate { get; set; }
    public DataTemplate? FontIconTemplate { get; set; }
    public DataTemplate? DefaultTemplate { get; set; }

    protected override DataTemplate? SelectTemplateCore(object item)
    {
        AudioProcess? process = null;

        if (item is AudioProcess asAudioProcess)
        {
            process = asAudioProcess;
        }
        else if (item is AudioProcessComboItem comboItem)
        {
            process = comboItem.Process;
        }

        if (process != null)
        {
            // The font icon is checked first, so a process flagged for both kinds of icon gets
            // FontIconTemplate.
            if (process.HasFontIcon) return FontIconTemplate;
            if (process.HasImageIcon) return ImageIconTemplate;
        }

        // Other items, null processes, and processes with neither icon end here; if
        // DefaultTemplate is unset, the image template is used.
        return DefaultTemplate ?? ImageIconTemplate;
    }

    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container)
    {
        return SelectTemplateCore(item);
    }
}
