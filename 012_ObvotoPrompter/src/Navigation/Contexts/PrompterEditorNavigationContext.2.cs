using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Prompter.ViewModels.Editor;
using Obvoto.Studio.Common.Navigation;

namespace Obvoto.Prompter.Navigation.Contexts;

/// <summary>
/// A <see cref="INavigationContext"/> implementation wrapping a <see cref="EditorViewModel"/>
/// used for navigation to the editor page.
/// </summary>
/// <param name="EditorViewModel">The <see cref="EditorViewModel"/> to display.</param>
public sealed record PrompterEditorNavigationContext(EditorViewModel EditorViewModel) : INavigationContext, IPersistableNavigationContext
{
    /// <summary>
    /// There is one editor page, so every instance maps to the same page type.
    /// </summary>
    public Type PageType => typeof(Views.Editor.EditorView);

    public object ViewModel { get; } = EditorViewModel;

    /// <inheritdoc />
    public string PersistenceKey => "tools:scripts";
}
