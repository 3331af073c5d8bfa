/*
 * Keeps two bindable flags in step with presentation mode: each is true only while presentation
 * mode is on and its matching display option is set. The flags are computed once in the
 * constructor, then recomputed through the dispatcher queue whenever the mode or its options
 * change, so change notifications fire on the dispatcher's thread.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

#nullable enable

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Mirrors the relevant presentation-mode display options into observable properties — always
/// dispatcher-marshalled, since the pages that read them bind to them.
/// </summary>
internal sealed partial class PresentationModeDisplay : ObservableObject, IPresentationModeDisplay
{
    private readonly IPresentationMode _presentationMode;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    public PresentationModeDisplay(
        IPresentationMode presentationMode,
        IDispatcherQueueWrapper dispatcherQueue)
    {
        _presentationMode = presentationMode;
        _dispatcherQueue = dispatcherQueue;
        // Update runs before the handlers attach and directly on the constructing thread, so the
        // flags hold values from the start.
        Update();
        _presentationMode.IsInPresentationModeChanged += OnPresentationModeChanged;
        _presentationMode.DisplayOptionsChanged += OnPresentationModeChanged;
    }

    [ObservableProperty]
    public partial bool ShowsInactiveAppsAsActive { get; private set; }

    [ObservableProperty]
    public partial bool HidesReleaseChannelBadge { get; private set; }

    private void OnPresentationModeChanged(object? sender, EventArgs e) => _dispatcherQueue.TryEnqueue(Update);

    /// <summary>
    /// Turning presentation mode off clears both flags even while the options stay set; the
    /// generated setters only notify when a value actually changes.
    /// </summary>
    private void Update()
    {
        bool inPresentationMode = _presentationMode.IsInPresentationMode;
        ShowsInactiveAppsAsActive = inPresentationMode && _presentationMode.ShowInactiveAppsAsActive;
        HidesReleaseChannelBadge = inPresentationMode && _presentationMode.HideReleaseChannelBadge;
    }

    public void Dispose()
    {
        _presentationMode.IsInPresentationModeChanged -= OnPresentationModeChanged;
        _presentationMode.DisplayOptionsChanged -= OnPresentationModeChanged;
    }
}
