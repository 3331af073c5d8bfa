/*
 * Record key for a prompter serial number, compared case-insensitively both with other
 * PrompterDisplayId records and with plain strings.
 */
namespace Obvoto.Prompter.Datatypes.Keys;

internal record PrompterDisplayId(string SerialNumber)
    : IEquatable<string>
{
    public string SerialNumber { get; init; } = SerialNumber;

    public Guid Guid { get; } = Guid.NewGuid();

    public bool Equals(string? other) => string.Equals(this.SerialNumber, other, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Replaces the generated record equality, so the per-instance Guid is ignored and "abc" equals
    /// "ABC"; GetHashCode matches this rule.
    /// </summary>
    public virtual bool Equals(PrompterDisplayId? other)
        => other is not null && string.Equals(SerialNumber, other.SerialNumber, StringComparison.OrdinalIgnoreCase);

    public override int GetHashCode() => SerialNumber.GetHashCode(StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// A null record on the left always yields false, even against a null string.
    /// </summary>
    public static bool operator ==(PrompterDisplayId? left, string? right) => left?.Equals(right) ?? false;

    public static bool operator ==(string? left, PrompterDisplayId? right) => right == left;

    public static bool operator !=(PrompterDisplayId left, string right) => !(left == right);

    public static bool operator !=(string left, PrompterDisplayId right) => !(left == right);
}
