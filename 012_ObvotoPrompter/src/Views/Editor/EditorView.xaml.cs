/*
 * Hosts the tabbed script editor page and forwards tab, command and keyboard accelerator events to
 * an EditorViewModel. That view model arrives as the navigation parameter in OnNavigatedTo, which
 * also subscribes to its events and makes this page its dialog presenter. OnNavigatedFrom undoes
 * those links, and until the view model is set most handlers do nothing. Opening or closing a
 * document asks the main window to recompute its title bar drag regions. The explicit
 * IEditorDialogPresenter methods show content dialogs on the main window and map the button
 * pressed to an action enum.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.Prompter.ViewModels.Editor;
using Obvoto.Prompter.ViewModels.Editor.Documents;
using Obvoto.Prompter.Views.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.System;

namespace Obvoto.Prompter.Views.Editor;

public sealed partial class EditorView : Page, IEditorDialogPresenter
{
    private readonly IDialogService _dialogService;

    public EditorView()
    {
        // GetRequiredService throws if no IDialogService is registered, so constructing the page
        // fails rather than deferring the error to the first dialog.
        _dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();
        // The commands are created before InitializeComponent, so they already exist when the
        // markup is loaded.
        OpenDocumentCommand = new AsyncRelayCommand<string>(OpenExternalDocumentAsync);
        // A null document or a missing view model yields Task.CompletedTask, so the command always
        // gets a task to await.
        SaveDocumentCommand = new AsyncRelayCommand<DocumentViewModel>(d => d is { } ? ViewModel?.SaveDocumentAsync(d) ?? Task.CompletedTask : Task.CompletedTask);
        CloseDocumentCommand = new AsyncRelayCommand<DocumentViewModel>(d => d is { } ? ViewModel?.CloseDocumentWithDraftSaveAsync(d) ?? Task.CompletedTask : Task.CompletedTask);
        this.InitializeComponent();

        Loaded += EditorView_Loaded;
    }

    public EditorViewModel? ViewModel { get; set; }
    public IAsyncRelayCommand<string> OpenDocumentCommand { get; }
    public ICommand SaveDocumentCommand { get; }
    public ICommand CloseDocumentCommand { get; }

    private async Task OpenExternalDocumentAsync(string? filepath)
    {
        // A blank path or a page that has not been navigated to yet does nothing.
        if (string.IsNullOrWhiteSpace(filepath) || ViewModel == null)
        {
            return;
        }

        // The file is first registered with the library service; a null id means it was not added
        // and no tab is opened.
        var guid = await ViewModel.LibraryService.AddExternalFileAsync(filepath);
        if (guid == null)
        {
            return;
        }

        await OpenDocumentAsync(guid);
    }

    private async Task OpenDocumentAsync(string? scriptGuid)
    {
        if (ViewModel == null)
        {
            return;
        }

        // A blank id creates a new empty document instead of opening an existing one.
        if (string.IsNullOrWhiteSpace(scriptGuid))
        {
            await ViewModel.CreateDocument();
            return;
        }

        await ViewModel.OpenDocument(scriptGuid);
    }

    private void HomeTabItem_Tapped(object sender, TappedRoutedEventArgs e)
    {
        // Clearing the selection empties it; TabView_SelectionChanged then re-selects the home
        // tab. Marking the event handled stops it routing further.
        TabView.SelectedItem = null;
        e.Handled = true;
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        // Wiring happens only when the parameter is an EditorViewModel; any other parameter leaves
        // ViewModel and its subscriptions unchanged.
        if (e.Parameter is EditorViewModel viewModel)
        {
            ViewModel = viewModel;
            viewModel.DialogPresenter = this;
            ViewModel.DocumentOpened += OnDocumentOpened;
            ViewModel.DocumentClosed += OnDocumentClosed;
            ViewModel.LibraryService.OpenScriptRequested += OnOpenScriptRequested;
        }

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Clear the cross-page dialog reference first so no in-flight presenter call
        // from a document VM operates on this page's XamlRoot mid-teardown.
        if (ViewModel != null)
        {
            ViewModel.DialogPresenter = null;
            ViewModel.DocumentOpened -= OnDocumentOpened;
            ViewModel.DocumentClosed -= OnDocumentClosed;
            ViewModel.LibraryService.OpenScriptRequested -= OnOpenScriptRequested;

            // Each open document's controller loses its DocumentHost, while the documents
            // themselves stay open in the view model.
            foreach (var document in ViewModel.OpenDocuments)
            {
                document.PrompterDocumentController.DocumentHost = null;
            }
        }

        base.OnNavigatedFrom(e);
    }

    private void EditorView_Loaded(object sender, RoutedEventArgs e)
    {
        var vendModel = this.ViewModel;
    }

    private void TabView_Loaded(object sender, RoutedEventArgs e)
    {
        // default tabviewitem do not have tooltips, so this is a hacky way of setting them.
        if (TabView.FindDescendant<Button>(b => b.Name == "AddButton") is Button button)
        {
            ToolTipService.SetToolTip(button, LocalizedString.Get("PrompterEditor_TabAddButton_Tooltip"));
        }
    }

    private async void OnOpenScriptRequested(object? sender, string scriptGuid)
    {
        await OpenDocumentAsync(scriptGuid);
    }

    private async void KeyboardAccelerator_Invoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        // Only the selected document is saved; with no selection nothing happens.
        if (ViewModel?.SelectedDocument is not { } document)
        {
            return;
        }

        await ViewModel.SaveDocumentAsync(document);
    }

    private async void NewTabKeyboardAccelerator_Invoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        if (ViewModel == null)
        {
            return;
        }

        await ViewModel.CreateDocument();
    }

    private async void CloseTabKeyboardAccelerator_Invoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        if (ViewModel == null)
        {
            return;
        }

        if (ViewModel.SelectedDocument == null)
        {
            return;
        }

        // This shortcut calls CloseDocumentAsync, whereas the tab close button and
        // CloseDocumentCommand call CloseDocumentWithDraftSaveAsync.
        await ViewModel.CloseDocumentAsync(ViewModel.SelectedDocument);
    }

    private void SwitchTabKeyboardAccelerator_Invoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        if (ViewModel == null)
        {
            return;
        }

        // Holding Shift steps backward: Shift gives -1, otherwise +1 moves to the next document.
        var shift = sender.Modifiers.HasFlag(VirtualKeyModifiers.Shift);
        ViewModel.CycleSelectedDocument(shift ? -1 : 1);
    }

    private async void TabView_TabCloseRequested(TabView sender, TabViewTabCloseRequestedEventArgs args)
    {
        // The item must be a DocumentViewModel and the tab a DocumentView; if either check fails,
        // the request is ignored.
        if (args.Item is not DocumentViewModel document)
        {
            return;
        }

        var tab = args.Tab;
        if (tab is not DocumentView documentView)
        {
            return;
        }

        if (ViewModel != null)
        {
            await ViewModel.CloseDocumentWithDraftSaveAsync(document);
        }

        // The editor is reset after the close call has finished, and also when there is no view
        // model.
        documentView.ResetEditor();
    }

    private void OnDocumentOpened(object? sender, DocumentViewModel document)
    {
        RequestDragRegionUpdate();
    }

    private void OnDocumentClosed(object? sender, DocumentViewModel document)
    {
        RequestDragRegionUpdate();
    }

    /// <summary>
    /// Custom element collections are only captured when the window asks for region calculation, and
    /// WinUI doesn't recalculate while the element just hides (our tab body does). Ask explicitly so
    /// the caption buttons regain their slot.
    /// </summary>
    private static void RequestDragRegionUpdate()
    {
        // The update is only requested when the main window is a WindowBase; otherwise nothing
        // happens.
        if (ApplicationBase.Current.MainWindow is WindowBase window)
        {
            window.UpdateTitleBarDragRegions();
        }
    }

    async Task<string?> IEditorDialogPresenter.RequestDraftNameAsync(string? suggestedName)
    {
        var mainWindow = ApplicationBase.Current.MainWindow;
        if (mainWindow is null)
        {
            return null;
        }

        // The dialog instance is captured in the setup callback so its edited title can be read
        // after it closes.
        RenameScriptContentDialog? dialogInstance = null;
        var result = await _dialogService.ShowDialogAsync<RenameScriptContentDialog>(
            mainWindow,
            dialog =>
            {
                dialogInstance = dialog;
                dialog.ScriptTitle = suggestedName;
            });

        // Null is returned when there is no main window, the dialog was not confirmed with the
        // primary button, or the title is blank. Example: suggested "Draft", user types "Intro"
        // and presses primary, giving "Intro".
        if (result != ContentDialogResult.Primary || string.IsNullOrWhiteSpace(dialogInstance?.ScriptTitle))
        {
            return null;
        }

        return dialogInstance.ScriptTitle;
    }

    async Task<DeletedScriptAction> IEditorDialogPresenter.ShowDeletedScriptDialogAsync(string scriptName)
    {
        var mainWindow = ApplicationBase.Current.MainWindow;
        if (mainWindow is null)
        {
            // Without a main window no dialog can be shown, so the tab is closed by default.
            return DeletedScriptAction.CloseTab;
        }

        var result = await _dialogService.ShowDialogAsync<ScriptDeletedContentDialog>(
            mainWindow,
            dialog => dialog.ScriptName = scriptName);

        // Only the primary button saves to the library; the secondary button or dismissing the
        // dialog closes the tab.
        return result == ContentDialogResult.Primary
            ? DeletedScriptAction.SaveToLibrary
            : DeletedScriptAction.CloseTab;
    }

    async Task<ExternalChangeAction> IEditorDialogPresenter.ShowExternalChangeDialogAsync(string scriptName)
    {
        var mainWindow = ApplicationBase.Current.MainWindow;
        if (mainWindow is null)
        {
            // Without a main window the editor content is kept rather than replaced from disk.
            return ExternalChangeAction.KeepEditorContent;
        }

        var result = await _dialogService.ShowDialogAsync<ScriptChangedExternallyContentDialog>(
            mainWindow,
            dialog => dialog.ScriptName = scriptName);

        // Only the primary button reloads from disk; every other result keeps the current text.
        return result == ContentDialogResult.Primary
            ? ExternalChangeAction.LoadFromDisk
            : ExternalChangeAction.KeepEditorContent;
    }

    async Task<UnsavedChangesAction> IEditorDialogPresenter.ShowUnsavedChangesDialogAsync(string scriptName)
    {
        var mainWindow = ApplicationBase.Current.MainWindow;
        if (mainWindow is null)
        {
            // Without a main window the answer defaults to Save, so the changes are not discarded
            // unseen.
            return UnsavedChangesAction.Save;
        }

        var result = await _dialogService.ShowDialogAsync<UnsavedChangesContentDialog>(
            mainWindow,
            dialog => dialog.ScriptName = scriptName);

        // Primary saves, secondary discards, and any other result, such as closing the dialog,
        // cancels.
        return result switch
        {
            ContentDialogResult.Primary => UnsavedChangesAction.Save,
            ContentDialogResult.Secondary => UnsavedChangesAction.Discard,
            _ => UnsavedChangesAction.Cancel
        };
    }

    private bool IsChecked(DocumentViewModel document)
    {
        return document == null;
    }

    private void TabView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // HomePage tab exist to by default have a tab selected without adding a document.
        // When all document tabs are removed the HomePage tab is selected.
        // This custom container is needed because WinUI does not support clearing the tab selection.
        if (e.AddedItems.Count == 0 && TabView.TabStripHeader is TabViewItem homeTab)
        {
            homeTab.IsSelected = true;
        }
    }

}
