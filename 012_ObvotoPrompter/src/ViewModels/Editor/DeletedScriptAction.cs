namespace Obvoto.Prompter.ViewModels.Editor;

/// <summary>
/// User's choice when a file-backed tab's source file has been deleted.
/// <see cref="CloseTab"/> closes the tab. <see cref="SaveToLibrary"/> saves
/// the in-memory document to the library.
/// </summary>
internal enum DeletedScriptAction
{
    /// <summary>
    /// Saving to the library keeps the in-memory document.
    /// </summary>
    CloseTab,
    SaveToLibrary,
}
