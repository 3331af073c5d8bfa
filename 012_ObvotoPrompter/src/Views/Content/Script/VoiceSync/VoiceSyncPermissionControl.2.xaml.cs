/*
 * Holds a view model in a dependency property and, when the Loaded handler runs, asks it to
 * request permission if required. Any exception from that request is logged rather than rethrown.
 */
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Studio.Common;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls.Primitives;
using Windows.Storage;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using WinRT;
using Microsoft.UI.Xaml.Markup;

namespace Obvoto.Prompter.Views.Content.Script.VoiceSync;

public sealed partial class VoiceSyncPermissionControl : UserControl
{
    public VoiceSyncPermissionViewModel ViewModel
    {
        get => (VoiceSyncPermissionViewModel)GetValue(ViewModelProperty); 
        set => SetValue(ViewModelProperty, value); 
    }
    /// <summary>
    /// The default is null, so ViewModel stays null until it is bound or assigned.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(VoiceSyncPermissionViewModel), typeof(VoiceSyncPermissionControl), new PropertyMetadata(null));

    /// <summary>
    /// Resolved from the application's service provider during construction; GetRequiredService
    /// throws if no such logger is registered.
    /// </summary>
    private ILogger<VoiceSyncPermissionControl> _logger = Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services.GetRequiredService<ILogger<VoiceSyncPermissionControl>>();

    public VoiceSyncPermissionControl()
    {
        InitializeComponent();
    }

    /// <summary>
    ///     Requests the permission, if required, once the control is loaded.
    /// </summary>
    private async void VoiceSyncPermissionControl_Loaded(object sender, RoutedEventArgs e)
    {
        // With no view model at load time, nothing is requested.
        if (ViewModel is null) return;

        try
        {
            await ViewModel.RequestPermissionIfRequired();
        }
        catch (Exception ex)
        {
            // The handler is async void, so an uncaught exception could not be awaited by a
            // caller; catching it here keeps the failure in the log.
            _logger.LogError(ex, "Failed to request permission");
        }
    }
}
