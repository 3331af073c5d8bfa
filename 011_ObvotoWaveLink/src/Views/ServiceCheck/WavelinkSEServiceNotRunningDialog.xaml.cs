/*
 * Dialog whose primary button asks the injected checker to start a service, closing on success or
 * showing a localized failure text and re-enabling the button otherwise.
 */
using System.CodeDom.Compiler;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Management.Deployment;
using Windows.System;

namespace Obvoto.WaveLink.Views.ServiceCheck;

public sealed partial class WavelinkSEServiceNotRunningDialog : ContentDialogEx
{
    readonly IWavelinkSEServiceChecker _serviceChecker;

    public WavelinkSEServiceNotRunningDialog(IWavelinkSEServiceChecker serviceChecker)
    {
        _serviceChecker = serviceChecker;
        InitializeComponent();

        PrimaryButtonStyle = (Style)Application.Current.Resources["UacAccentButtonStyle"];
        PrimaryButtonClick += OnStartServiceClicked;
    }

    async void OnStartServiceClicked(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Set before the await so the dialog stays open while the start attempt runs; it closes
        // only through Hide on success.
        args.Cancel = true;
        // Disabled during the await so repeated clicks cannot begin overlapping start attempts.
        IsPrimaryButtonEnabled = false;

        ServiceStartResult result = await _serviceChecker.TryStartServiceAsync();

        if (result == ServiceStartResult.Success)
        {
            Hide();
        }
        else
        {
            // Any result other than Success lands here, and the button is re-enabled so the user
            // can retry.
            DescriptionText.Text = LocalizedString.Get("WavelinkSEService_StartFailed_Description");
            IsPrimaryButtonEnabled = true;
        }
    }
}
