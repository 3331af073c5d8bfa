/*
 * Builds a fresh view model on each navigation to the page, resolving its dependencies from the
 * application's service provider, then refreshes the compiled bindings and starts loading. On
 * navigating away it stops binding tracking and drops the view model. Dismissing the delete-error
 * bar clears that error on the view model.
 */
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using System.IO.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.VoiceSync;
using Obvoto.Prompter.VoiceSync.Models;
using Obvoto.Prompter.VoiceSync.Speech;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BaseClasses.Core.WindowsShell;

namespace Obvoto.Prompter.Views.Settings;

/// <summary>
/// Settings page allowing users to manage VoiceSync storage locations.
/// </summary>
public sealed partial class VoiceSyncStorageSettingsView : Page
{
    /// <summary>
    /// View state for the page.
    /// </summary>
    internal VoiceSyncStorageSettingsViewModel? ViewModel { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="VoiceSyncStorageSettingsView"/> class.
    /// </summary>
    public VoiceSyncStorageSettingsView()
    {
        InitializeComponent();
    }

    /// <inheritdoc />
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // GetRequiredService throws if any service is unregistered, so a missing registration
        // makes navigation to this page fail.
        ApplicationBase application = ApplicationBase.Current;
        IServiceProvider services = application.Services;
        IVoiceSyncConfiguration configuration = services.GetRequiredService<IVoiceSyncConfiguration>();
        System.IO.Abstractions.IFileSystem fileSystem = services.GetRequiredService<System.IO.Abstractions.IFileSystem>();
        ISpeechTranscriptionModelProvider speechModelProvider = services.GetRequiredService<ISpeechTranscriptionModelProvider>();
        IModelDownloadService modelDownloadService = services.GetRequiredService<IModelDownloadService>();
        IVoiceSyncStorageChangePublisher changePublisher = services.GetRequiredService<IVoiceSyncStorageChangePublisher>();
        IDispatcherQueueWrapper dispatcherQueueWrapper = services.GetRequiredService<IDispatcherQueueWrapper>();
        ILauncherWrapper launcherWrapper = services.GetRequiredService<ILauncherWrapper>();
        ILocalizationManager localizationManager = services.GetRequiredService<ILocalizationManager>();
        ILogger<VoiceSyncStorageSettingsViewModel> logger = services.GetRequiredService<ILogger<VoiceSyncStorageSettingsViewModel>>();  
        ViewModel = new VoiceSyncStorageSettingsViewModel(configuration, fileSystem, speechModelProvider, modelDownloadService, changePublisher, dispatcherQueueWrapper, launcherWrapper, localizationManager, logger);
        // ViewModel was still null when InitializeComponent ran, so the compiled bindings must be
        // re-evaluated to pick up the new instance.
        Bindings.Update();
        // The returned task is not awaited, so navigation completes while loading continues.
        ViewModel.LoadAsync();
        base.OnNavigatedTo(e);
    }

    /// <inheritdoc />
    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Tracking stops before ViewModel is set to null, so the bindings do not react to the old
        // instance or evaluate against null.
        Bindings.StopTracking();
        // A new view model is built on every visit, so no state carries over between visits.
        ViewModel = null;
        base.OnNavigatedFrom(e);
    }

    private void DeleteErrorInfoBar_Closed(InfoBar sender, InfoBarClosedEventArgs args)
    {
        // ViewModel is null after OnNavigatedFrom, so the handler checks it before clearing the
        // error.
        if (ViewModel is not null)
        {
            ViewModel.DeleteError = null;
        }
    }
}
