/*
 * Represents one key-to-target pair of input channels: whether the key ducks the target, and
 * whether the target has low-latency monitoring on in any mix. The constructor reads both values
 * into backing fields. It subscribes to the wrapper's DuckingChanged and, only when the target is
 * ILowLatencyCapable, to its LowLatencyMonitoringChanged. Setting IsDucking writes to the wrapper
 * only when ducking is supported and the wrapper's state differs. Dispose removes both
 * subscriptions using the same type test.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.FXCapabilites;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.Ducking;

public partial class DuckingRelationViewModel : ObservableObject, IDisposable
{
    [ObservableProperty]
    private bool _isDucking;

    [ObservableProperty]
    private bool _isLowLatencyMonitoringEnabled;

    /// <summary>
    /// Public fields; DuckingTableViewModel reads TargetInput to find virtual inputs.
    /// </summary>
    public readonly MixingTableInputChannelViewModel KeyInput;
    public readonly MixingTableInputChannelViewModel TargetInput;
    public readonly IAudioMixer AudioMixer;
    public readonly IDispatcherQueueWrapper DispatcherQueueWrapper;

    public DuckingRelationViewModel(
        MixingTableInputChannelViewModel keyInput,
        MixingTableInputChannelViewModel targetInput,
        IAudioMixer audioMixer,
        IDispatcherQueueWrapper dispatcherQueueWrapper)
    {
        KeyInput = keyInput;
        TargetInput = targetInput;
        AudioMixer = audioMixer;
        DispatcherQueueWrapper = dispatcherQueueWrapper;

        // Written to the backing field so OnIsDuckingChanged does not run and the wrapper is not
        // set during construction.
        _isDucking = audioMixer.DuckingWrapper.IsDuckingAgainstInput(keyInput.AudioInputModel, targetInput.AudioInputModel);
        audioMixer.DuckingWrapper.DuckingChanged += OnDuckingChanged;

        // A target that does not implement ILowLatencyCapable gets no subscription and keeps the
        // value false.
        if (targetInput.AudioInputModel is ILowLatencyCapable llmMonitorSupport)
        {
            llmMonitorSupport.LowLatencyMonitoringChanged += OnLowLatencyMonitoringChanged;

            _isLowLatencyMonitoringEnabled = IsAnyLowLatencyMonitoringActive(llmMonitorSupport);
        }
        else
        {
            _isLowLatencyMonitoringEnabled = false;
        }
    }

    /// <summary>
    /// Only DuckingAgainstInputChanged is handled. IsDucking is assigned on the thread that raised
    /// the event, without the dispatcher queue.
    /// </summary>
    private void OnDuckingChanged(object? sender, DuckingChange e)
    {
        switch (e)
        {
            case DuckingChange.DuckingAgainstInputChanged:
                IsDucking = AudioMixer.DuckingWrapper.IsDuckingAgainstInput(KeyInput.AudioInputModel, TargetInput.AudioInputModel);
                break;
        }
    }

    /// <summary>
    /// The event's mix and flag are not used; the state is recomputed across all mixes, because one
    /// mix turning off does not show whether another is still on.
    /// </summary>
    private void OnLowLatencyMonitoringChanged(object? sender, (AppLogic.Models.Configuration.AudioMix.IAudioMixModel AudioMix, bool LowLatencyMonitoring) e)
    {
        var input = TargetInput.AudioInputModel;
        if (input is ILowLatencyCapable llmCapableInput)
        {
            DispatcherQueueWrapper.TryEnqueue(() =>
            {
                IsLowLatencyMonitoringEnabled = IsAnyLowLatencyMonitoringActive(llmCapableInput);
            });
        }
    }

    /// <summary>
    /// The loop condition stops at the first mix that reports true. With three mixes and only the
    /// second on, the third is never queried. No mixes gives false.
    /// </summary>
    private bool IsAnyLowLatencyMonitoringActive(ILowLatencyCapable lowLatencyCapable)
    {
        bool anyActive = false;
        for (var i = 0; !anyActive && i < AudioMixer.Mixes.Count; i++)
        {
            var mix = AudioMixer.Mixes[i];
            anyActive |= lowLatencyCapable.GetLowLatencyMonitoring(mix);
        }

        return anyActive;
    }

    public void Dispose()
    {
        AudioMixer.DuckingWrapper.DuckingChanged -= OnDuckingChanged;

        // Same type test as the constructor, so the handler is removed only where it was added.
        if (TargetInput.AudioInputModel is ILowLatencyCapable llmMonitorSupport)
        {
            llmMonitorSupport.LowLatencyMonitoringChanged -= OnLowLatencyMonitoringChanged;
        }
    }

    /// <summary>
    /// Because of the equality check, a value that came from OnDuckingChanged does nothing here:
    /// the wrapper already holds it.
    /// </summary>
    partial void OnIsDuckingChanged(bool value)
    {
        if (!AudioMixer.DuckingWrapper.IsDuckingSupported) { return; }
        if (AudioMixer.DuckingWrapper.IsDuckingAgainstInput(KeyInput.AudioInputModel, TargetInput.AudioInputModel) == value) { return; }

        AudioMixer.DuckingWrapper.SetDuckingAgainstInput(KeyInput.AudioInputModel, TargetInput.AudioInputModel, value);
    }
}
