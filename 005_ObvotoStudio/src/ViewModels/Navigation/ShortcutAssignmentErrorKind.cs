namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>Machine-readable class of a shortcut-assignment failure.</summary>
internal enum ShortcutAssignmentErrorKind
{
    /// <summary>Another binding in the table already uses the same action here.</summary>
    Duplicate,

    /// <summary>The OS has the chord reserved for its own use (RegisterHotKey access denied).</summary>
    ReservedByOs,

    /// <summary>RegisterHotKey reported another app holding the combination.</summary>
    Conflict,

    /// <summary>GlobalHotkeyConflictException.UNKNOWN_APP_ID: the conflict is attributed to no known process.</summary>
    ConflictUnknown,

    /// <summary>RegisterHotKey failed for another reason (OS refusal or validation rejection).</summary>
    RegistrationFailed
}
