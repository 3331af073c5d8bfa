using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Windows.Storage.Pickers;

namespace Obvoto.Prompter.Views.Settings;

/// <summary>
/// A Settings → Chat sub-page to review how integrated chat looks for each of the supported
/// platforms. It lists mock "accounts", watched chat channels and the signed-in accounts.
/// </summary>
public sealed partial class ChatDemoSettingsView : Page
{
    private static readonly string[] _imageExtensions = [".png", ".jpg", ".jpeg", ".bmp"];

    internal ChatDemoSettingsViewModel? ViewModel { get; private set; }
    private ILogger<ChatDemoSettingsView>? _logger;

    public ChatDemoSettingsView()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        var chatService = ApplicationBase.Current.Services.GetRequiredService<IChatService>();
        var dispatcher = ApplicationBase.Current.Services.GetRequiredService<BaseClasses.WinUI.Wrappers.IDispatcherQueueWrapper>();
        var localization = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();
        var logger = ApplicationBase.Current.Services.GetRequiredService<ILogger<ChatDemoSettingsViewModel>>();
        _logger = ApplicationBase.Current.Services.GetRequiredService<ILogger<ChatDemoSettingsView>>();
        ViewModel = new ChatDemoSettingsViewModel(chatService, dispatcher, localization, logger);
        // x:Bind resolved its paths while ViewModel was still null; without this refresh the page
        // keeps showing nothing for the new view model.
        Bindings.Update();
        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Tracking stops before Dispose so the bindings don't react to a view model being torn
        // down; a fresh one is built on each navigation to the page.
        Bindings.StopTracking();
        ViewModel?.Dispose();
        ViewModel = null;
        base.OnNavigatedFrom(e);
    }

    /// <summary>Choose a local image as a mock account's avatar (see the Avatar button on a mock row).</summary>
    private async void MockChooseAvatar_Click(object sender, RoutedEventArgs e)
    {
        // The row's DataContext is its account; a click from anything else is ignored.
        if (sender is not FrameworkElement { DataContext: MockChatAccountViewModel vm })
        {
            return;
        }

        // This is an async void handler, so any exception that escaped would not return to a
        // caller; it is logged as a warning instead.
        try
        {
            var path = await PickAvatarPathAsync();
            if (path is null)
            {
                return;
            }

            await vm.SetAvatarAsync(path);
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "Picking a mock chat account avatar failed.");
        }
    }

    /// <summary>Shows the system file picker for a mock account's avatar and returns the picked path (null if cancelled).</summary>
    private static async Task<string?> PickAvatarPathAsync()
    {
        // The picker needs the main window's AppWindow Id; with no such window this returns null,
        // the same result as a cancel.
        if (ApplicationBase.Current.MainWindow is not IWindowBase window)
        {
            return null;
        }

        var picker = new FileOpenPicker(window.AppWindow.Id)
        {
            SuggestedStartLocation = PickerLocationId.PicturesLibrary,
            CommitButtonText = LocalizedString.Get("Settings_ChatDemo_Mock_ChooseAvatar"),
            ViewMode = PickerViewMode.Thumbnail
        };

        foreach (var extension in _imageExtensions)
        {
            picker.FileTypeFilter.Add(extension);
        }

        var file = await picker.PickSingleFileAsync();
        // A cancelled pick gives a null file, and a blank path is treated the same way.
        return string.IsNullOrWhiteSpace(file?.Path) ? null : file.Path;
    }

    /// <summary>Remove a mock "account" (see the X button on a mock row).</summary>
    private void MockRemove_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: MockChatAccountViewModel vm })
        {
            ViewModel?.RemoveMockAccountCommand.Execute(vm);
        }
    }

    /// <summary>Committing a mock account's edit (Enter or focus loss).</summary>
    private void MockField_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter)
        {
            return;
        }

        if (sender is FrameworkElement { DataContext: MockChatAccountViewModel vm })
        {
            // Enter commits, then the later focus loss commits again, so Commit can run more than
            // once for one edit.
            vm.CommitCommand.Execute(null);
        }

        // Enter is marked handled even when no account matched, so it never travels further up.
        e.Handled = true;
    }

    private void MockField_LostFocus(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: MockChatAccountViewModel vm })
        {
            vm.CommitCommand.Execute(null);
        }
    }

    /// <summary>Enter in the "Add a channel" box adds it (the Add button does the same via its AddWatchedChannelCommand binding).</summary>
    private void WatchChannelQuery_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter)
        {
            return;
        }

        // Enter skips the Add button's disabled state, so CanExecute is checked here just as the
        // button would check it.
        if (ViewModel?.AddWatchedChannelCommand.CanExecute(null) == true)
        {
            ViewModel.AddWatchedChannelCommand.Execute(null);
        }

        e.Handled = true;
    }

    /// <summary>Remove a watched chat channel (see the X button on a watched-channel row).</summary>
    private void WatchedRemove_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: WatchedChatChannelViewModel vm })
        {
            ViewModel?.RemoveWatchedChannelCommand.Execute(vm);
        }
    }

    /// <summary>Leave editing of a signed-in account's broadcast title when its textbox loses focus.</summary>
    private void BroadcastTitleTextBox_LostFocus(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: SignedInChatAccountViewModel vm })
        {
            // Clearing the flag swaps the TextBox back to the read-only TextBlock and shows the
            // Edit button again.
            vm.IsEditingBroadcastTitle = false;
        }
    }

    /// <summary>Commit a signed-in account's broadcast title on Enter (or on leaving the textbox, see LostFocus).</summary>
    private void BroadcastTitleTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter)
        {
            return;
        }

        if (sender is FrameworkElement { DataContext: SignedInChatAccountViewModel vm })
        {
            vm.IsEditingBroadcastTitle = false;
        }

        e.Handled = true;
    }
}
