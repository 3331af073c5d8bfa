/*
 * Picks the pane template for a prompter content view model, using template properties assigned in
 * markup. Each known view model type maps to exactly one property. Any other item falls through to
 * the base selector. Both SelectTemplateCore overloads give the same choice.
 */
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Devices;

public sealed partial class PrompterPaneContentTemplateSelector : DataTemplateSelector
{
    public DataTemplate? ScriptTemplate { get; set; }
    public DataTemplate? ScriptSettingsTemplate { get; set; }
    public DataTemplate? ScriptAppearanceTemplate { get; set; }
    public DataTemplate? ChatTemplate { get; set; }
    public DataTemplate? ChatAppearanceTemplate { get; set; }
    public DataTemplate? DisplayTemplate { get; set; }

    /// <summary>
    /// Forwarding the container overload makes the choice depend on the item's type alone, whatever
    /// the container.
    /// </summary>
    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) => SelectTemplateCore(item);

    protected override DataTemplate SelectTemplateCore(object item)
    {
        // Arms are tested top to bottom by type pattern. The ! only silences the nullable warning,
        // so a property left unset returns null for its type.
        return item switch
        {
            ScriptSelectionViewModel => ScriptTemplate!,
            ScriptModeViewModel => ScriptSettingsTemplate!,
            ScriptAppearanceViewModel => ScriptAppearanceTemplate!,
            ChatSettingsViewModel => ChatTemplate!,
            ChatAppearanceViewModel => ChatAppearanceTemplate!,
            DisplaySettingsViewModel => DisplayTemplate!,
            _ => base.SelectTemplateCore(item),
        };
    }
}
