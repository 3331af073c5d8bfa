/*
 * Builds the ducking table for one input channel, which acts as the key. Every other channel in
 * the mixing table is a target with its own DuckingRelationViewModel. The relations are created on
 * the first read of InputChannels and cached. Each relation's IsDucking change recomputes the
 * three-state SelectAllDucked, and setting that property to true or false pushes the value to
 * every relation. Setting IsKeyChannel writes the key role to the wrapper and then turns on
 * ducking for virtual inputs. The factory resolves the shared MixingTableViewModel from the app's
 * service provider for each table.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.Ducking;

public partial class DuckingTableViewModel : ObservableObject, IDisposable
{
    private readonly MixingTableViewModel _mixingTable;

    [ObservableProperty]
    private bool _isKeyChannel;

    /// <summary>
    /// Three-state: true when every relation ducks, false when none does, null when mixed.
    /// </summary>
    [ObservableProperty]
    private bool? _selectAllDucked;

    /// <summary>
    /// Null until InputChannels is first read. It then holds a snapshot of InputChannelList, and
    /// channels added later are not included.
    /// </summary>
    private IList<DuckingRelationViewModel>? _inputChannels;
    private readonly MixingTableInputChannelViewModel _self;
    private readonly IAudioMixer _audioMixer;
    private readonly IDispatcherQueueWrapper _dispatcher;

    public MixingTableInputChannelViewModel MixingTableInputChannelViewModel
    {
        get { return _self; }
    }
    public bool IsDuckingSupported
    {
        get { return _audioMixer.DuckingWrapper.IsDuckingSupported; }
    }

    public DuckingTableViewModel(
        MixingTableViewModel mixingTableViewModel,
        MixingTableInputChannelViewModel self,
        IAudioMixer audioMixer,
        IDispatcherQueueWrapper dispatcher)
    {
        _self = self;
        _audioMixer = audioMixer;
        _mixingTable = mixingTableViewModel;
        _dispatcher = dispatcher;

        _isKeyChannel = _audioMixer.DuckingWrapper.IsKeyChannel(_self.AudioInputModel);
    }

    public IList<DuckingRelationViewModel> InputChannels
    {
        get
        {
            // Example: with channels A, B and C and this table for A, the relations are (A,B) and
            // (A,C), each subscribed to here.
            _inputChannels ??= [..
                _mixingTable.InputChannelList
                .Where(ic => ic != _self)
                    .Select(targetInput =>
                    {
                        var drvm = new DuckingRelationViewModel(_self, targetInput, _audioMixer, _dispatcher);
                        drvm.PropertyChanged += OnDuckingRelationViewModelChanged;
                        return drvm;
                    })];

            return _inputChannels;
        }
    }

    private void OnDuckingRelationViewModelChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(DuckingRelationViewModel.IsDucking)) { return; }

        UpdateSelectAllButton();
    }

    /// <summary>
    /// Example: with relations ducking [true, false], neither All call holds, giving null. With no
    /// relations, both All calls return true, so the result is true.
    /// </summary>
    public void UpdateSelectAllButton()
    {
        var allSelected = InputChannels.All(drm => drm.IsDucking);
        var noneSelected = InputChannels.All(drm => !drm.IsDucking);

        SelectAllDucked = allSelected ? true : noneSelected ? false : null;
    }

    /// <summary>
    /// Runs for both setting and clearing the key role, and in both cases ends by ducking the
    /// virtual inputs.
    /// </summary>
    partial void OnIsKeyChannelChanged(bool value)
    {
        _audioMixer.DuckingWrapper.SetKeyChannel(_self.AudioInputModel, value);

        // UI-Fallback: New user feedback was a preselected entry even if not activated.
        // Meaning, if we set a key channel we expect the IVA to do something.
        // Thus we have to select it and show it as selected.
        SelectAllVirtualInput();
    }

    partial void OnSelectAllDuckedChanged(bool? value)
    {
        // Null is the mixed state reported by UpdateSelectAllButton, so it leaves the relations as
        // they are.
        if (value is null) { return; }

        // Each assignment raises the relation's PropertyChanged, which recomputes SelectAllDucked
        // mid-loop. Once every relation matches, the last recomputation sets it back to the
        // requested value.
        foreach (var drvm in InputChannels)
        {
            drvm.IsDucking = value.Value;
        }
    }

    /// <summary>
    /// Only virtual targets that are not yet ducking change, and each change reaches the wrapper
    /// through the relation's OnIsDuckingChanged.
    /// </summary>
    private void SelectAllVirtualInput()
    {
        foreach (var drvm in InputChannels.Where(ti =>
               ti.TargetInput.AudioInputModel is IVirtualAudioInputModel
            && ti.IsDucking == false))
        {
            drvm.IsDucking = true;
        }
    }

    /// <summary>
    /// Reading InputChannels here creates the relations if they were never read, then unsubscribes
    /// from and disposes each one.
    /// </summary>
    public void Dispose()
    {
        foreach (var drvm in InputChannels)
        {
            drvm.PropertyChanged -= OnDuckingRelationViewModelChanged;
            drvm.Dispose();
        }
    }
}

/// <summary>
/// GetRequiredService throws InvalidOperationException if MixingTableViewModel is not registered in
/// App.Current.Services.
/// </summary>
internal class DuckingTableViewModelFactory(IAudioMixer audioMixer, IDispatcherQueueWrapper dispatcherQueueWrapper) : IDuckingTableViewModelFactory
{
    public DuckingTableViewModel Create(MixingTableInputChannelViewModel inputViewModel)
    {
        return new DuckingTableViewModel(App.Current.Services.GetRequiredService<MixingTableViewModel>(), inputViewModel, audioMixer, dispatcherQueueWrapper);
    }
}
