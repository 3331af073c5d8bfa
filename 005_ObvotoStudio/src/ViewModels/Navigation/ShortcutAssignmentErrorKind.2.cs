namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Why a shortcut could not be assigned. Duplicate is found within the app itself; the other kinds
/// come from OS hotkey registration.
/// </summary>
internal enum ShortcutAssignmentErrorKind
{
    /// <summary>The action id is already used by another binding on this device.</summary>
    Duplicate,

    /// <summary>The OS reserves this combination (WIN_L, WIN_D, WIN_HOME / WIN_SHOW_DESKTOP).</summary>
    ReservedByOs,

    /// <summary>The OS reported a specific other application already registers this combination.</summary>
    Conflict,

    /// <summary>Assignment could not be completed because a conflicting application was found, but its identity could not be resolved.</summary>
    ConflictUnknown,

    /// <summary>RegisterHotKey failed for another reason the caller did not classify.</summary>
    RegistrationFailed,
}
