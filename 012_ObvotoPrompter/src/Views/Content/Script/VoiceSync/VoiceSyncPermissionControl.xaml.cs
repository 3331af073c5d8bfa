/*
 * A WinUI control holds a VoiceSync permission view model in a dependency property and, when its
 * handler runs, asks that view model to request permission, logging any failure.
 */
using System;
using System.CodeDom.Compiler;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;

namespace Obvoto.Prompter.Views.Content.Script.VoiceSync;

public sealed partial class VoiceSyncPermissionControl
{
    /// <summary>
    /// Resolved from the application's service provider when the control is created;
    /// GetRequiredService throws if no such logger is registered.
    /// </summary>
    private Microsoft.Extensions.Logging.ILogger<VoiceSyncPermissionControl> _logger = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<Microsoft.Extensions.Logging.ILogger<VoiceSyncPermissionControl>>((System.IServiceProvider)Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services);

    /// <summary>
    /// The default is null, so ViewModel stays null until a binding or caller sets it.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(
            nameof(ViewModel),
            typeof(VoiceSyncPermissionViewModel),
            typeof(VoiceSyncPermissionControl),
            new PropertyMetadata(null)
        );

    public VoiceSyncPermissionViewModel ViewModel
    {
        get => (VoiceSyncPermissionViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public VoiceSyncPermissionControl()
    {
        InitializeComponent();
    }

    private async void VoiceSyncPermissionControl_Loaded(object sender, RoutedEventArgs e)
    {
        // With no view model set, there is nothing to request and the handler returns quietly.
        if (ViewModel is null)
        {
            return;
        }

        // The handler is async void, so no caller can observe an exception; catching and logging
        // here keeps a failed request from escaping it.
        try
        {
            await ViewModel.RequestPermissionIfRequired();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to request permission");
        }
    }
}
