/*
 * States of the voice sync setup flow and the kind of failure.
 */
namespace Obvoto.Prompter.Datatypes.Enums;

public enum VoiceSyncSetupErrorKind
{
    Connection,
    Download
}

public enum VoiceSyncSetupState
{
    Permission,
    Setup,
    Installed,
    Error
}
