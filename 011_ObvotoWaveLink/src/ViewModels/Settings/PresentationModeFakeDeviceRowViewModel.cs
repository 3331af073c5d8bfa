/*
 * Represents one fake-device row. Its model and color Choice is fixed at construction, Apply
 * refreshes only Name, and user renames and removal go to the owning options view model by Id.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.ViewModels.Settings;

internal sealed partial class PresentationModeFakeDeviceRowViewModel : ObservableObject
{
    private readonly PresentationModeFakeDevicesOptionViewModel _owner;
    private bool _isApplying;

    public PresentationModeFakeDeviceRowViewModel(PresentationFakeDevice fakeDevice, PresentationModeFakeDevicesOptionViewModel owner)
    {
        _owner = owner;
        Id = fakeDevice.Id;
        // Model and color are taken only from the constructor's device, because Apply updates just
        // the name.
        Choice = new PresentationFakeDeviceChoice(fakeDevice.WaveDeviceType, fakeDevice.ColorVariant);
        Apply(fakeDevice);
    }

    [SuppressMessage("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "MVVMTK0034",
        Justification = "Row identity is read-only; commands always act on the current Id.")]
    public string Id { get; }

    public PresentationFakeDeviceChoice Choice { get; }

    [ObservableProperty]
    private string _name = string.Empty;

    internal void Apply(PresentationFakeDevice fakeDevice)
    {
        _isApplying = true;
        try
        {
            Name = fakeDevice.Name;
        }
        finally
        {
            _isApplying = false;
        }
    }

    partial void OnNameChanged(string value)
    {
        // Store refreshes set Name inside Apply, and skipping them here stops a sync from being
        // echoed back as a rename.
        if (_isApplying)
        {
            return;
        }

        _owner.Rename(Id, value);
    }

    [RelayCommand]
    private void Remove() => _owner.Remove(Id);
}
