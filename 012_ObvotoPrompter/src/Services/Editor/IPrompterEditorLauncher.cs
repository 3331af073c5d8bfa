namespace Obvoto.Prompter.Services.Editor;

/// <summary>
/// Lazily creates and shows the singleton Editor window.
/// </summary>
internal interface IPrompterEditorLauncher
{
    /// <summary>
    /// Records the editor host and the navigation entry id used by the editor.
    /// Call once before the first <see cref="ShowEditor"/>.
    /// </summary>
    void Configure(IPrompterEditorHost editorHost, Guid navigationEntryId);

    /// <summary>
    /// Shows the editor window, creating it on first call.
    /// </summary>
    void ShowEditor();

    /// <summary>
    /// These go through the host recorded by Configure, so Configure must run first.
    /// </summary>
    Task CreateDocument();
    Task OpenScriptAsync(string scriptGuid);
}
