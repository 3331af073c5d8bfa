namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Why a requested keyboard shortcut could not be assigned. Carries bool-only metadata — never the
/// shortcut bytes (REQ-KS5.3) — so it can flow into the shared navigation store without risk.
/// </summary>
internal sealed record ShortcutAssignmentError(
    ShortcutAssignmentErrorKind Kind,
    string? ConflictingDeviceName = null,
    string? ConflictingActionName = null);
