namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>The text of an edited value before and after the edit.</summary>
public sealed class TextChangedExtEventArgs(string? oldText, string newText) : EventArgs
{
    public string? OldText { get; } = oldText;

    public string NewText { get; } = newText;
}
