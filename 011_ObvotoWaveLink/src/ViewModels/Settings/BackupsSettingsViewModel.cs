/*
 * Holds a restore-preview row that pairs a category with its current and backup counts, and a
 * bindable peer entry whose shown name falls back to PeerName when DisplayName is blank. State
 * changes and the Remove command are passed on to callbacks set when the entry is created.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.ViewModels.Settings;

internal sealed record RestorePreviewRow(RestorePreviewCategory Category, int Current, int Backup);

internal partial class ManagedPeerItem : ObservableObject
{
    public required string PeerName { get; init; }

    [ObservableProperty]
    public partial string DisplayName { get; set; } = string.Empty;
    public string ResolvedDisplayName => !string.IsNullOrWhiteSpace(DisplayName) ? DisplayName : PeerName;

    [ObservableProperty]
    public partial PeerTrustState State { get; set; }

    internal Action<ManagedPeerItem>? StateChangedCallback { get; init; }

    internal Action<ManagedPeerItem>? RemoveCallback { get; init; }

    [RelayCommand]
    private void Remove() => RemoveCallback?.Invoke(this);

    /// <summary>
    /// ResolvedDisplayName is computed, so it needs its own change notice whenever DisplayName
    /// changes.
    /// </summary>
    partial void OnDisplayNameChanged(string value) => OnPropertyChanged(nameof(ResolvedDisplayName));

    partial void OnStateChanged(PeerTrustState value) => StateChangedCallback?.Invoke(this);
}
