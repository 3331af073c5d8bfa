using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Microsoft.UI.Dispatching;
using System;

namespace Obvoto.WaveLink.ViewModels.Navigation;

/// <summary>
/// Composite nav-item backing the sidebar WaveCast section. Owns the three children
/// (connection / pairing card, error banner, connected remote) and drives
/// visibility for the whole section off
/// <see cref="IWaveCastEngine.LicenseStateChanged"/>. All children live as observable
/// state on this one model; the tree composer inserts them as siblings of the
/// navigation pool.
/// </summary>
internal sealed partial class NavigationItemWaveCastSectionViewModel : ObservableObject, INavigationItemViewModel, IDisposable
{
    /// <summary>
    /// Localized header title.
    /// </summary>
    public string HeaderTitle { get; }

    /// <summary>
    /// The engine's license event is subscribed in the constructor and must be released through
    /// Dispose.
    /// </summary>
    private readonly IWaveCastEngine _engine;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly Action<INavigationItemViewModel> _selectNavigationItem;

    /// <summary>
    /// Connection / pairing card.
    /// </summary>
    public WaveCastConnectionViewModel Connection { get; }

    /// <summary>
    /// Error banner; only meaningful while actionable errors are present.
    /// </summary>
    public WaveCastErrorViewModel Error { get; }

    /// <summary>
    /// Row that owns the Remote page. Always present — the left nav is static.
    /// </summary>
    public NavigationItemWaveCastConnectedViewModel ConnectedItem { get; }

    /// <summary>
    /// Overall section visibility; follows whether the engine reports a licensed state.
    /// </summary>
    [ObservableProperty]
    public partial bool IsVisible { get; set; }

    /// <summary>
    /// Mini-mode flag for the section.
    /// </summary>
    [ObservableProperty]
    public partial bool IsCompactMode { get; set; }

    public NavigationItemWaveCastSectionViewModel(IWaveCastEngine engine, IDispatcherQueueWrapper dispatcher, Action<INavigationItemViewModel> selectNavigationItem, WaveCastErrorViewModel errorViewModel, string headerTitle, WaveCastConnectionViewModel connection)
    {
        HeaderTitle = headerTitle;
        _engine = engine;
        _dispatcher = dispatcher;
        _selectNavigationItem = selectNavigationItem;

        // Created once and never replaced, so selecting it always targets the same Remote row.
        ConnectedItem = new NavigationItemWaveCastConnectedViewModel();

        Connection = connection;
        Error = errorViewModel;

        // Subscribed before reading the current state so a change in between still reaches the
        // handler.
        _engine.LicenseStateChanged += OnLicenseStateChanged;

        // Sync the first paint with the engine's current license state so the
        // section doesn't flash in/out at app start.
        IsVisible = _engine.GetLicenseState().IsLicensed();
    }


    [RelayCommand]
    private void NavigateToRemote()
    {
        // Selection goes through the injected callback so the owner's navigation logic handles the
        // switch.
        _selectNavigationItem(ConnectedItem);
    }

    /// <summary>
    /// The engine may raise this off the UI thread; IsVisible is set on the dispatcher so bindings
    /// update on the UI thread.
    /// </summary>
    private void OnLicenseStateChanged(object? sender, WaveCastLicenseState state) =>
        _dispatcher.TryEnqueue(() =>
        {
            // If TryEnqueue fails the visibility update is dropped for this change.
            IsVisible = state.IsLicensed();
        });

    public void Dispose()
    {
        // Without this the engine keeps this section alive through its event handler.
        _engine.LicenseStateChanged -= OnLicenseStateChanged;
    }
}
