namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// The reason a shortcut assignment attempt could not be applied, and the
/// context needed to explain it to the user.
/// </summary>
/// <param name="Kind">Which assignment failure occurred.</param>
/// <param name="ConflictingDeviceName">
/// The friendly device name that already owns the shortcut; set only when
/// <paramref name="Kind"/> is <see cref="ShortcutAssignmentErrorKind.DuplicateShortcut"/>.
/// </param>
/// <param name="ConflictingActionName">
/// The name of the action that already owns the shortcut; set only when
/// <paramref name="Kind"/> is <see cref="ShortcutAssignmentErrorKind.DuplicateShortcut"/>.
/// </param>
internal sealed record ShortcutAssignmentError(
    ShortcutAssignmentErrorKind Kind,
    string? ConflictingDeviceName = null,
    string? ConflictingActionName = null);
