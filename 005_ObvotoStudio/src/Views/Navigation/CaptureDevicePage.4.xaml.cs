/*
 * Handles the page's navigation lifecycle. On arrival, it takes the view model and settings
 * command from the navigation parameter, claims any cached flashback settings view for this page's
 * Id, subscribes to view model events and refreshes bindings, timing the load with a Sentry
 * transaction when Sentry is enabled. On departure, it tears down the settings view, hotkeys and
 * the page's entries in the capture device data service, then removes the same event handlers.
 * Exceptions in either method are reported through the Sentry options service and not rethrown.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.Studio.Services;
using Obvoto.Studio.ViewModels.Navigation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Navigation;
using Sentry;

namespace Obvoto.Studio.Views.Navigation;

internal sealed partial class CaptureDevicePage
{
    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        try
        {
            if (SentrySdk.IsEnabled)
            {
                // Start a new transaction
                transaction = SentrySdk.StartTransaction(SentryKeys.Transaction.CaptureDevicePage, "ui.load");
            }

            // Any other parameter type leaves ViewModel and OpenSettingsCommand as they were
            // before this navigation.
            if (e.Parameter as CaptureDeviceNavigationParameter is { } parameter)
            {
                ViewModel = parameter.ViewModel;
                OpenSettingsCommand = parameter.OpenSettingsCommand;
            }

            // Removing the entry after taking it means a cached view is handed to this page at
            // most once.
            if (Application.Current is App app && app.FlashbackSettingsViewCache.TryGetValue(Id, out FlashbackSettingsView? cachedView))
            {
                flashbackSettingsView = cachedView;
                app.FlashbackSettingsViewCache.Remove(Id);
            }

            ViewModel.RecordingStateChanged += OnViewModelRecordingStateChanged;
            // Subscribe to settings applied event to refresh indicators
            ViewModel.SettingsApplied += OnSettingsApplied;

            if (SentrySdk.IsEnabled)
            {
                transaction?.Finish();
            }

            // Refreshes the x:Bind bindings so they pick up the view model assigned above.
            Bindings.Update();
        }
        catch (Exception exception)
        {
            sentryOptionsService.CaptureException(exception);
        }
        finally
        {
            // Runs both after success and after a captured exception.
            if (SentrySdk.IsEnabled)
            {
                transaction?.Finish();
            }
        }

        // Sits outside the try block, so an exception here is not captured.
        flashbackSettingsView?.SetWindowThemeForDialog();
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        try
        {
            flashbackSettingsView?.InvokeOnDestroy();
            captureDeviceHotKeysService.StopCaptureDeviceView();
            if (ViewModel.SelectedCameraInput is not null)
            {
                captureDeviceHotKeysService.ClearCaptureControlKeyBindings(ViewModel.SelectedCameraInput.Id);
            }

            captureDeviceDataApplicationService.RemoveCaptureDevicePageViewModel(ViewModel);
            captureDeviceDataApplicationService.RemoveCaptureDeviceSession(ViewModel.SelectedCameraInput);
            captureDeviceDataApplicationService.UpdateCaptureDeviceStatus(ViewModel.SelectedCameraInput?.Id);

            // Detaches the handlers attached in OnNavigatedTo, so the view model stops calling
            // into this page.
            ViewModel.RecordingStateChanged -= OnViewModelRecordingStateChanged;
            ViewModel.SettingsApplied -= OnSettingsApplied;
        }
        catch (Exception exception)
        {
            sentryOptionsService.CaptureException(exception);
        }
    }
}
