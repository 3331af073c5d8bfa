namespace Obvoto.Prompter.ViewModels.Editor;

/// <summary>
/// User's choice when another process changed a file-backed script's file
/// while the editor had unsaved edits. <see cref="LoadFromDisk"/> discards the
/// in-memory edits and reloads the external content. <see
/// cref="KeepEditorContent"/> keeps the editor's content.
/// </summary>
internal enum ExternalChangeAction
{
    /// <summary>
    /// LoadFromDisk discards in-memory edits.
    /// </summary>
    LoadFromDisk,
    KeepEditorContent,
}
