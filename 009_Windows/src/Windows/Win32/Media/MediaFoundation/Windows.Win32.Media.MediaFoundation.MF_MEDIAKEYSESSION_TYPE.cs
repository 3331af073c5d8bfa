/*
 * Session types where TEMPORARY is 0 and so the default, and the three persistent kinds follow at
 * 1 through 3.
 */
namespace Windows.Win32.Media.MediaFoundation;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
public enum MF_MEDIAKEYSESSION_TYPE : int 
{
    MF_MEDIAKEYSESSION_TYPE_TEMPORARY = 0,
    MF_MEDIAKEYSESSION_TYPE_PERSISTENT_LICENSE = 1,
    MF_MEDIAKEYSESSION_TYPE_PERSISTENT_RELEASE_MESSAGE = 2,
    MF_MEDIAKEYSESSION_TYPE_PERSISTENT_USAGE_RECORD = 3,
}
