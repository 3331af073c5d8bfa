using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;
using Microsoft.Windows.ApplicationModel.Resources;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// View model for a single permission entry that can be requested or granted.
/// </summary>
public partial class PermissionEntryViewModel : ObservableObject
{

    /// <summary>
    /// The dispatcher queue used to marshal work back to the UI thread.
    /// </summary>
    private readonly IDispatcherQueueWrapper _dispatcher;

    /// <summary>
    /// App capability wrapper for the specific permission being displayed.
    /// </summary>
    private readonly IAppCapabilityWrapper _appCapabilityWrapper;

    /// <summary>
    /// Related capability keys to request/open as part of this permission entry.
    /// </summary>
    private readonly string[] _relatedCapabilityKeys;

    /// <summary>
    /// Gets the capability key this entry represents.
    /// </summary>
    public string Key { get; }

    /// <summary>
    /// Changing Granted also raises a notification for NotGranted, which is computed from it.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(NotGranted))]
    private bool _granted;

    /// <summary>
    /// Gets the inverse of <see cref="Granted"/>.
    /// </summary>
    public bool NotGranted => !Granted;

    /// <summary>
    /// Initializes a new instance of the <see cref="PermissionEntryViewModel"/> class.
    /// </summary>
    public PermissionEntryViewModel(string appCapabilityKey, IAppCapabilityWrapperFactory appCapabilityWrapperFactory, IDispatcherQueueWrapper dispatcher, string[] relatedCapabilityKeys) {
        Key = appCapabilityKey;
        // An empty related-keys array falls back to the entry's own key, so RequestPermission
        // always passes at least one capability.
        _relatedCapabilityKeys = relatedCapabilityKeys.Length == 0 ? [appCapabilityKey] : relatedCapabilityKeys;
        _appCapabilityWrapper = appCapabilityWrapperFactory.Create(Key);
        // The handler is attached before the initial value is read and is never detached, so this
        // entry lives as long as the wrapper keeps raising the event.
        _appCapabilityWrapper.PermissionStatusChanged += OnPermissionChanged;
        _dispatcher = dispatcher;
        // The backing field is set directly, so no change notification fires during construction.
        _granted = _appCapabilityWrapper.Granted;
    }

    /// <summary>
    /// Handles app capability permission changes from the system.
    /// </summary>
    private void OnPermissionChanged(object sender, EventArgs args) {
        // The status change can arrive off the UI thread, so the update is queued on the
        // dispatcher; if TryEnqueue fails, the change is dropped until the next event.
        _dispatcher.TryEnqueue(() => Granted = _appCapabilityWrapper.Granted);
    }

    /// <summary>
    /// Requests access to the related capabilities, or opens the settings for them.
    /// </summary>
    [RelayCommand]
    private async Task RequestPermission() {
        // Passes the related keys, not just Key, so one button can cover several capabilities.
        await _appCapabilityWrapper.RequestAccessForCapabilitiesOrOpenSettingsAsync(_relatedCapabilityKeys);
    }
}
