/*
 * Builds the menu item objects that make up a prompter's context menu: fixed command items, a
 * power toggle, an add-virtual action item, a content-mode submenu with one radio item per mode,
 * and a separator. The dynamic items do not store their label, icon, enabled or checked state.
 * They read these live from the power state or prompter view model. They subscribe to that
 * object's PropertyChanged in their constructors and re-raise notifications under their own
 * property names, so bound menus refresh when the source changes.
 */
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
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Linq;
using System;

/// <summary>
/// Context menu item with a fixed title, icon and command.
/// </summary>
internal sealed partial class PrompterContextMenuItem : ObservableObject, IMenuItem
{
    public PrompterContextMenuItem(string title, string iconGlyph, ICommand command)
    {
        this.Text = title;
        this.Icon = new MenuItemIcon(iconGlyph);
        this.Command = command;
    }

    /// <summary>
    /// The value is constant, so no change notification is ever raised for it.
    /// </summary>
    public bool IsEnabled => true;

    public object? Tag { get; set; }

    public string Text { get; }

    public MenuItemIcon Icon { get; }

    public ICommand Command { get; }

    /// <summary>
    /// Never assigned, so the command always runs with a null parameter.
    /// </summary>
    public object? CommandParameter { get; }
}

/// <summary>
/// Context menu item that toggles the device power state.
/// </summary>
internal sealed partial class PrompterPowerMenuItem : ObservableObject, IMenuItem
{
    private readonly Obvoto.Studio.Common.Navigation.INavigationPowerState _powerState;
    private readonly ILocalizationManager _localizationManager;

    public PrompterPowerMenuItem(Obvoto.Studio.Common.Navigation.INavigationPowerState powerState, ILocalizationManager localizationManager)
    {
        _powerState = powerState;
        _localizationManager = localizationManager;
        // Relays the source's change notifications; without this, a bound menu would keep showing
        // the label, icon and enabled state from when it first read them.
        _powerState.PropertyChanged += OnPowerStatePropertyChanged;
    }

    /// <summary>
    /// Read live from the power state; OnPowerStatePropertyChanged raises the matching
    /// notification.
    /// </summary>
    public bool IsEnabled => _powerState.CanTogglePower;

    public bool IsVisible => _powerState.IsPowerToggleVisible;

    public object? Tag { get; set; }

    /// <summary>
    /// The label names the action rather than the state, so a device that is powered on shows the
    /// "Prompter_Power_TurnOff" text.
    /// </summary>
    public string Text => _localizationManager.Get(_powerState.IsPoweredOn ? "Prompter_Power_TurnOff" : "Prompter_Power_TurnOn");

    /// <summary>
    /// A new icon is created on each read, chosen by the same power flag as Text.
    /// </summary>
    public MenuItemIcon Icon => new(_powerState.IsPoweredOn ? "\uEF29" : "\uEF28");

    public ICommand Command => _powerState.TogglePowerCommand;

    public object? CommandParameter => null;

    private void OnPowerStatePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Maps source property names to this item's properties; IsPoweredOn drives both Text and
        // Icon, and any other name is ignored.
        switch (e.PropertyName)
        {
            case nameof(Obvoto.Studio.Common.Navigation.INavigationPowerState.IsPoweredOn):
                this.OnPropertyChanged(nameof(Text));
                this.OnPropertyChanged(nameof(Icon));
                break;
            case nameof(Obvoto.Studio.Common.Navigation.INavigationPowerState.CanTogglePower):
                this.OnPropertyChanged(nameof(IsEnabled));
                break;
            case nameof(Obvoto.Studio.Common.Navigation.INavigationPowerState.IsPowerToggleVisible):
                this.OnPropertyChanged(nameof(IsVisible));
                break;
        }
    }
}

/// <summary>
/// Context menu item that runs the action creating a virtual prompter.
/// </summary>
internal partial class PrompterAddVirtualMenuItem : ObservableObject, IMenuItem
{
    private readonly Func<Task> _action;

    public PrompterAddVirtualMenuItem(string title, Func<Task> action)
    {
        this._action = action;
        this.Title = title;
        // The same title backs both Title and Text.
        this.Text = title;
        this.Icon = new MenuItemIcon("\uEF37");
    }

    public string Title { get; }

    /// <summary>
    /// RelayCommand generates CreateVirtualCommand, an async command that awaits the supplied
    /// action and is exposed through Command.
    /// </summary>
    [RelayCommand]
    private async Task CreateVirtual()
    {
        await this._action();
    }

    public bool IsEnabled => true;

    public object? Tag { get; set; }

    public string Text { get; }

    public MenuItemIcon Icon { get; }

    public ICommand Command => this.CreateVirtualCommand;
    /// <summary>
    /// Never assigned, so it is always null.
    /// </summary>
    public object? CommandParameter { get; }
}

/// <summary>
/// Root context menu item that exposes the available prompter content modes.
/// </summary>
internal sealed partial class PrompterContentModeMenuItem : ObservableObject, IMenuSubItem
{
    private readonly BasePrompterViewModel _prompter;
    private readonly ILocalizationManager _localizationManager;

    public PrompterContentModeMenuItem(BasePrompterViewModel prompter, ILocalizationManager localizationManager)
    {
        this._prompter = prompter;
        this._localizationManager = localizationManager;

        // One radio item per entry of prompter.ContentModes, built from each entry's Value; the
        // list is captured once here and is not rebuilt afterwards.
        List<PrompterContentModeRadioItem> items = [];
        items.AddRange(prompter.ContentModes.Select(mode => new PrompterContentModeRadioItem(prompter, mode.Value, localizationManager)));
        this.Items = items;

        // Needed so the heading text follows the current mode.
        _prompter.PropertyChanged += OnPrompterPropertyChanged;
    }

    public MenuItemIcon Icon { get; } = new MenuItemIcon("\uEA46");

    public bool IsEnabled => true;

    public object? Tag { get; set; }

    /// <summary>
    /// Inserts the localized name of the current mode into the formatted heading, so the submenu
    /// label shows the active mode.
    /// </summary>
    public string Text => this._localizationManager.GetFormatted("Prompter_ContextMenu_ContentMode", this._prompter.ContentMode.GetLocalization(this._localizationManager));

    public IReadOnlyList<PrompterContentModeRadioItem> Items { get; }

    /// <summary>
    /// Explicit interface implementation that hands the same list to consumers of the non-generic
    /// IMenuSubItem.
    /// </summary>
    System.Collections.IEnumerable IMenuSubItem.Items => this.Items;

    private void OnPrompterPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(BasePrompterViewModel.ContentMode))
        {
            this.OnPropertyChanged(nameof(Text));
        }
    }
}

/// <summary>
/// Radio item used inside the prompter content-mode context submenu.
/// </summary>
internal sealed partial class PrompterContentModeRadioItem : ObservableObject, IMenuRadioItem
{
    private readonly BasePrompterViewModel _prompter;

    public PrompterContentModeRadioItem(BasePrompterViewModel prompter, PrompterContentMode mode, ILocalizationManager localizationManager)
    {
        this._prompter = prompter;
        this.Mode = mode;
        // Localized once at construction, so the label does not follow a later language change.
        this.Text = mode.GetLocalization(localizationManager);
        _prompter.PropertyChanged += OnPrompterPropertyChanged;
    }

    public PrompterContentMode Mode { get; }

    public bool IsEnabled => true;

    public object? Tag { get; set; }

    public string Text { get; }

    public MenuItemIcon? Icon => null;

    public ICommand Command => SelectCommand;

    public object? CommandParameter => null;

    /// <summary>
    /// Computed on each read; the item whose Mode equals the prompter's ContentMode reports as
    /// checked.
    /// </summary>
    public bool IsChecked => _prompter.ContentMode == Mode;

    /// <summary>
    /// Keyed by the device serial number, so each prompter's radio items form their own group. Two
    /// prompters with different serials therefore keep separate selections.
    /// </summary>
    public string GroupName => $"PrompterContentMode_{_prompter.Id.SerialNumber}";

    [RelayCommand]
    private void Select()
    {
        // If the view model raises PropertyChanged for ContentMode, every radio item of this
        // prompter re-evaluates IsChecked and the parent item refreshes its Text.
        _prompter.ContentMode = Mode;
    }

    private void OnPrompterPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(BasePrompterViewModel.ContentMode))
        {
            this.OnPropertyChanged(nameof(IsChecked));
        }
    }
}

/// <summary>
/// Context menu separator item for navigation context menus.
/// </summary>
internal sealed partial class PrompterContextMenuSeparator : ObservableObject, IMenuItemSeparator
{
    public bool IsEnabled => true;

    public object? Tag { get; set; }
}
