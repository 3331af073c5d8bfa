/*
 * Backs the settings option that lists fake devices. It mirrors the device store into FakeDevices
 * rows, offers model and color choices for Add, and routes row renames and removals to the store.
 * The store's FakeDevicesChanged event resyncs the rows and re-evaluates whether Add can run.
 * Dispose detaches that handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.Helpers;

using Obvoto.WaveLink.ViewModels.WaveCast;

namespace Obvoto.WaveLink.ViewModels.Settings;

internal sealed partial class PresentationModeFakeDevicesOptionViewModel : PresentationModeOptionViewModel, IDisposable
{
    private readonly IPresentationFakeDeviceStore _store;

    // Device types always available to add, plus the color variants of two-color models.
    public IReadOnlyList<PresentationFakeDeviceChoice> Choices { get; }

    [SuppressMessage("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "MVVMTK0034",
        Justification = "Raw settings option rows keep a stable collection-owned instance.")]
    public ObservableCollection<PresentationModeFakeDeviceRowViewModel> FakeDevices { get; } = new();

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddCommand))]
    [NotifyPropertyChangedFor(nameof(IsXlrProSelected))]
    private PresentationFakeDeviceChoice? _selectedChoice;

    [ObservableProperty]
    private string _newName = string.Empty;

    public PresentationModeFakeDevicesOptionViewModel(IPresentationFakeDeviceStore store)
    {
        _store = store;
        // SelectMany flattens the choices for each type: Wave3 gives a Black and a White entry,
        // and every other type gives one Unknown-color entry. Choices[0] on the next line needs at
        // least one supported type.
        Choices = [.. PresentationFakeDeviceIdentity.SupportedDeviceTypes.SelectMany(GetChoices)];
        SelectedChoice = Choices[0];
        SyncFakeDevices();
        _store.FakeDevicesChanged += OnStoreChanged;
    }

    private static IEnumerable<PresentationFakeDeviceChoice> GetChoices(WaveDeviceType waveDeviceType) =>
        waveDeviceType == WaveDeviceType.Wave3
            ?
            [
                new PresentationFakeDeviceChoice(waveDeviceType, HardwareColorVariant.Black),
                new PresentationFakeDeviceChoice(waveDeviceType, HardwareColorVariant.White),
            ]
            : [new PresentationFakeDeviceChoice(waveDeviceType, HardwareColorVariant.Unknown)];

    public bool IsXlrProSelected => SelectedChoice?.WaveDeviceType == WaveDeviceType.WaveXLRPro;

    /// <summary>
    /// Only one WaveXLRPro may exist. When the store already holds one, Add is disabled while that
    /// model is selected, and other models are unaffected.
    /// </summary>
    private bool CanAdd() => SelectedChoice is not null
        && (!IsXlrProSelected
            || !_store.FakeDevices.Any(device => device.WaveDeviceType == WaveDeviceType.WaveXLRPro));

    [RelayCommand(CanExecute = nameof(CanAdd))]
    private void Add()
    {
        if (SelectedChoice is null)
        {
            return;
        }

        // A blank or whitespace-only entry falls back to the model name; any other entry is
        // trimmed, so " Mic " is stored as "Mic".
        var name = string.IsNullOrWhiteSpace(NewName)
            ? WaveDeviceDefinitions.GetModelName(SelectedChoice.WaveDeviceType)
            : NewName.Trim();
        // No row is added here, because FakeDevices changes only through SyncFakeDevices, which
        // runs on the store's change event.
        _store.Add(SelectedChoice.WaveDeviceType, SelectedChoice.ColorVariant, name);
        NewName = string.Empty;
    }

    internal void Rename(string id, string name)
    {
        var fakeDevice = _store.FakeDevices.FirstOrDefault(device => device.Id == id);
        if (fakeDevice is null)
        {
            return;
        }

        // An unchanged name also skips the update, so "Mic " for a stored "Mic" just resyncs. The
        // resync's update callback calls Apply, and its guard keeps the restored name from coming
        // back here as another rename.
        if (!string.IsNullOrWhiteSpace(name) && name.Trim() != fakeDevice.Name)
        {
            _store.Update(fakeDevice with { Name = name.Trim() });
        }
        else
        {
            // Revert a blank name back to the stored/default one.
            SyncFakeDevices();
        }
    }

    internal void Remove(string id) => _store.Remove(id);

    private void SyncFakeDevices()
    {
        ObservableCollectionSync.Sync(
            FakeDevices,
            _store.FakeDevices,
            row => row.Id,
            fakeDevice => fakeDevice.Id,
            fakeDevice => new PresentationModeFakeDeviceRowViewModel(fakeDevice, this),
            (row, fakeDevice) => row.Apply(fakeDevice));
        // Store contents feed CanAdd through the XLR Pro check, so the command is re-queried after
        // each sync.
        AddCommand.NotifyCanExecuteChanged();
    }

    private void OnStoreChanged(object? sender, EventArgs e) => SyncFakeDevices();

    public void Dispose() => _store.FakeDevicesChanged -= OnStoreChanged;
}
