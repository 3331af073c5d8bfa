/*
 * Hosts one document's editor inside a WebView2 tab and wires it to the document's view model. On
 * Loaded, the control subscribes to theme, zoom and web-message events, awaits a process-wide
 * WebView2 environment and then calls EnsureEditorContent. That method hands the CoreWebView2 to
 * the view model's controller as DocumentHost, navigates to the local editor page if nothing is
 * loaded yet, and calls Load. Theme and zoom changes are pushed into the page through editorAPI
 * scripts, while zoom changes made in the page come back as JSON messages. The tab header offers
 * inline renaming, save and close through bound commands, and dropping files imports and opens
 * them. Unloaded undoes the subscriptions and clears DocumentHost.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;
using System.Windows.Input;
using Windows.Foundation;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Controller.SerializerContext;
using Obvoto.Prompter.Editor;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.ViewModels.Editor.Documents;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.Web.WebView2.Core;
using Windows.Storage;
using System.Web;

namespace Obvoto.Prompter.Views.Editor;

/// <summary>
/// A user control representing a document view.
/// </summary>
internal sealed partial class DocumentView : TabViewItem
{
    /// <summary>
    /// Created on the first Loaded, and on a later Loaded only if still null; Unloaded disposes it
    /// and sets it back to null so the next Loaded creates a fresh one.
    /// </summary>
    private IDisposable? _preferredColorSchemeSynchronization;
    /// <summary>
    /// Both deserializations in OnWebViewMessageReceived resolve their types through this
    /// source-generated context, so they only handle types that the context covers.
    /// </summary>
    private readonly JsonSerializerOptions _sourceGenOptions = new()
    {
        TypeInfoResolver = PrompterEditorNotificationDeserializerContext.Default
    };

    /// <summary>
    /// The dependency property definition for the <see cref="DocumentViewModel"/> property.
    /// </summary>
    public static readonly DependencyProperty DocumentViewModelProperty = DependencyProperty.Register(nameof(DocumentViewModel), typeof(DocumentViewModel), typeof(DocumentView), new(null, OnDocumentChange));

    /// <summary>
    /// The dependency property definition for the <see cref="OpenDocumentCommand"/> property.
    /// </summary>
    public static readonly DependencyProperty OpenDocumentCommandProperty = DependencyProperty.Register(nameof(OpenDocumentCommand), typeof(IAsyncRelayCommand<string>), typeof(DocumentView), new(null));

    /// <summary>
    /// The dependency property definition for the <see cref="SaveDocumentCommand"/> property.
    /// </summary>
    public static readonly DependencyProperty SaveDocumentCommandProperty = DependencyProperty.Register(nameof(SaveDocumentCommand), typeof(ICommand), typeof(DocumentView), new(null));

    /// <summary>
    /// The dependency property definition for the <see cref="CloseDocumentCommand"/> property.
    /// </summary>
    public static readonly DependencyProperty CloseDocumentCommandProperty = DependencyProperty.Register(nameof(CloseDocumentCommand), typeof(ICommand), typeof(DocumentView), new(null));

    /// <summary>
    /// The dependency property definition for the <see cref="IsTabInlineRenaming"/> property.
    /// </summary>
    public static readonly DependencyProperty IsTabInlineRenamingProperty = DependencyProperty.Register(nameof(IsTabInlineRenaming), typeof(bool), typeof(DocumentView), new(false));

    /// <summary>
    /// The dependency property definition for the <see cref="TabInlineRenameText"/> property.
    /// </summary>
    public static readonly DependencyProperty TabInlineRenameTextProperty = DependencyProperty.Register(nameof(TabInlineRenameText), typeof(string), typeof(DocumentView), new(string.Empty));

    /// <summary>
    /// Token from the constructor's RegisterPropertyChangedCallback; Unloaded needs it to
    /// unregister the IsSelected callback.
    /// </summary>
    private long _isSelectedCallbackToken;

    internal PrompterDocumentController? PrompterDocumentController { get; set; }

    private IAppThemeWatcher AppThemeWatcher { get; set; }

    private IEditorZoomWatcher EditorZoomWatcher { get; set; }

    public DocumentView()
    {
        // Both watchers are resolved before InitializeComponent; GetRequiredService throws if
        // either is not registered, so construction fails rather than leaving them null.
        AppThemeWatcher = ApplicationBase.Current.Services.GetRequiredService<IAppThemeWatcher>();
        EditorZoomWatcher = ApplicationBase.Current.Services.GetRequiredService<IEditorZoomWatcher>();

        InitializeComponent();
        WebView2.Restrict(new() { OnlyAllowFirstNavigation = false, AreDefaultContextMenusEnabled = true });
        // Watches IsSelected so that a tab becoming selected moves keyboard focus into its editor.
        _isSelectedCallbackToken = RegisterPropertyChangedCallback(SelectorItem.IsSelectedProperty, OnIsSelectedChanged);
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // The template part may be missing or of another type; in that case the tooltip is simply
        // not set.
        if (GetTemplateChild("CloseButton") is Button closeButton)
        {
            ToolTipService.SetToolTip(closeButton, Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("PrompterEditor_TabCloseButton_Tooltip"));
        }
    }

    private void OnIsSelectedChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (IsSelected)
        {
            FocusEditor();
        }
    }

    private void OnDocumentContentLoaded(object? sender, EventArgs e)
    {
        FocusEditor();
    }

    private void OnDocumentFocusRequested(object? sender, EventArgs e)
    {
        FocusEditor();
    }

    /// <summary>
    /// Focuses the editor only for the selected tab. The check is repeated inside the low-priority
    /// callback because selection may change, or the core may still be missing, by the time it
    /// runs. Low priority lets pending higher-priority queue work run first.
    /// </summary>
    private void FocusEditor()
    {
        if (!IsSelected)
        {
            return;
        }

        DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
        {
            if (!IsSelected || WebView2.CoreWebView2 is null)
            {
                return;
            }

            WebView2.Focus(FocusState.Programmatic);
        });
    }

    /// <summary>
    /// Performs one-time <see cref="CoreWebView2Environment"/> pre-initialization, so that the <see cref="CoreWebView2"/>
    /// initialization time of the <see cref="WebView2"/> control is minimized.
    /// </summary>
    private static async Task<CoreWebView2Environment> CreateEnvironment()
    {
        // Gives the browser environment the current UI culture name as its language.
        CoreWebView2EnvironmentOptions? options = new() { Language = CultureInfo.CurrentUICulture.Name };
        // Null browser folder and user data folder let WebView2 use its default locations.
        CoreWebView2Environment? webView2Environment = await CoreWebView2Environment.CreateWithOptionsAsync(null, null, options);
        return webView2Environment;
    }

    /// <summary>
    /// The Lazy creates the environment on first access and caches the Task, so every DocumentView
    /// awaits the same environment instead of creating its own.
    /// </summary>
    private static readonly Lazy<Task<CoreWebView2Environment>> _webViewEnvironment = new(() => CreateEnvironment());

    /// <summary>
    /// Reads the message twice: first as an envelope just to read its Type, then as a
    /// ZoomChangedNotification. Only ZoomChanged is acted on; other types and a null result return
    /// early. A valid ZoomChanged message with Zoom 1.25 sets the watcher's ZoomFactor to 1.25.
    /// </summary>
    private void OnWebViewMessageReceived(WebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        try
        {
            string? messageJson = args.WebMessageAsJson;
            NotificationEnvelope<EditorNotification>? envelope = JsonSerializer.Deserialize<NotificationEnvelope<EditorNotification>>(messageJson, _sourceGenOptions);

            if (envelope?.Type is not EditorNotification.ZoomChanged)
            {
                return;
            }

            if (JsonSerializer.Deserialize<ZoomChangedNotification>(messageJson, _sourceGenOptions) is not ZoomChangedNotification notification)
            {
                return;
            }

            EditorZoomWatcher.ZoomFactor = notification.Zoom;
        }
        catch
        {
            // Ignore invalid messages without breaking the editor.
        }
    }

    /// <summary>
    /// Formats the factor with the invariant culture so the script always uses a dot. In a culture
    /// with a comma separator, 1.25 would otherwise become "setZoom(1,25)", which passes two
    /// arguments.
    /// </summary>
    private void OnZoomFactorChanged(object? sender, double e)
    {
        // Runs the script through the control's DispatcherQueue before touching WebView2.
        DispatcherQueue.TryEnqueue(async () =>
        {
            await WebView2.ExecuteScriptAsync($"window.editorAPI.setZoom({e.ToString(CultureInfo.InvariantCulture)})");
        });
    }

    private async void OnAppThemeChanged(object? sender, WindowsTheme theme)
    {
        DispatcherQueue.TryEnqueue(async () =>
        {
            // Lower-cases the enum name and quotes it as a JavaScript string; a member named Dark
            // would become setTheme('dark').
            await WebView2.ExecuteScriptAsync($"window.editorAPI.setTheme('{theme.ToString().ToLowerInvariant()}')");
        });
    }

    /// <summary>
    /// Subscriptions are added on every Loaded and removed in Unloaded. EnsureEditorContent can
    /// only do its work after EnsureCoreWebView2Async has completed, because it needs CoreWebView2
    /// to be non-null.
    /// </summary>
    public async void DocumentView_Loaded(object sender, RoutedEventArgs e)
    {
        _preferredColorSchemeSynchronization ??= WebView2.SynchronizeWithActualTheme();
        AppThemeWatcher.AppThemeChanged += OnAppThemeChanged;
        EditorZoomWatcher.ZoomFactorChanged += OnZoomFactorChanged;
        WebView2.WebMessageReceived += OnWebViewMessageReceived;

        CoreWebView2Environment? webView2Environment = await _webViewEnvironment.Value;
        await WebView2.EnsureCoreWebView2Async(webView2Environment);

        // Setup document host.
        EnsureEditorContent();
    }

    /// <summary>
    /// Called from both Loaded and OnDocumentChange. Whichever call finds the core and the view
    /// model both present does the work; an earlier call returns at the null check. Navigation
    /// happens only while the page is about:blank, so swapping the view model on an already loaded
    /// page keeps the page and only rebinds the host and calls Load.
    /// </summary>
    private void EnsureEditorContent()
    {
        // Ensure the editor is wired to the render host and loaded/initialized.
        if (WebView2.CoreWebView2 is null || DocumentViewModel is null)
        {
            return;
        }

        DocumentViewModel!.PrompterDocumentController.DocumentHost = WebView2.CoreWebView2;

        if (WebView2.CoreWebView2.Source == "about:blank")
        {
            LoadEditorPage();
        }

        DocumentViewModel!.Load();
    }

    /// <summary>
    /// Reloads the editor page unconditionally. CoreWebView2 must already be initialized, because
    /// LoadEditorPage dereferences it without a null check.
    /// </summary>
    public void ResetEditor()
    {
        LoadEditorPage();
    }

    private void LoadEditorPage()
    {
        // Maps this host name string to the local editor asset folder, so the Navigate URL below
        // is served from those files; dev tools are turned off for the page.
        WebView2.CoreWebView2.SetVirtualHostNameToFolderMapping("editor.**", GlobalDefinitions.EditorContentAssetPath, CoreWebView2HostResourceAccessKind.Allow);
        WebView2.CoreWebView2.Settings.AreDevToolsEnabled = false;

        // ParseQueryString on an empty string yields an empty collection whose ToString
        // URL-encodes the pairs. For example, it could produce
        // platform=windows&theme=dark&zoom=1.25&locale=en-US.
        var queryParameters = HttpUtility.ParseQueryString(string.Empty);
        queryParameters.Add("platform", "windows");
        queryParameters.Add("theme", AppThemeWatcher.AppTheme.ToString().ToLowerInvariant());
        queryParameters.Add("zoom", EditorZoomWatcher.ZoomFactor.ToString(CultureInfo.InvariantCulture));
        queryParameters.Add("locale", CultureInfo.CurrentUICulture.Name);

        // Uses the same host name string that was mapped above, with index.html as the entry page.
        WebView2.CoreWebView2.Navigate($"https://{"editor.**"}/{"index.html"}?{queryParameters}");
    }

    public DocumentViewModel? DocumentViewModel
    {
        get => (DocumentViewModel?)GetValue(DocumentViewModelProperty);
        set => SetValue(DocumentViewModelProperty, value);
    }

    /// <summary>
    /// Moves the ContentLoaded and FocusRequested handlers from the old view model to the new one,
    /// so only the current document's events reach this control. It then resets the rename text to
    /// the new file name, or to empty when cleared, and tries to bind the editor.
    /// </summary>
    private static void OnDocumentChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is DocumentView control)
        {
            if (e.OldValue is DocumentViewModel oldViewModel)
            {
                oldViewModel.ContentLoaded -= control.OnDocumentContentLoaded;
                oldViewModel.FocusRequested -= control.OnDocumentFocusRequested;
            }

            if (e.NewValue is DocumentViewModel newViewModel)
            {
                newViewModel.ContentLoaded += control.OnDocumentContentLoaded;
                newViewModel.FocusRequested += control.OnDocumentFocusRequested;
            }

            control.TabInlineRenameText = control.DocumentViewModel?.Document.Entry.FileName ?? string.Empty;
            control.EnsureEditorContent();
        }
    }

    public IAsyncRelayCommand<string>? OpenDocumentCommand
    {
        get => (IAsyncRelayCommand<string>?)GetValue(OpenDocumentCommandProperty);
        set => SetValue(OpenDocumentCommandProperty, value);
    }

    public ICommand? SaveDocumentCommand
    {
        get => (ICommand?)GetValue(SaveDocumentCommandProperty);
        set => SetValue(SaveDocumentCommandProperty, value);
    }

    public ICommand? CloseDocumentCommand
    {
        get => (ICommand?)GetValue(CloseDocumentCommandProperty);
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

    /// <summary>
    /// Marks the double tap as handled so it goes no further up the tree once the rename has
    /// started.
    /// </summary>
    private void TabHeaderRoot_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        BeginTabInlineRename();
        e.Handled = true;
    }

    private void TabRenameMenuItem_Click(object sender, RoutedEventArgs e)
    {
        BeginTabInlineRename();
    }

    /// <summary>
    /// Both menu items pass the view model as the command parameter. Nothing happens if the view
    /// model or the command is null.
    /// </summary>
    private void TabSaveMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (DocumentViewModel is not null)
        {
            SaveDocumentCommand?.Execute(DocumentViewModel);
        }
    }

    private void TabCloseMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (DocumentViewModel is not null)
        {
            CloseDocumentCommand?.Execute(DocumentViewModel);
        }
    }

    /// <summary>
    /// Covers the case where the text box loads after BeginTabInlineRename has already scheduled
    /// focus; outside rename mode it does nothing.
    /// </summary>
    private void TabInlineRenameTextBox_Loaded(object sender, RoutedEventArgs e)
    {
        if (!IsTabInlineRenaming || sender is not TextBox)
        {
            return;
        }

        ScheduleTabInlineRenameFocus();
    }

    /// <summary>
    /// Enter commits and Escape cancels. Both clear IsTabInlineRenaming, so the LostFocus that may
    /// follow finds the flag false and does not commit a second time.
    /// </summary>
    private async void TabInlineRenameTextBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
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
    /// Losing focus counts as a commit; the flag check in CommitTabInlineRenameAsync makes this a
    /// no-op after Enter or Escape.
    /// </summary>
    private async void TabInlineRenameTextBox_LostFocus(object sender, RoutedEventArgs e)
    {
        await CommitTabInlineRenameAsync();
    }

    /// <summary>
    /// The service is looked up with GetService, so dragging is simply not handled when it is not
    /// registered.
    /// </summary>
    private async void DocumentView_DragOver(object sender, DragEventArgs e)
    {
        IPrompterScriptLibraryService? service = Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services.GetService<IPrompterScriptLibraryService>();
        if (service is null)
        {
            return;
        }

        await ScriptFileDropHelper.HandleDragOverAsync(e, service.GetSupportedExtensions());
    }

    /// <summary>
    /// Imports the supported files one at a time in the order returned. Each successful import is
    /// opened through OpenDocumentCommand; a null result, or a missing command, skips opening that
    /// file.
    /// </summary>
    private async void DocumentView_Drop(object sender, DragEventArgs e)
    {
        IPrompterScriptLibraryService? libraryService = Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services.GetService<IPrompterScriptLibraryService>();
        if (libraryService is null)
        {
            return;
        }

        var filePaths = await ScriptFileDropHelper.GetSupportedFilePathsAsync(e, libraryService.GetSupportedExtensions());
        foreach (var filePath in filePaths)
        {
            var importedFileName = await ScriptFileDropHelper.ImportFileAsync(libraryService, filePath);
            if (importedFileName is not null && OpenDocumentCommand is not null)
            {
                await OpenDocumentCommand.ExecuteAsync(importedFileName);
            }
        }
    }

    /// <summary>
    /// Detaches the editor from the controller and removes the handlers added in the constructor
    /// and in Loaded. View model event handlers are left alone; OnDocumentChange manages those.
    /// </summary>
    private void DocumentView_Unloaded(object sender, RoutedEventArgs e)
    {
        if (DocumentViewModel is not null)
        {
            DocumentViewModel.PrompterDocumentController.DocumentHost = null;
        }

        UnregisterPropertyChangedCallback(SelectorItem.IsSelectedProperty, _isSelectedCallbackToken);
        _preferredColorSchemeSynchronization?.Dispose();
        _preferredColorSchemeSynchronization = null;
        AppThemeWatcher.AppThemeChanged -= OnAppThemeChanged;
        EditorZoomWatcher.ZoomFactorChanged -= OnZoomFactorChanged;
        WebView2.WebMessageReceived -= OnWebViewMessageReceived;
    }

    /// <summary>
    /// Starts editing from the current file name and defers focus until the text box can receive
    /// it.
    /// </summary>
    private void BeginTabInlineRename()
    {
        if (DocumentViewModel is null)
        {
            return;
        }

        IsTabInlineRenaming = true;
        TabInlineRenameText = DocumentViewModel.Document.Entry.FileName;
        ScheduleTabInlineRenameFocus();
    }

    private void CancelTabInlineRename()
    {
        IsTabInlineRenaming = false;
        TabInlineRenameText = DocumentViewModel?.Document.Entry.FileName ?? string.Empty;
    }

    /// <summary>
    /// Trims the proposed name and clears the rename flag before any await, so a second call, such
    /// as LostFocus after Enter, returns at the first check. A blank name restores the old one
    /// without calling RenameAsync. Otherwise the displayed text is read back from the entry after
    /// renaming; for example, "  Intro  " is passed as "Intro".
    /// </summary>
    private async Task CommitTabInlineRenameAsync()
    {
        if (!IsTabInlineRenaming || DocumentViewModel is null)
        {
            return;
        }

        var proposedFileName = TabInlineRenameText.Trim();
        IsTabInlineRenaming = false;

        if (string.IsNullOrWhiteSpace(proposedFileName))
        {
            TabInlineRenameText = DocumentViewModel.Document.Entry.FileName;
            return;
        }

        await DocumentViewModel.RenameAsync(proposedFileName);
        TabInlineRenameText = DocumentViewModel.Document.Entry.FileName;
    }

    /// <summary>
    /// Deferred through the dispatcher so the text box has a chance to appear first; it is skipped
    /// if renaming has already ended. SelectAll lets typing replace the whole name.
    /// </summary>
    private void ScheduleTabInlineRenameFocus()
    {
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
}
