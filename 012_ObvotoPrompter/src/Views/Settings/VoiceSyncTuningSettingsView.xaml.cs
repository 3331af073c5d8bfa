/*
 * A settings page that creates its view model from the app's settings and localization services on
 * each navigation in, and drops it on navigation out. Compiled bindings are refreshed after the
 * view model is set and stop tracking before it is cleared.
 */
using System;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Prompter.Views.Settings;

/// <summary>
/// Interaction logic for VoiceSyncTuningSettingsView.xaml
/// </summary>
public sealed partial class VoiceSyncTuningSettingsView : Page
{
    #region Properties

    /// <summary>
    /// Null except between navigating to and away from the page.
    /// </summary>
    internal VoiceSyncTuningSettingsViewModel? ViewModel { get; private set; }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="VoiceSyncTuningSettingsView" /> class.
    /// </summary>
    public VoiceSyncTuningSettingsView()
    {
        this.InitializeComponent();
    }

    #endregion

    #region Event Handlers

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        IServiceProvider services = ApplicationBase.Current.Services;
        // GetRequiredService throws if either service is not registered.
        this.ViewModel = new VoiceSyncTuningSettingsViewModel(services.GetRequiredService<ISettingsService>(), services.GetRequiredService<ILocalizationManager>());
        // Re-evaluates the compiled bindings so the page shows the newly assigned view model.
        this.Bindings.Update();

        base.OnNavigatedTo(e);
    }

    /// <inheritdoc />
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Stops tracking first so the bindings do not react to the view model being set to null.
        this.Bindings.StopTracking();
        this.ViewModel = null;
        base.OnNavigatedFrom(e);
    }

    #endregion
}
