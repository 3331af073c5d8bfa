/*
 * Exposes presentation-mode fake apps to the UI: the store's list while presentation mode is
 * active, an empty list otherwise. A change to the mode or to the stored apps raises Changed
 * through the dispatcher queue, so subscribers get it on the dispatcher's thread. It also reports
 * whether a fake app's input is among the mixer's inputs, and moves an app to another input by
 * writing an updated copy back to the store.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Derives the presentation-mode fake apps shown by the UI: nothing outside presentation mode,
/// the configured entries while it's active — always dispatcher-marshalled.
/// </summary>
internal sealed class PresentationFakeAppCatalog : IPresentationFakeAppCatalog
{
    private readonly IPresentationMode _presentationMode;
    private readonly IPresentationFakeAppStore _store;
    private readonly IAudioMixer _audioMixer;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    public PresentationFakeAppCatalog(
        IPresentationMode presentationMode,
        IPresentationFakeAppStore store,
        IAudioMixer audioMixer,
        IDispatcherQueueWrapper dispatcherQueue)
    {
        _presentationMode = presentationMode;
        _store = store;
        _audioMixer = audioMixer;
        _dispatcherQueue = dispatcherQueue;
        _presentationMode.IsInPresentationModeChanged += OnSourceChanged;
        _store.FakeAppsChanged += OnSourceChanged;
    }

    public IReadOnlyList<PresentationFakeApp> VisibleFakeApps =>
        _presentationMode.IsInPresentationMode ? _store.FakeApps : [];

    public event EventHandler? Changed;

    /// <summary>
    /// An app with no InputId is never in a channel; otherwise its id must equal the Id of one of
    /// the mixer's current inputs.
    /// </summary>
    public bool IsInChannel(PresentationFakeApp fakeApp) =>
        fakeApp.InputId is { } inputId && _audioMixer.Inputs.Any(input => input.InputId.Id == inputId);

    public void MoveToChannel(string fakeAppId, string inputId)
    {
        // An unknown fake-app id, or a move to the input the app already has, returns without
        // touching the store.
        if (_store.FakeApps.FirstOrDefault(app => app.Id == fakeAppId) is not { } fakeApp || fakeApp.InputId == inputId)
        {
            return;
        }

        _store.Update(fakeApp with { InputId = inputId });
    }

    private void OnSourceChanged(object? sender, EventArgs e) =>
        _dispatcherQueue.TryEnqueue(() => Changed?.Invoke(this, EventArgs.Empty));

    public void Dispose()
    {
        _presentationMode.IsInPresentationModeChanged -= OnSourceChanged;
        _store.FakeAppsChanged -= OnSourceChanged;
    }
}
