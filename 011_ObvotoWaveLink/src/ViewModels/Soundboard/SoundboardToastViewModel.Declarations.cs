using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.WaveLink.ViewModels.Soundboard;

/// <summary>
/// Backs the in-app soundboard status toast.
/// </summary>
internal sealed class SoundboardToastViewModel
{
    /// <summary>Which message this toast renders.</summary>
    public SoundboardToastKind Kind { get; }

    /// <summary>Pad/file name embedded in the message.</summary>
    public string Name { get; }

    /// <summary>Imported-file count for the plural form.</summary>
    public int Count { get; }

    /// <summary>
    /// Undo action for the toast; <see langword="null"/> when there is nothing to undo.
    /// </summary>
    public Action? Undo { get; }

    /// <summary>Secondary line under the title.</summary>
    public string Detail { get; }

    /// <summary>
    /// Optional callback supplied by the caller to commit the toast's action.
    /// </summary>
    public Action? Committed { get; }

    /// <summary>Whether an Undo action is available.</summary>
    public bool HasUndo => Undo is not null;

    /// <summary>
    /// Every argument but kind is optional, so a toast can carry an empty name and detail, a zero
    /// count and no undo.
    /// </summary>
    public SoundboardToastViewModel(SoundboardToastKind kind,
                                    string name = "",
                                    int count = 0,
                                    Action? undo = null,
                                    string detail = "",
                                    Action? committed = null)
    {
        Kind = kind;
        Name = name;
        Count = count;
        // HasUndo is computed from Undo on every read and never stored, so it always matches
        // whether an undo action was passed.
        Undo = undo;
        Detail = detail;
        Committed = committed;
    }
}
