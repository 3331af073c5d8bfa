namespace Obvoto.Studio.Common.Models;

/// <summary>
/// A device name the user can change at runtime: holds the current name, applies a
/// validated rename, and raises <see cref="Changed"/> when the name changes.
/// </summary>
public sealed class RenamableDeviceName
{
    public const int MaxLength = 32;

    /// <summary>
    /// The initial name is clamped but not trimmed or checked for blank, unlike TryApply.
    /// </summary>
    public RenamableDeviceName(string initialName) => Value = Clamp(initialName);

    public string Value { get; private set; }

    public event EventHandler? Changed;

    /// <summary>
    /// Applies a user-provided name. Returns false (no change, no event) when the name is
    /// empty after trimming or identical to the current name.
    /// </summary>
    public bool TryApply(string newName)
    {
        if (!TryNormalize(newName, Value, out var normalized)) {
            return false;
        }

        Value = normalized;
        Changed?.Invoke(this, EventArgs.Empty);
        return true;
    }

    /// <summary>
    /// Normalizes a candidate name (trim, reject empty/unchanged, clamp to <see cref="MaxLength"/>).
    /// Returns false when there is nothing to apply.
    /// </summary>
    public static bool TryNormalize(string newName, string currentName, out string normalizedName)
    {
        // Trims before clamping, so a 40-character name with leading spaces keeps 32 real
        // characters.
        normalizedName = Clamp(newName.Trim());
        // Compares after normalizing, so a name differing only by surrounding spaces counts as
        // unchanged.
        return normalizedName.Length != 0 && normalizedName != currentName;
    }

    /// <summary>
    /// Normalizes a device name: falls back to <paramref name="fallback"/>
    /// when the name is absent or blank, otherwise trims and clamps to <see cref="MaxLength"/>.
    /// </summary>
    public static string Normalize(string? name, string fallback)
    {
        var trimmed = name?.Trim() ?? string.Empty;
        return trimmed.Length == 0 ? fallback : Clamp(trimmed);
    }

    /// <summary>
    /// Cuts by UTF-16 code units, so a surrogate pair at position 32 can be split.
    /// </summary>
    static string Clamp(string name) => name.Length <= MaxLength ? name : name[..MaxLength];
}
