/*
 * Voice-sync setup progress states, plus a separate enum classifying setup errors.
 */
namespace Obvoto.Prompter.Datatypes.Enums;

public enum VoiceSyncSetupState
{
    Permission,
    Setup,
    Installed,
    Error,
}

public enum VoiceSyncSetupErrorKind
{
    Connection,
    Download,
}
