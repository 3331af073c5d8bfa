/*
 * Holds one editable fake-app row. It copies the name and icon from a PresentationFakeApp and
 * passes user renames, icon changes and removal to the owning options view model, keyed by Id.
 * Apply flags its own writes, so only user edits to Name reach the owner.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.ViewModels.Settings;

internal sealed partial class PresentationModeFakeAppRowViewModel : ObservableObject
{
    private readonly PresentationModeFakeAppsOptionViewModel _owner;
    /// <summary>
    /// True only while Apply is writing properties, so OnNameChanged can tell store-driven updates
    /// from user edits.
    /// </summary>
    private bool _isApplying;

    public PresentationModeFakeAppRowViewModel(PresentationFakeApp fakeApp, PresentationModeFakeAppsOptionViewModel owner)
    {
        _owner = owner;
        Id = fakeApp.Id;
        Apply(fakeApp);
    }

    [SuppressMessage("CommunityToolkit.Mvvm.SourceGenerators.ObservablePropertyGenerator", "MVVMTK0034",
        Justification = "Row identity is read-only; commands always act on the current Id.")]
    public string Id { get; }

    [ObservableProperty]
    private string _name = string.Empty;

    [ObservableProperty]
    public partial System.Uri IconUri { get; private set; }

    internal void Apply(PresentationFakeApp fakeApp)
    {
        _isApplying = true;
        try
        {
            Name = fakeApp.Name;
            IconUri = PresentationModeFakeAppsOptionViewModel.ToUri(fakeApp.IconPath);
        }
        finally
        {
            _isApplying = false;
        }
    }

    partial void OnNameChanged(string value)
    {
        // Without this guard, refreshing a row from the store would call Rename and write the same
        // name straight back.
        if (_isApplying)
        {
            return;
        }

        _owner.Rename(Id, value);
    }

    [RelayCommand]
    private Task ChangeIconAsync() => _owner.ChangeIconAsync(Id);

    [RelayCommand]
    private void Remove() => _owner.Remove(Id);
}
