namespace Obvoto.Prompter.ViewModels.Editor;

internal interface IEditorDialogPresenter
{
    /// <summary>
    /// Returns Save, Discard or Cancel for the named script.
    /// </summary>
    Task<UnsavedChangesAction> ShowUnsavedChangesDialogAsync(string scriptName);

    /// <summary>
    /// Shows the dialog that fires when a file-backed script's source file
    /// has been deleted from disk while its tab is open.
    /// </summary>
    Task<DeletedScriptAction> ShowDeletedScriptDialogAsync(string scriptName);

    /// <summary>
    /// Shows the dialog that fires when a file-backed script's file has been
    /// changed by an external process while this instance has unsaved edits.
    /// Reload from disk vs keep editing.
    /// </summary>
    Task<ExternalChangeAction> ShowExternalChangeDialogAsync(string scriptName);

    /// <summary>
    /// Prompts with a suggested draft name and returns the name entered.
    /// </summary>
    Task<string> RequestDraftNameAsync(string suggestedName);
}
