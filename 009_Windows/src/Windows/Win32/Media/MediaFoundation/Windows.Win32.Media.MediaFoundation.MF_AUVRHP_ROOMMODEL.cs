/*
 * Room models ordered by size from 0 to 2, with 3 for a customized room.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_AUVRHP_ROOMMODEL : int 
{
    VRHP_SMALLROOM = 0,
    VRHP_MEDIUMROOM = 1,
    VRHP_BIGROOM = 2,
    VRHP_CUSTUMIZEDROOM = 3,
}
