using System;
using System.IO;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Windows.System;

namespace Obvoto.Prompter.Views.Settings;

/// <summary>
/// Settings page for the chat demo mode — lets the user add mock chat accounts per
/// platform with editable names, avatars, live state and broadcast titles, and set the
/// demo broadcast title and live state of the signed-in chat accounts.
/// </summary>
public sealed partial class ChatDemoSettingsView : Page
{
    /// <summary>
    /// Created anew on each navigation to the page and cleared on leaving, so between navigations
    /// it is really null despite the null-forgiving initializer, which is why the handlers below
    /// reach it through ViewModel?.
    /// </summary>
    internal ChatDemoSettingsViewModel ViewModel { get; private set; } = null!;
    /// <summary>
    /// Assigned in OnNavigatedTo and null until then, so the avatar handler logs through a
    /// null-conditional call.
    /// </summary>
    private ILogger<ChatDemoSettingsView>? _logger;

    /// <summary>
    /// Each of these extensions is added to the avatar picker's file type filter, so only these
    /// image types are offered.
    /// </summary>
    private static readonly string[] _imageExtensions = { ".png", ".jpg", ".jpeg", ".bmp" };

    public ChatDemoSettingsView()
    {
        this.InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // Services are resolved from the application container on every arrival, and a fresh view
        // model is built from them.
        var chatService = ApplicationBase.Current.Services.GetRequiredService<IChatService>();
        var dispatcher = ApplicationBase.Current.Services.GetRequiredService<IDispatcherQueueWrapper>();
        var localization = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();
        var vmLogger = ApplicationBase.Current.Services.GetRequiredService<ILogger<ChatDemoSettingsViewModel>>();
        _logger = ApplicationBase.Current.Services.GetRequiredService<ILogger<ChatDemoSettingsView>>();
        ViewModel = new ChatDemoSettingsViewModel(chatService, dispatcher, localization, vmLogger);

        // Re-evaluates the compiled bindings so they pick up the view model that was just
        // assigned.
        Bindings.Update();

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Tracking stops before disposal so the bindings no longer follow a view model that is
        // being torn down.
        Bindings.StopTracking();
        ViewModel?.Dispose();
        ViewModel = null!;
        base.OnNavigatedFrom(e);
    }

    /// <summary>
    /// Leaving the title box ends edit mode for whichever signed-in account the row is bound to.
    /// </summary>
    private void BroadcastTitleTextBox_LostFocus(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement element && element.DataContext is SignedInChatAccountViewModel account)
            account.IsEditingBroadcastTitle = false;
    }

    private void BroadcastTitleTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Only Enter ends editing; other keys return unhandled so normal typing reaches the box.
        if (e.Key != VirtualKey.Enter)
            return;

        if (sender is FrameworkElement element && element.DataContext is SignedInChatAccountViewModel account)
            account.IsEditingBroadcastTitle = false;

        // Enter is marked handled, so the key press does not travel on to parent controls.
        e.Handled = true;
    }

    /// <summary>
    /// Mock fields commit both on focus loss and on Enter, and both paths run the same
    /// CommitCommand of the row's account.
    /// </summary>
    private void MockField_LostFocus(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement element && element.DataContext is MockChatAccountViewModel account)
            account.CommitCommand.Execute(null);
    }

    private void MockField_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Enter)
            return;

        if (sender is FrameworkElement element && element.DataContext is MockChatAccountViewModel account)
            account.CommitCommand.Execute(null);

        e.Handled = true;
    }

    private void MockRemove_Click(object sender, RoutedEventArgs e)
    {
        // The clicked row's DataContext decides which mock account is removed; nothing happens
        // once the page's view model is cleared.
        if (sender is FrameworkElement element && element.DataContext is MockChatAccountViewModel account)
            ViewModel?.RemoveMockAccountCommand.Execute(account);
    }

    /// <summary>
    /// This handler is async void, so any failure in picking or applying the avatar is caught and
    /// logged rather than left to escape the handler.
    /// </summary>
    private async void MockChooseAvatar_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement { DataContext: MockChatAccountViewModel vm })
            return;

        try
        {
            var imagePath = await PickAvatarPathAsync();
            // Null means there was no main window, the picker was cancelled, or the path was
            // blank, and the avatar stays unchanged.
            if (imagePath is null)
                return;
            await vm.SetAvatarAsync(imagePath);
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "Picking a mock chat account avatar failed.");
        }

        static async Task<string?> PickAvatarPathAsync()
        {
            // The picker is tied to the main window's id, so without a window no dialog is shown.
            if (ApplicationBase.Current.MainWindow is not { } window)
                return null;
            var picker = new Microsoft.Windows.Storage.Pickers.FileOpenPicker(window.AppWindow.Id)
            {
                SuggestedStartLocation = Microsoft.Windows.Storage.Pickers.PickerLocationId.PicturesLibrary,
                CommitButtonText = LocalizedString.Get("Settings_ChatDemo_Mock_ChooseAvatar"),
                ViewMode = Microsoft.Windows.Storage.Pickers.PickerViewMode.Thumbnail,
            };
            foreach (var extension in _imageExtensions)
                picker.FileTypeFilter.Add(extension);
            var file = await picker.PickSingleFileAsync();
            // A cancelled pick yields a null file, so file?.Path is null and the method returns
            // null.
            return string.IsNullOrWhiteSpace(file?.Path) ? null : file!.Path;
        }
    }
}
