/*
 * Dialog announcing that a script was deleted. Setting ScriptName stores the name and formats it,
 * with the current culture, into the localized message text. The text is refreshed on each set.
 */
using System.Globalization;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.Prompter.Views.Dialogs;

internal sealed partial class ScriptDeletedContentDialog : ContentDialogEx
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
                LocalizedString.Get("PrompterEditor_DeletedScriptDialog_Message"),
                value);
        }
    }

    public ScriptDeletedContentDialog()
    {
        InitializeComponent();
    }
}
