/*
 * Rename dialog for a script title. Set ScriptTitle before showing the dialog. On open, the text
 * box is filled, fully selected and focused. The primary button is enabled only while the text is
 * not blank. Clicking it writes the trimmed text back to ScriptTitle, which callers read after the
 * dialog closes.
 */
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Dialogs;

internal sealed partial class RenameScriptContentDialog : ContentDialogEx
{
    private string? _scriptTitle;

    public string? ScriptTitle
    {
        get => _scriptTitle;
        set
        {
            _scriptTitle = value;
            // This guard lets the setter run even if the text box does not exist yet, because
            // OnOpened copies _scriptTitle into the box again anyway.
            if (TitleTextBox is not null)
            {
                TitleTextBox.Text = value ?? string.Empty;
            }
        }
    }

    public RenameScriptContentDialog()
    {
        InitializeComponent();
        Opened += OnOpened;
        PrimaryButtonClick += OnPrimaryButtonClick;
    }

    private void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        TitleTextBox.Text = _scriptTitle ?? string.Empty;
        TitleTextBox.SelectAll();
        TitleTextBox.Focus(FocusState.Programmatic);
    }

    private void TitleTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // For example, "   " disables the primary button and " a" enables it.
        IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(TitleTextBox.Text);
    }

    private void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        var newTitle = TitleTextBox.Text.Trim();
        // Going through the setter keeps the box in sync. For example, "  Intro  " becomes
        // "Intro".
        ScriptTitle = string.IsNullOrWhiteSpace(newTitle) ? null : newTitle;
    }
}
