namespace Obvoto.Prompter.ViewModels.Editor;

/// <summary>
/// User's choice when a document is being closed and has unsaved edits.
/// </summary>
internal enum UnsavedChangesAction
{
    /// <summary>
    /// Cancel aborts the close.
    /// </summary>
    Save,
    Discard,
    Cancel,
}
