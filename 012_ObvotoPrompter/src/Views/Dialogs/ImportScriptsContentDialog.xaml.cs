using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.Services.ScriptManagement.LegacyScripts;
using Obvoto.Prompter.ViewModels.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Windows.Storage.Pickers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Windows.ApplicationModel.DataTransfer;

namespace Obvoto.Prompter.Views.Dialogs;

/// <summary>
/// Dialog for importing script files into the managed library.
/// </summary>
internal sealed partial class ImportScriptsContentDialog
{
    /// <summary>
    /// Identifies the LibraryService dependency property.
    /// </summary>
    public static readonly DependencyProperty LibraryServiceProperty =
        DependencyProperty.Register(
            nameof(LibraryService),
            typeof(IPrompterScriptLibraryService),
            typeof(ImportScriptsContentDialog),
            new PropertyMetadata(null, OnLibraryServiceChanged));

    /// <summary>
    /// Identifies the InitialFilePaths dependency property.
    /// </summary>
    public static readonly DependencyProperty InitialFilePathsProperty =
        DependencyProperty.Register(
            nameof(InitialFilePaths),
            typeof(IReadOnlyList<string>),
            typeof(ImportScriptsContentDialog),
            new PropertyMetadata(null));

    /// <summary>
    /// Gets or sets the script library service used for batch import.
    /// </summary>
    public IPrompterScriptLibraryService? LibraryService
    {
        // Backed by a dependency property so it can be set from XAML or by binding. Every change
        // is forwarded to the view model through OnLibraryServiceChanged.
        get => (IPrompterScriptLibraryService?)GetValue(LibraryServiceProperty);
        set => SetValue(LibraryServiceProperty, value);
    }

    /// <summary>
    /// Gets or sets the initial list of file paths to import when the dialog opens.
    /// </summary>
    public IReadOnlyList<string>? InitialFilePaths
    {
        get => (IReadOnlyList<string>?)GetValue(InitialFilePathsProperty);
        set => SetValue(InitialFilePathsProperty, value);
    }

    /// <summary>
    /// Gets the ViewModel backing this dialog — holds the import state and logic.
    /// </summary>
    public ImportScriptsContentDialogViewModel ViewModel { get; } =
        new ImportScriptsContentDialogViewModel(
            ApplicationBase.Current.Services.GetRequiredService<ILegacyScriptsService>());

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportScriptsContentDialog"/> class.
    /// </summary>
    public ImportScriptsContentDialog()
    {
        this.InitializeComponent();

        this.Opened += this.OnOpened;
        this.Closing += this.OnClosing;
        this.Closed += this.OnClosed;
    }

    /// <summary>
    /// Handles the opened event to prepare the dialog for the current session.
    /// </summary>
    private async void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        // Resetting the view model comes first, so the import below runs against a fresh session
        // state.
        ViewModel.HandleDialogOpened();
        this.UpdateDropTargetBorderStyle(isHighlighted: false);

        // When paths were supplied at opening, the import starts right away and focus is not moved
        // to the select button, because the results view replaces the selection view.
        if (InitialFilePaths is { Count: > 0 } paths)
        {
            // Capture the paths and clear the property before awaiting, so a later Opened event on
            // the same dialog instance does not import the same files again; only a new assignment
            // triggers another import.
            IReadOnlyList<string> capturedPaths = paths;
            InitialFilePaths = null;
            await ImportFilesAsync(capturedPaths);
        }
        else
        {
            this.SelectFilesButton.Focus(FocusState.Programmatic);
        }
    }

    /// <summary>
    /// Handles the closing event to cancel any in-flight batch import operation.
    /// </summary>
    private void OnClosing(ContentDialog sender, ContentDialogClosingEventArgs args) => ViewModel.CancelImport();

    /// <summary>
    /// Handles the closed event to reset import state.
    /// </summary>
    private void OnClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        // State is reset on close rather than on open as well, so a reused dialog instance does
        // not show results from the previous session.
        ViewModel.HandleDialogClosed();
        this.UpdateDropTargetBorderStyle(isHighlighted: false);
    }

    /// <summary>
    /// Handles the select files button click by opening the file picker and importing the chosen files.
    /// </summary>
    private async void SelectFilesButton_Click(object sender, RoutedEventArgs e)
    {
        // The picker is not opened without a library service, since the extension filter would be
        // empty. It is also not opened while a batch is running, so a second batch cannot overlap
        // the first.
        if (LibraryService is null || ViewModel.IsImporting)
        {
            return;
        }

        IReadOnlyList<string> filePaths = await PickFilesAsync();
        if (filePaths.Count is 0)
        {
            return;
        }

        await ImportFilesAsync(filePaths);
    }

    /// <summary>
    /// Handles drag-over and delegates indicator rendering to the shared helper.
    /// </summary>
    private async void ImportScriptsContentDialog_DragOver(object sender, DragEventArgs e)
    {
        await ScriptFileDropHelper.HandleDragOverAsync(e, GetSupportedExtensions());
        // The highlight follows whatever operation the helper accepted. An unsupported drag
        // therefore leaves the overlay collapsed, and so does any drag while no library service is
        // set, because the extension list is then empty.
        this.UpdateDropTargetBorderStyle(isHighlighted: e.AcceptedOperation == DataPackageOperation.Copy);
    }

    /// <summary>
    /// Clears the drop-target highlight when drag leaves this dialog.
    /// </summary>
    private void ImportScriptsContentDialog_DragLeave(object sender, DragEventArgs e)
        => this.UpdateDropTargetBorderStyle(isHighlighted: false);

    /// <summary>
    /// Handles drop by importing all valid dropped file paths.
    /// </summary>
    private async void ImportScriptsContentDialog_Drop(object sender, DragEventArgs e)
    {
        // Drops that arrive during an import are ignored rather than queued. The highlight is left
        // as it was, because the early return happens before it is cleared.
        if (ViewModel.IsImporting)
        {
            return;
        }

        // The overlay is cleared before the asynchronous path lookup so the highlight does not
        // stay visible while the dropped items are read.
        this.UpdateDropTargetBorderStyle(isHighlighted: false);
        List<string> droppedFilePaths = await ScriptFileDropHelper.GetSupportedFilePathsAsync(e, GetSupportedExtensions());
        if (droppedFilePaths.Count is 0)
        {
            return;
        }

        await ImportFilesAsync(droppedFilePaths);
    }

    /// <summary>
    /// Handles the Open In Editor button click for a specific result item.
    /// </summary>
    private void OpenInEditorButton_Click(object sender, RoutedEventArgs e)
    {
        if (sender is AppBarButton button && button.CommandParameter is ImportScriptResultItemViewModel item)
        {
            // The dialog is hidden after handing the item to the view model. Hiding raises
            // Closing, which cancels any import still in progress for other files.
            ViewModel.OpenInEditor(item);
            this.Hide();
        }
    }

    /// <summary>
    /// Opens a file picker for script file imports.
    /// </summary>
    /// <returns>Selected script file paths.</returns>
    private async Task<IReadOnlyList<string>> PickFilesAsync()
    {
        // Without a main window there is nothing to own the picker, so this is treated the same as
        // the user picking nothing.
        IWindowBase? parentHwnd = ApplicationBase.Current.MainWindow;
        if (parentHwnd is null)
        {
            return [];
        }

        string[] supportedExtensions = this.GetSupportedExtensions();
        FileOpenPicker picker = new(parentHwnd.AppWindow.Id)
        {
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            CommitButtonText = LocalizedString.Get("PrompterEditor_ScriptLibrary_Import"),
            ViewMode = PickerViewMode.List,
        };

        foreach (string extension in supportedExtensions)
        {
            picker.FileTypeFilter.Add(extension);
        }

        // Picked files whose path is blank are dropped, so callers only ever receive usable paths.
        // If the user cancels, the result is an empty list.
        return (await picker.PickMultipleFilesAsync()).Select(static file => file.Path).Where(static path => !string.IsNullOrWhiteSpace(path)).ToArray();
    }

    /// <summary>
    /// Delegates file imports to <see cref="ImportScriptsContentDialogViewModel.ImportFilesAsync"/>.
    /// </summary>
    public async Task ImportFilesAsync(IReadOnlyList<string> filePaths) => await ViewModel.ImportFilesAsync(filePaths);

    /// <summary>
    /// Gets extensions currently supported by the library service.
    /// </summary>
    private string[] GetSupportedExtensions() => LibraryService?.GetSupportedExtensions() ?? [];

    /// <summary>
    /// Toggles drop target overlay visibility.
    /// </summary>
    private void UpdateDropTargetBorderStyle(bool isHighlighted) => this.DropTargetHighlightOverlay.Visibility = isHighlighted ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Resolves footer button text based on current import state.
    /// </summary>
    private string GetFooterButtonText(bool isResultsStateVisible, bool isImporting) => isResultsStateVisible ? LocalizedString.Get(isImporting ? "PrompterEditor_ImportScripts_FooterButton_Cancel" : "PrompterEditor_ImportScripts_FooterButton_Done") : string.Empty;

    /// <summary>
    /// Formats the import progress summary with current and total counts.
    /// </summary>
    private string GetProgressSummary(int importedCount, int totalCount) => string.Format(CultureInfo.CurrentCulture, LocalizedString.Get("PrompterEditor_ImportScripts_ProgressSummary"), importedCount, totalCount);

    /// <summary>
    /// Handles <see cref="LibraryServiceProperty"/> changes by forwarding the new service to <see cref="ViewModel"/>.
    /// </summary>
    private static void OnLibraryServiceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
    {
        if (dependencyObject is ImportScriptsContentDialog dialog)
        {
            // Any value that is not a library service, including null, reaches the view model as
            // null. This keeps the view model in step with the dependency property, and the change
            // callback is the only place that updates it.
            dialog.ViewModel.LibraryService = args.NewValue as IPrompterScriptLibraryService;
        }
    }
}
