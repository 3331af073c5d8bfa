/*
 * Navigation target for the script editor that exposes its view model both typed and as an object,
 * opens EditorView, and persists under one fixed key.
 */
namespace Obvoto.Prompter.Navigation.Contexts;

using System;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.Prompter.ViewModels.Editor;
using Obvoto.Prompter.Views.Editor;
using Obvoto.Studio.Common.Navigation;

public sealed record PrompterEditorNavigationContext : INavigationContext, IPersistableNavigationContext
{
    public PrompterEditorNavigationContext(EditorViewModel EditorViewModel)
    {
        this.EditorViewModel = EditorViewModel;
        // Both properties point at the same editor instance.
        this.ViewModel = EditorViewModel;
    }

    public EditorViewModel EditorViewModel { get; init; }

    public Type PageType => typeof(EditorView);

    public object ViewModel { get; }

    /// <summary>
    /// Constant, so every editor context persists under the same key.
    /// </summary>
    public string PersistenceKey => "tools:scripts";

    /// <summary>
    /// Allows positional deconstruction into the editor view model.
    /// </summary>
    public void Deconstruct(out EditorViewModel EditorViewModel)
    {
        EditorViewModel = this.EditorViewModel;
    }
}
