/*
 * Flag sets of dialog options; each value is its own bit, so IsModal | AutoChooseOwnerWindow
 * equals 10.
 */
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.BaseClasses.WinUI.Ui;

[Flags]
public enum DialogBehaviors 
{
    None = 0,
    DisableWindowCloseButton = 1,
}

[Flags]
public enum DialogWindowBehaviors 
{
    None = 0,
    DisableWindowCloseButton = 1,
    IsModal = 2,
    CloseExistingWindowDialogs = 4,
    AutoChooseOwnerWindow = 8,
}
