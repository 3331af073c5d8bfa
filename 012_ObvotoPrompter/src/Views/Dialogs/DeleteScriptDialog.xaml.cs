/*
 * Defines a dialog whose ScriptName setter turns a script name into formatted, localized text.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml.Controls;
using WinRT.Interop;

namespace Obvoto.Prompter.Views.Dialogs;

public sealed partial class DeleteScriptDialog : ContentDialogEx
{
    internal string ScriptName
    {
        get => field;
        // Stores the formatted string instead of the raw name, so reading ScriptName back returns
        // the whole localized text and not the value assigned.
        set => field = LocalizedString.GetFormatted("PrompterEditor_ScriptLibrary_DeleteFileDialog", value);
    } = string.Empty;

    public DeleteScriptDialog()
    {
        InitializeComponent();
    }
}
