/*
 * Extends the generic navigation entry for device items with a callback that takes a new name and
 * a menu item list that NavigationInterface.AddDevice fills from NavigationData.Actions.
 */
namespace Obvoto.Studio.ViewModels.Navigation;

using System;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Helper;
using Obvoto.Studio.Common.Devices.StudioDeviceStateManager;
using Obvoto.Studio.ViewModels.Common.Widgets;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Microsoft.UI.Xaml.Controls;

internal class DeviceNavigationEntry : NavigationEntry<StudioNavigationCategory>
{
    public Action<string>? RenameAction { get; init; }
    /// <summary>
    /// Starts empty and cannot be replaced, so callers add items to this instance.
    /// </summary>
    public ObservableCollection<IMenuItem> Actions { get; } = [];
}
