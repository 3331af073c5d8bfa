/*
 * Hosts one prompter document as a tab whose body is a WebView2 running a local editor page, with
 * tab-header commands for rename, save, close, opening the file location and dropping files. When
 * DocumentView_Loaded runs, it subscribes to the theme, accent and zoom watchers and to page
 * messages, then initializes the WebView2 from one shared environment. Next, EnsureEditorContent
 * hands the CoreWebView2 to the view model's controller, navigates if the page is still blank and
 * loads the document. Later theme, accent and zoom changes are pushed into the page as editorAPI
 * script calls, while zoom changes made inside the page come back as web messages.
 * DocumentView_Unloaded undoes the subscriptions and clears the controller's host.
 */
#region Using Directives

using System;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using System.Text.Json;

// Project References
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.Prompter.Views;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Editor;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.ViewModels.Editor.Documents;
using Obvoto.Prompter.Services.ScriptManagement;

// WinUI References
using Microsoft.Web.WebView2.Core;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Dispatching;

// System Namespaces

// DependencyInjection
using Microsoft.Extensions.DependencyInjection;

#endregion

namespace Obvoto.Prompter.Views.Editor;

internal sealed partial class DocumentView : TabViewItem
{
    #region Private Fields

    /// <summary>
    /// One environment task shared by every DocumentView. Lazy runs CreateEnvironment only on the
    /// first access to Value, so all tabs await the same task and their WebView2 controls share one
    /// environment. A faulted task would stay cached as well.
    /// </summary>
    private static readonly Lazy<Task<CoreWebView2Environment>> _webViewEnvironment = new(CreateEnvironment);

    /// <summary>
    /// Null until the first Loaded creates the theme synchronization. Loaded only creates it while
    /// null, and Unloaded disposes it and sets it back to null, so a later Loaded can create a
    /// fresh one.
    /// </summary>
    private IDisposable? _preferredColorSchemeSynchronization;
    /// <summary>
    /// Token returned by RegisterPropertyChangedCallback in the constructor, needed to unregister
    /// that exact callback in DocumentView_Unloaded.
    /// </summary>
    private long _isSelectedCallbackToken;

    /// <summary>
    /// Setting this runs OnDocumentChange, which moves event subscriptions between view models and
    /// may start loading the editor.
    /// </summary>
    public static readonly DependencyProperty DocumentViewModelProperty = DependencyProperty.Register(
        nameof(DocumentViewModel),
        typeof(DocumentViewModel),
        typeof(DocumentView),
        new PropertyMetadata(null, OnDocumentChange)
    );

    public static readonly DependencyProperty OpenDocumentCommandProperty = DependencyProperty.Register(
        nameof(OpenDocumentCommand),
        typeof(CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<string>),
        typeof(DocumentView),
        new PropertyMetadata(null)
    );

    public static readonly DependencyProperty SaveDocumentCommandProperty = DependencyProperty.Register(
        nameof(SaveDocumentCommand),
        typeof(System.Windows.Input.ICommand),
        typeof(DocumentView),
        new PropertyMetadata(null)
    );

    public static readonly DependencyProperty CloseDocumentCommandProperty = DependencyProperty.Register(
        nameof(CloseDocumentCommand),
        typeof(System.Windows.Input.ICommand),
        typeof(DocumentView),
        new PropertyMetadata(null)
    );

    /// <summary>
    /// Gates rename work: CommitTabInlineRenameAsync and the queued focus callback both do nothing
    /// while this is false.
    /// </summary>
    public static readonly DependencyProperty IsTabInlineRenamingProperty = DependencyProperty.Register(
        nameof(IsTabInlineRenaming),
        typeof(bool),
        typeof(DocumentView),
        new PropertyMetadata(false)
    );

    /// <summary>
    /// Holds the text being edited; it is reset to the entry's file name on view model change,
    /// cancel, blank commit and after a rename.
    /// </summary>
    public static readonly DependencyProperty TabInlineRenameTextProperty = DependencyProperty.Register(
        nameof(TabInlineRenameText),
        typeof(string),
        typeof(DocumentView),
        new PropertyMetadata(string.Empty)
    );

    #endregion

    #region Public Methods

    internal PrompterDocumentController PrompterDocumentController { get; set; } = null!;

    private IAppThemeWatcher AppThemeWatcher { get; set; }

    private IEditorZoomWatcher EditorZoomWatcher { get; set; }

    #endregion

    #region Constructors and Destructors

    public DocumentView()
    {
        // Both watchers are resolved from the application's service container; GetRequiredService
        // throws if either is not registered.
        AppThemeWatcher   = ApplicationBase.Current.Services.GetRequiredService<IAppThemeWatcher>();
        EditorZoomWatcher = ApplicationBase.Current.Services.GetRequiredService<IEditorZoomWatcher>();
        InitializeComponent();
        WebView2.Restrict(new WebView2RestrictSettings { OnlyAllowFirstNavigation = false, AreDefaultContextMenusEnabled = true });

        // Selecting this tab moves keyboard focus into the editor through FocusEditor.
        _isSelectedCallbackToken = RegisterPropertyChangedCallback(IsSelectedProperty, OnIsSelectedChanged);
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // The close button is an optional template part; the tooltip is set only when a Button
        // named CloseButton exists.
        if (GetTemplateChild("CloseButton") is Button closeButton)
        {
            ToolTipService.SetToolTip(closeButton, LocalizedString.Get("PrompterEditor_TabCloseButton_Tooltip"));
        }
    }

    private void OnIsSelectedChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (IsSelected)
        {
            FocusEditor();
        }
    }

    private void OnDocumentContentLoaded(object? sender, EventArgs e) => FocusEditor();

    private void OnDocumentFocusRequested(object? sender, EventArgs e) => FocusEditor();

    /// <summary>
    /// IsSelected is checked twice: once here, so an unselected tab queues nothing, and again
    /// inside the queued callback. By the time the low-priority item runs, the tab may have been
    /// deselected or the WebView2 may not be initialized yet.
    /// </summary>
    private void FocusEditor()
    {
        if (!IsSelected)
        {
            return;
        }

        // Low priority lets queued work such as layout and selection changes finish before focus
        // is moved.
        DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
        {
            if (!IsSelected || WebView2.CoreWebView2 is null)
            {
                return;
            }

            WebView2.Focus(FocusState.Programmatic);
        });
    }

    public async void DocumentView_Loaded(object sender, RoutedEventArgs e)
    {
        if (_preferredColorSchemeSynchronization is null)
        {
            _preferredColorSchemeSynchronization = WebView2Extensions.SynchronizeWithActualTheme(WebView2);
        }

        AppThemeWatcher.AppThemeChanged += OnAppThemeChanged;
        AppThemeWatcher.AccentColorChanged += OnAccentColorChanged;
        EditorZoomWatcher.ZoomFactorChanged += OnZoomFactorChanged;
        WebView2.WebMessageReceived += OnWebViewMessageReceived;


        var webView            = WebView2;

        // The shared environment is awaited first and then handed to this control.
        // EnsureEditorContent must run afterwards, because an earlier call from OnDocumentChange
        // returns early while CoreWebView2 is still null.
        await webView.EnsureCoreWebView2Async(await _webViewEnvironment.Value);
        EnsureEditorContent();
    }

    /// <summary>
    /// Each message is parsed twice: first as an envelope only to read its Notification kind, then,
    /// for ZoomChanged alone, as the typed notification. Other kinds return early, and malformed
    /// JSON throws into the catch below.
    /// </summary>
    private void OnWebViewMessageReceived(WebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        try
        {
            var json     = args.WebMessageAsJson;
            var envelope = JsonSerializer.Deserialize(json, PrompterEditorJsonContext.Default.EditorNotificationEnvelope);
            if (envelope?.Notification != EditorNotification.ZoomChanged)
            {
                return;
            }

            var typed = JsonSerializer.Deserialize(json, PrompterEditorJsonContext.Default.ZoomChangedNotification);
            if (typed is null)
            {
                return;
            }

            // The page's zoom is stored in the zoom watcher.
            EditorZoomWatcher.ZoomFactor = typed.Zoom;
        }
        catch
        {
            // silently ignore unrecognized or malformed messages
        }
    }

    /// <summary>
    /// The script runs through the dispatcher because WebView2 calls must be made on the UI thread.
    /// Invariant formatting keeps a dot decimal separator: 1.25 becomes setZoom(1.25), whereas a
    /// comma culture would give setZoom(1,25), which JavaScript reads as two arguments.
    /// </summary>
    private void OnZoomFactorChanged(object? sender, double e)
    {
        DispatcherQueue.TryEnqueue(async () => {
            await WebView2.ExecuteScriptAsync($"window.editorAPI.setZoom({e.ToString(CultureInfo.InvariantCulture)})");
        });
    }

    /// <summary>
    /// The theme enum's name is lowercased for the page, so a member named Dark would produce
    /// setTheme('dark').
    /// </summary>
    private async void OnAppThemeChanged(object? sender, WindowsTheme theme)
    {
        DispatcherQueue.TryEnqueue(async () => {
            await WebView2.ExecuteScriptAsync(
                $"window.editorAPI.setTheme('{theme.ToString().ToLowerInvariant()}')");
        });
    }

    private void OnAccentColorChanged(object? sender, Windows.UI.Color e)
    {
        DispatcherQueue.TryEnqueue(async () => {
            await WebView2.ExecuteScriptAsync(
                $"window.editorAPI.setAccentColor('{ToAccentHex(e)}')");
        });
    }

    /// <summary>
    /// Whatever alpha the system reports is replaced with full opacity before formatting. For
    /// example, the color (0x80, 0x00, 0x78, 0xD4) is formatted as (0xFF, 0x00, 0x78, 0xD4).
    /// </summary>
    private static string ToAccentHex(Windows.UI.Color accentColor)
    {
        var opaqueColor = Windows.UI.Color.FromArgb(0xFF, accentColor.R, accentColor.G, accentColor.B);
        return opaqueColor.ToHexString();
    }

    /// <summary>
    /// Called both after WebView2 initialization and after a view model change. It does nothing
    /// until both a CoreWebView2 and a view model exist, so the later of the two events does the
    /// work.
    /// </summary>
    private void EnsureEditorContent()
    {
        if (WebView2.CoreWebView2 is null || DocumentViewModel is null)
        {
            return;
        }

        DocumentViewModel.PrompterDocumentController.DocumentHost = WebView2.CoreWebView2;

        // The page is navigated only while it is still blank, so swapping the view model on a
        // loaded page keeps that page. Load runs in either case.
        if (WebView2.CoreWebView2.Source == "about:blank")
        {
            LoadEditorPage();
        }

        DocumentViewModel.Load();
    }

    /// <summary>
    /// Forces a fresh navigation even when the page is already loaded. The current theme, zoom,
    /// locale and accent are read again into the query string.
    /// </summary>
    public void ResetEditor()
    {
        LoadEditorPage();
    }

    private void LoadEditorPage()
    {
        WebView2.CoreWebView2.SetVirtualHostNameToFolderMapping(
            GlobalDefinitions.EditorHostName,
            GlobalDefinitions.EditorContentAssetPath,
            CoreWebView2HostResourceAccessKind.Allow);

        WebView2.CoreWebView2.Settings.AreDevToolsEnabled = false;

        // ParseQueryString(string.Empty) yields an empty collection whose ToString URL-encodes
        // each pair. The result looks like
        // platform=windows&theme=dark&zoom=1.25&locale=en-US&accent=… .
        var query = HttpUtility.ParseQueryString(string.Empty);
        query.Add("platform", "windows");
        query.Add("theme", AppThemeWatcher.AppTheme.ToString().ToLowerInvariant());
        query.Add("zoom", EditorZoomWatcher.ZoomFactor.ToString(CultureInfo.InvariantCulture));
        query.Add("locale", CultureInfo.CurrentUICulture.Name);
        // Any leading '#' is removed, so the accent parameter carries the hex digits alone.
        query.Add("accent", ToAccentHex(AppThemeWatcher.AccentColor).TrimStart('#'));
        WebView2.CoreWebView2!.Navigate(
            $"https://{GlobalDefinitions.EditorHostName}/index.html?{query}");
    }

    public DocumentViewModel DocumentViewModel
    {
        get => (DocumentViewModel)GetValue(DocumentViewModelProperty);
        set => SetValue(DocumentViewModelProperty, value);
    }

    /// <summary>
    /// Event handlers are moved from the old view model to the new one, so a replaced view model
    /// can no longer pull focus into this tab. The rename text follows the new file name, or
    /// becomes empty when the view model is null.
    /// </summary>
    private static void OnDocumentChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is DocumentView documentView)
        {
            if (e.OldValue is DocumentViewModel oldVm)
            {
                oldVm.ContentLoaded -= documentView.OnDocumentContentLoaded;
                oldVm.FocusRequested -= documentView.OnDocumentFocusRequested;
            }

            if (e.NewValue is DocumentViewModel newVm)
            {
                newVm.ContentLoaded += documentView.OnDocumentContentLoaded;
                newVm.FocusRequested += documentView.OnDocumentFocusRequested;
            }

            documentView.TabInlineRenameText = documentView.DocumentViewModel?.Document.Entry.FileName ?? string.Empty;

            // This is a no-op until the WebView2 has been initialized.
            documentView.EnsureEditorContent();
        }
    }

    public CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<string> OpenDocumentCommand
    {
        get => (CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<string>)GetValue(OpenDocumentCommandProperty);
        set => SetValue(OpenDocumentCommandProperty, value);
    }

    public System.Windows.Input.ICommand SaveDocumentCommand
    {
        get => (System.Windows.Input.ICommand)GetValue(SaveDocumentCommandProperty);
        set => SetValue(SaveDocumentCommandProperty, value);
    }

    public System.Windows.Input.ICommand CloseDocumentCommand
    {
        get => (System.Windows.Input.ICommand)GetValue(CloseDocumentCommandProperty);
        set => SetValue(CloseDocumentCommandProperty, value);
    }

    public bool IsTabInlineRenaming
    {
        get => (bool)GetValue(IsTabInlineRenamingProperty);
        set => SetValue(IsTabInlineRenamingProperty, value);
    }

    public string TabInlineRenameText
    {
        get => (string)GetValue(TabInlineRenameTextProperty);
        set => SetValue(TabInlineRenameTextProperty, value);
    }

    private void TabHeaderRoot_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        BeginTabInlineRename();
        // Marking the event handled stops the double tap from routing further up the tree.
        e.Handled = true;
    }

    private void TabRenameMenuItem_Click(object sender, RoutedEventArgs e) => BeginTabInlineRename();

    private void TabSaveMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (DocumentViewModel is not null)
        {
            SaveDocumentCommand?.Execute(DocumentViewModel);
        }
    }

    private void TabContextFlyout_Opening(object sender, object e)
    {
        // Recomputed on every opening, so the item is disabled whenever the script entry has no
        // resolvable file path.
        TabOpenFileLocationMenuItem.IsEnabled = DocumentViewModel is not null
            && ScriptFileLocationHelper.TryGetFilePath(DocumentViewModel.ScriptEntry, out _);
    }

    private async void TabOpenFileLocationMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (DocumentViewModel is not null && ScriptFileLocationHelper.TryGetFilePath(DocumentViewModel.ScriptEntry, out var path))
        {
            await ScriptFileLocationHelper.OpenFileLocationAsync(ApplicationBase.Current.Services.GetRequiredService<ILauncherWrapper>(), path);
        }
    }

    private void TabCloseMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (DocumentViewModel is not null)
        {
            CloseDocumentCommand?.Execute(DocumentViewModel);
        }
    }

    private void TabInlineRenameTextBox_Loaded(object sender, RoutedEventArgs e)
    {
        // Focus is scheduled here as well as in BeginTabInlineRename, but only while renaming is
        // active and the sender really is a TextBox.
        if (!IsTabInlineRenaming || sender is not TextBox)
        {
            return;
        }

        ScheduleTabInlineRenameFocus();
    }

    private async void TabInlineRenameTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Enter commits and Escape cancels; both mark the key handled. All other keys pass through
        // to the text box.
        switch (e.Key)
        {
            case Windows.System.VirtualKey.Enter:
                await CommitTabInlineRenameAsync();
                e.Handled = true;
                break;

            case Windows.System.VirtualKey.Escape:
                CancelTabInlineRename();
                e.Handled = true;
                break;
        }
    }

    /// <summary>
    /// Losing focus also commits the rename. After an Enter commit, IsTabInlineRenaming is already
    /// false, so the LostFocus that follows returns early instead of renaming twice.
    /// </summary>
    private async void TabInlineRenameTextBox_LostFocus(object sender, RoutedEventArgs e) => await CommitTabInlineRenameAsync();

    private async void DocumentView_DragOver(object sender, DragEventArgs e)
    {
        // GetService is used instead of GetRequiredService, so a missing library service simply
        // leaves the drag unhandled.
        var libraryService = ApplicationBase.Current.Services.GetService<IPrompterScriptLibraryService>();
        if (libraryService is null)
        {
            return;
        }

        await ScriptFileDropHelper.HandleDragOverAsync(e, libraryService.GetSupportedExtensions());
    }

    private async void DocumentView_Drop(object sender, DragEventArgs e)
    {
        var libraryService = ApplicationBase.Current.Services.GetService<IPrompterScriptLibraryService>();
        if (libraryService is null)
        {
            return;
        }

        // Each supported dropped path is imported in order. Only imports that return a file name
        // are opened, and only when an open command is bound.
        var paths = await ScriptFileDropHelper.GetSupportedFilePathsAsync(e, libraryService.GetSupportedExtensions());
        foreach (var path in paths)
        {
            var importedFileName = await ScriptFileDropHelper.ImportFileAsync(libraryService, path);
            if (importedFileName is not null && OpenDocumentCommand is not null)
            {
                await OpenDocumentCommand.ExecuteAsync(importedFileName);
            }
        }
    }

    private void DocumentView_Unloaded(object sender, RoutedEventArgs e)
    {
        if (DocumentViewModel is not null)
        {
            // Clears the host so the controller no longer drives this WebView2 after the view
            // leaves the tree.
            DocumentViewModel.PrompterDocumentController.DocumentHost = null;
        }

        UnregisterPropertyChangedCallback(IsSelectedProperty, _isSelectedCallbackToken);
        _preferredColorSchemeSynchronization?.Dispose();
        _preferredColorSchemeSynchronization = null;

        AppThemeWatcher.AppThemeChanged -= OnAppThemeChanged;
        AppThemeWatcher.AccentColorChanged -= OnAccentColorChanged;
        EditorZoomWatcher.ZoomFactorChanged -= OnZoomFactorChanged;
        WebView2.WebMessageReceived -= OnWebViewMessageReceived;
    }

    private void BeginTabInlineRename()
    {
        if (DocumentViewModel is null)
        {
            return;
        }

        // Renaming starts from the entry's current file name, and the queued focus then selects
        // all of it for overtyping.
        IsTabInlineRenaming = true;
        TabInlineRenameText = DocumentViewModel.Document.Entry.FileName;
        ScheduleTabInlineRenameFocus();
    }

    private void CancelTabInlineRename()
    {
        IsTabInlineRenaming = false;
        TabInlineRenameText = DocumentViewModel?.Document.Entry.FileName ?? string.Empty;
    }

    private async Task CommitTabInlineRenameAsync()
    {
        if (!IsTabInlineRenaming || DocumentViewModel is null)
        {
            return;
        }

        // IsTabInlineRenaming is cleared before any await, so a LostFocus or second Enter arriving
        // during RenameAsync is ignored by the guard above.
        var trimmed = TabInlineRenameText.Trim();
        IsTabInlineRenaming = false;

        // A blank or whitespace-only name is not submitted; the box reverts to the existing file
        // name.
        if (string.IsNullOrWhiteSpace(trimmed))
        {
            TabInlineRenameText = DocumentViewModel.Document.Entry.FileName;
            return;
        }

        await DocumentViewModel.RenameAsync(trimmed);
        // The text is read back from the entry after RenameAsync, so the box shows the entry's
        // stored name rather than the typed text.
        TabInlineRenameText = DocumentViewModel.Document.Entry.FileName;
    }

    private void ScheduleTabInlineRenameFocus()
    {
        // Queued so focus is applied after the rename state change has been processed. The flag is
        // re-checked because a cancel or commit may have ended renaming in between.
        DispatcherQueue.TryEnqueue(() =>
        {
            if (!IsTabInlineRenaming)
            {
                return;
            }

            TabInlineRenameTextBox.Focus(FocusState.Programmatic);
            TabInlineRenameTextBox.SelectAll();
        });
    }

    private static async Task<CoreWebView2Environment> CreateEnvironment()
    {
        // The browser language is set to the current UI culture; the null arguments leave the
        // browser folder and user data folder at their defaults.
        var options = new CoreWebView2EnvironmentOptions { Language = CultureInfo.CurrentUICulture.Name };
        return await CoreWebView2Environment.CreateWithOptionsAsync(null, null, options);
    }

    #endregion Public Methods
}
