/*
 * Dialog warning about unsaved changes in a script. Setting ScriptName stores the name and formats
 * it, with the current culture, into the localized message text. Set it before showing the dialog.
 */
using System.Globalization;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.Prompter.Views.Dialogs;

internal sealed partial class UnsavedChangesContentDialog : ContentDialogEx
{
    private string _scriptName = string.Empty;

    public string ScriptName
    {
        get => _scriptName;
        set
        {
            _scriptName = value;
            MessageText.Text = string.Format(
                CultureInfo.CurrentCulture,
                LocalizedString.Get("PrompterEditor_UnsavedChangesDialog_Message"),
                value);
        }
    }

    public UnsavedChangesContentDialog()
    {
        InitializeComponent();
    }
}
