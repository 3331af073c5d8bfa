namespace Obvoto.Prompter.Navigation.Contexts;

using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.UI.Xaml.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;

/// <summary>
/// Creates the context menu items for a prompter navigation entry.
/// </summary>
internal static class PrompterContextMenu
{
    /// <summary>
    /// Creates the context menu items for the specified prompter.
    /// </summary>
    /// <param name="prompter">The prompter view model.</param>
    /// <param name="localizationManager">The localization manager.</param>
    /// <returns>The list of context menu items.</returns>
    public static IReadOnlyList<IMenuItemBase> Create(BasePrompterViewModel prompter, ILocalizationManager localizationManager)
    {
        // Create list with all items at once
        List<IMenuItemBase> items =
        [
            new PrompterPowerMenuItem(prompter, localizationManager),
            new PrompterContentModeMenuItem(prompter, localizationManager),
            new PrompterContextMenuSeparator(),
            new PrompterContextMenuItem(
                localizationManager.Get("NavigationBar_RenameDevice"),
                "\uEBC0",
                prompter.RenameCommand),
        ];

        // Only virtual prompters expose a RemoveCommand, so the remove entry is added only for
        // them. Other prompters' menus end with Rename.
        if (prompter is VirtualPrompterViewModel virtualPrompter)
        {
            items.Add(new PrompterContextMenuItem(
                localizationManager.Get("Prompter_Remove_Entry"),
                "\uF056",
                virtualPrompter.RemoveCommand));
        }

        // Order is fixed: power, content mode, separator, rename, then remove when present.
        return items;
    }
}
