/*
 * Record key wrapping a display device id string that can be compared directly against plain
 * strings, ignoring case.
 */
namespace Obvoto.Prompter.Datatypes.Keys;

internal record DisplayDeviceId(string Id)
    : IEquatable<string>
{
    public string Id { get; init; } = Id;

    /// <summary>
    /// Each construction draws a fresh Guid, and the generated record equality includes it, so two
    /// instances built from the same string compare unequal as records; string comparisons ignore
    /// it.
    /// </summary>
    public Guid Guid { get; } = Guid.NewGuid();

    public bool Equals(string? other) => string.Equals(this.Id, other, StringComparison.OrdinalIgnoreCase);

    public override int GetHashCode() => Id.GetHashCode(StringComparison.OrdinalIgnoreCase);

    public static bool operator ==(DisplayDeviceId? left, string? right) => left?.Equals(right) ?? false;

    public static bool operator ==(string? left, DisplayDeviceId? right) => right == left;

    public static bool operator !=(DisplayDeviceId left, string right) => !(left == right);

    public static bool operator !=(string left, DisplayDeviceId right) => !(left == right);
}
