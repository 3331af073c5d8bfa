/*
 * Keeps one input's ducking state for one mix in step between the ducking wrapper and bindable
 * properties. The constructor reads the wrapper's current state into the backing fields and
 * subscribes to DuckingChanged. Each notification is re-read on the dispatcher queue and assigned
 * through the generated properties. IsDuckingEnabled and IsDuckingEnabledIndex mirror each other,
 * and each change hook sets the other only when it differs, which ends the round trip. Dispose
 * removes the subscription.
 */
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.BaseClasses.WinUI.Wrappers;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.Ducking;

public partial class DuckingElementViewModel : ObservableObject, IDisposable
{
    [ObservableProperty]
    private bool _isDuckingSupported;

    [ObservableProperty]
    private bool _isDuckingEnabled;

    [ObservableProperty]
    private bool _isDuckingActive;

    /// <summary>
    /// Index form of IsDuckingEnabled: 0 stands for enabled and 1 for disabled.
    /// </summary>
    [ObservableProperty]
    private int _isDuckingEnabledIndex;

    private readonly IAudioInputModel _inputModel;
    private readonly IAudioMixModel _audioMixModel;
    private readonly IDuckingWrapper _duckingWrapper;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;

    // Constructor with default value for mvvm generation:
    protected DuckingElementViewModel()
    {
        _inputModel = null!;
        _audioMixModel = null!;
        _duckingWrapper = null!;
        _dispatcherQueueWrapper = null!;
    }

    public DuckingElementViewModel(IAudioInputModel inputModel, IAudioMixModel audioMixModel, IDuckingWrapper duckingWrapper, IDispatcherQueueWrapper dispatcherQueueWrapper)
    {
        _inputModel = inputModel;
        _audioMixModel = audioMixModel;
        _duckingWrapper = duckingWrapper;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;

        // Backing fields are assigned rather than the generated properties, so
        // OnIsDuckingEnabledChanged does not run here and nothing is written back to the wrapper
        // during construction.
        _isDuckingSupported = duckingWrapper.IsDuckingSupported;
        _isDuckingActive = duckingWrapper.IsDuckingAgainstAnyInput(inputModel);
        _isDuckingEnabled = duckingWrapper.IsDuckingEnabled(inputModel, audioMixModel);
        _isDuckingEnabledIndex = _isDuckingEnabled ? 0 : 1;

        // The wrapper holds a reference to this instance through the handler until Dispose removes
        // it.
        _duckingWrapper.DuckingChanged += OnDuckingChanged;
    }

    /// <summary>
    /// Each notification re-reads only the state it names and applies it on the dispatcher queue;
    /// other DuckingChange values fall through the switch and are ignored.
    /// </summary>
    private void OnDuckingChanged(object? sender, DuckingChange e)
    {
        switch (e)
        {
            case DuckingChange.DuckingSupportedChanged:
                _dispatcherQueueWrapper.TryEnqueue(() =>
                {
                    IsDuckingSupported = _duckingWrapper.IsDuckingSupported;
                });
                break;

            case DuckingChange.DuckingAgainstInputChanged:
                _dispatcherQueueWrapper.TryEnqueue(() =>
                {
                    IsDuckingActive = _duckingWrapper.IsDuckingAgainstAnyInput(_inputModel);
                    OnPropertyChanged(nameof(IsDuckingActive));
                });
                break;

            case DuckingChange.DuckingEnabledChanged:
                _dispatcherQueueWrapper.TryEnqueue(() =>
                {
                    // If the value differs, the property change runs OnIsDuckingEnabledChanged,
                    // which passes the value just read to ApplyDuckingEnabled and updates the
                    // index.
                    IsDuckingEnabled = _duckingWrapper.IsDuckingEnabled(_inputModel, _audioMixModel);
                });
                break;
        }
    }

    public virtual void Dispose()
    {
        _duckingWrapper.DuckingChanged -= OnDuckingChanged;
    }

    /// <summary>
    /// Example: setting true calls ApplyDuckingEnabled(true) and expects index 0; if the index was
    /// 1 it becomes 0, OnIsDuckingEnabledIndexChanged then finds IsDuckingEnabled already true and
    /// stops.
    /// </summary>
    partial void OnIsDuckingEnabledChanged(bool value)
    {
        ApplyDuckingEnabled(value);

        int expectedIndex = value ? 0 : 1;

        if (IsDuckingEnabledIndex == expectedIndex) { return; }
        IsDuckingEnabledIndex = expectedIndex;
    }

    /// <summary>
    /// Any index other than 0 maps to false, so 1 and 2 both mean disabled.
    /// </summary>
    partial void OnIsDuckingEnabledIndexChanged(int value)
    {
        bool expectedValue = value == 0;

        if (IsDuckingEnabled == expectedValue) { return; }
        IsDuckingEnabled = expectedValue;
    }

    /// <summary>
    /// When ducking is unsupported, the property still changes locally but the wrapper is not
    /// called.
    /// </summary>
    protected virtual void ApplyDuckingEnabled(bool value)
    {
        if (!_duckingWrapper.IsDuckingSupported) { return; }

        _duckingWrapper.SetDuckingEnabled(_inputModel, _audioMixModel, value);
    }

    /// <summary>
    /// Turns ducking back on for this input and mix directly on the wrapper, without the
    /// IsDuckingSupported check that ApplyDuckingEnabled makes.
    /// </summary>
    internal virtual void RoutingCellRemoved()
    {
        _duckingWrapper.SetDuckingEnabled(_inputModel, _audioMixModel, true);
    }

    /// <summary>
    /// Returns a new list of the friendly names of the inputs the wrapper reports as ducking this
    /// input.
    /// </summary>
    internal virtual IList<string> GetInputsDuckingThis()
    {
        var inputsDucking = _duckingWrapper.GetInputsDuckingThis(_inputModel);

        return inputsDucking.Select(i => i.FriendlyName).ToList();
    }
}
