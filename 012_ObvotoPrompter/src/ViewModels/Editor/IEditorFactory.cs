namespace Obvoto.Prompter.ViewModels.Editor;

/// <summary>
/// Builds the editor view model asynchronously.
/// </summary>
internal interface IEditorFactory
{
    /// <summary>
    /// Create the EditorViewModel.
    /// </summary>
    Task<EditorViewModel> CreateEditorViewModel();
}
