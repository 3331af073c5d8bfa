/*
 * Builds the presentation-mode settings tab as a fixed list of option view models, each mirroring
 * one piece of IPresentationMode state and writing user changes back. Every option reads its
 * starting value from the service. Each change handler writes only when the new value differs from
 * what the service reports, so values the service pushes back into the options are not written
 * again. The meter-pattern option keeps one row per mixing-table input channel: it resyncs the
 * rows when the channel list changes and refreshes them when the service raises
 * MeterPatternsChanged. Disposing the settings view model disposes every option that implements
 * IDisposable, which detaches those event subscriptions.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.MixingTable;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

using Obvoto.WaveLink.ViewModels.WaveCast;

namespace Obvoto.WaveLink.ViewModels.Settings;

internal sealed class PresentationModeSettingsViewModel : IDisposable
{
    public IReadOnlyList<PresentationModeOptionViewModel> Options { get; }

    /// <summary>
    /// The rows in the order the tab lists them: the switch itself, one toggle per
    /// PresentationModeToggle, the meter patterns of the channels, the fake apps and the fake devices.
    /// </summary>
    public PresentationModeSettingsViewModel(
        IPresentationMode presentationMode,
        IReadOnlyList<IMixingTableInputChannelViewModel> channels,
        IPresentationFakeAppStore fakeAppStore,
        IPresentationFakeAppIcons fakeAppIcons,
        IPresentationFakeAppCatalog fakeAppCatalog,
        IPresentationFakeDeviceStore fakeDeviceStore)
    {
        // The order here is the order the tab shows. Each toggle row gets a getter and setter over
        // the service rather than the service itself.
        Options =
        [
            new PresentationModeEnabledOptionViewModel(presentationMode),
            new PresentationModeToggleOptionViewModel(PresentationModeToggle.SimulateLevelMeters,
                () => presentationMode.SimulateLevelMeters, presentationMode.SetSimulateLevelMeters),
            new PresentationModeToggleOptionViewModel(PresentationModeToggle.ShowInactiveAppsAsActive,
                () => presentationMode.ShowInactiveAppsAsActive, presentationMode.SetShowInactiveAppsAsActive),
            new PresentationModeToggleOptionViewModel(PresentationModeToggle.HideReleaseChannelBadge,
                () => presentationMode.HideReleaseChannelBadge, presentationMode.SetHideReleaseChannelBadge),
            new PresentationModeMeterPatternsOptionViewModel(presentationMode, channels),
            new PresentationModeFakeAppsOptionViewModel(fakeAppStore, fakeAppIcons, fakeAppCatalog),
            new PresentationModeFakeDevicesOptionViewModel(fakeDeviceStore),
        ];
    }

    public void Dispose()
    {
        // Options that implement IDisposable are disposed, and the rest are skipped.
        foreach (var option in Options.OfType<IDisposable>())
        {
            option.Dispose();
        }
    }
}

internal abstract class PresentationModeOptionViewModel : ObservableObject;

internal sealed partial class PresentationModeEnabledOptionViewModel : PresentationModeOptionViewModel
{
    private readonly IPresentationMode _presentationMode;

    [ObservableProperty]
    public partial bool IsOn { get; set; }

    public PresentationModeEnabledOptionViewModel(IPresentationMode presentationMode)
    {
        _presentationMode = presentationMode;
        // This assignment runs OnIsOnChanged, but the value equals the service state, so nothing
        // is written back.
        IsOn = presentationMode.IsInPresentationMode;
    }

    partial void OnIsOnChanged(bool value)
    {
        if (value != _presentationMode.IsInPresentationMode)
        {
            _presentationMode.SetIsInPresentationMode(value);
        }
    }
}

internal sealed partial class PresentationModeToggleOptionViewModel : PresentationModeOptionViewModel
{
    private readonly Func<bool> _read;
    private readonly Action<bool> _write;

    [ObservableProperty]
    public partial bool IsOn { get; set; }

    public PresentationModeToggle Kind { get; }

    /// <summary>
    /// The read delegate is called again on every change, so the comparison in OnIsOnChanged always
    /// uses the service's current value rather than the one captured here.
    /// </summary>
    public PresentationModeToggleOptionViewModel(PresentationModeToggle kind, Func<bool> read, Action<bool> write)
    {
        Kind = kind;
        _read = read;
        _write = write;
        IsOn = read();
    }

    partial void OnIsOnChanged(bool value)
    {
        if (value != _read())
        {
            _write(value);
        }
    }
}

internal sealed partial class PresentationModeMeterPatternsOptionViewModel : PresentationModeOptionViewModel, IDisposable
{
    private readonly IPresentationMode _presentationMode;
    private readonly IReadOnlyList<IMixingTableInputChannelViewModel> _channels;

    [ObservableProperty]
    public partial PresentationMeterPatternChoice? SelectedDefault { get; set; }

    public ObservableCollection<PresentationModeChannelPatternViewModel> Channels { get; } = [];

    public IReadOnlyList<PresentationMeterPatternChoice> PatternChoices { get; }

    public IReadOnlyList<PresentationMeterPatternChoice> ChannelChoices { get; }

    public PresentationModeMeterPatternsOptionViewModel(IPresentationMode presentationMode, IReadOnlyList<IMixingTableInputChannelViewModel> channels)
    {
        _presentationMode = presentationMode;
        _channels = channels;
        // Creates one choice per enum value, in the order Enum.GetValues returns them.
        PatternChoices = Enum.GetValues<PresentationMeterPattern>()
            .Select(pattern => new PresentationMeterPatternChoice(pattern))
            .ToArray();
        // Channel rows get an extra leading choice with a null pattern, meaning no pattern is
        // assigned. The default picker uses PatternChoices, which has no null entry.
        ChannelChoices = PatternChoices.Prepend(new PresentationMeterPatternChoice(null)).ToArray();
        // ChoiceFor searches ChannelChoices, so the selection is an instance from the same lists
        // the pickers show.
        SelectedDefault = ChoiceFor(presentationMode.DefaultMeterPattern);
        SyncChannels();
        (_channels as INotifyCollectionChanged)?.CollectionChanged += OnChannelsChanged;
        _presentationMode.MeterPatternsChanged += OnMeterPatternsChanged;
    }

    internal PresentationMeterPatternChoice ChoiceFor(PresentationMeterPattern? pattern) => ChannelChoices.First(choice => choice.Pattern == pattern);

    private void SyncChannels()
    {
        // Rows whose input id is no longer among the channels are disposed first, which detaches
        // their Name subscriptions. Ids compare ordinally, and the list is copied before the loop.
        var currentIds = _channels.Select(channel => channel.Id).ToHashSet(StringComparer.Ordinal);
        foreach (var removed in Channels.Where(row => !currentIds.Contains(row.InputId)).ToList())
        {
            removed.Dispose();
        }

        ObservableCollectionSync.Sync(Channels, _channels, row => row.InputId, channel => channel.Id,
            channel => new PresentationModeChannelPatternViewModel(channel, _presentationMode, ChannelChoices));
    }

    private void OnChannelsChanged(object? sender, NotifyCollectionChangedEventArgs e) => SyncChannels();

    private void OnMeterPatternsChanged(object? sender, EventArgs e)
    {
        // Setting SelectedDefault from the service runs OnSelectedDefaultChanged, whose equality
        // check stops it from writing the same value back.
        SelectedDefault = ChoiceFor(_presentationMode.DefaultMeterPattern);
        foreach (var channel in Channels)
        {
            channel.Refresh();
        }
    }

    partial void OnSelectedDefaultChanged(PresentationMeterPatternChoice? value)
    {
        // A null selection, or the null no-pattern choice, is ignored, so the default can never be
        // cleared from this option.
        if (value?.Pattern is { } pattern && pattern != _presentationMode.DefaultMeterPattern)
        {
            _presentationMode.SetDefaultMeterPattern(pattern);
        }
    }

    public void Dispose()
    {
        _presentationMode.MeterPatternsChanged -= OnMeterPatternsChanged;
        (_channels as INotifyCollectionChanged)?.CollectionChanged -= OnChannelsChanged;
        foreach (var channel in Channels)
        {
            channel.Dispose();
        }
    }
}

internal sealed partial class PresentationModeChannelPatternViewModel : ObservableObject, IDisposable
{
    private readonly IMixingTableInputChannelViewModel _channel;
    private readonly IPresentationMode _presentationMode;

    [ObservableProperty]
    public partial string Name { get; set; } = string.Empty;

    [ObservableProperty]
    public partial PresentationMeterPatternChoice? SelectedChoice { get; set; }

    public string InputId { get; }

    public IReadOnlyList<PresentationMeterPatternChoice> Choices { get; }

    /// <summary>
    /// Returns null when the service has no assignment for this input, which matches the leading
    /// null choice in Choices.
    /// </summary>
    private PresentationMeterPattern? AssignedPattern => _presentationMode.MeterPatternAssignments.TryGetValue(InputId, out var pattern) ? pattern : null;

    public PresentationModeChannelPatternViewModel(IMixingTableInputChannelViewModel channel, IPresentationMode presentationMode, IReadOnlyList<PresentationMeterPatternChoice> choices)
    {
        _channel = channel;
        _presentationMode = presentationMode;
        Choices = choices;
        InputId = channel.Id;
        Name = channel.Name;
        Refresh();
        _channel.PropertyChanged += OnChannelPropertyChanged;
    }

    public void Refresh()
    {
        var assigned = AssignedPattern;
        // First finds a match because the choices passed in by the meter-patterns option are
        // ChannelChoices, which hold the null choice and every enum pattern.
        SelectedChoice = Choices.First(choice => choice.Pattern == assigned);
    }

    partial void OnSelectedChoiceChanged(PresentationMeterPatternChoice? value)
    {
        // The null choice is forwarded as a null pattern. Comparing against AssignedPattern keeps
        // Refresh from writing the service's own value back.
        if (value != null && value.Pattern != AssignedPattern)
        {
            _presentationMode.SetMeterPattern(InputId, value.Pattern);
        }
    }

    private void OnChannelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only Name is mirrored; InputId stays as it was when the row was created.
        if (e.PropertyName == nameof(IMixingTableInputChannelViewModel.Name))
        {
            Name = _channel.Name;
        }
    }

    /// <summary>
    /// The meter-patterns option calls this when the row's channel leaves the list or when the
    /// option itself is disposed.
    /// </summary>
    public void Dispose() => _channel.PropertyChanged -= OnChannelPropertyChanged;
}
