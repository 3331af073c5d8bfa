/*
 * Dialog telling the user that a script was changed outside the app. Setting ScriptName stores the
 * name and formats it, with the current culture, into the localized message text. The text changes
 * only when the name is set.
 */
using System.Globalization;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.Prompter.Views.Dialogs;

internal sealed partial class ScriptChangedExternallyContentDialog : ContentDialogEx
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
                LocalizedString.Get("PrompterEditor_ScriptChangedExternallyDialog_Message"),
                value);
        }
    }

    public ScriptChangedExternallyContentDialog()
    {
        InitializeComponent();
    }
}
