/*
 * Wraps a whole number of seconds. It converts implicitly from int and from a TimeSpan by
 * truncation, so 90.9 s becomes 90. Equality and hashing use only LengthInSeconds.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Studio.DataTypes;

public struct FlashbackDuration(int lengthInSeconds)
{
    public static implicit operator FlashbackDuration(int i) => new(i);

    [JsonInclude]
    public int LengthInSeconds { get; set; } = lengthInSeconds;

    public string Name => ToString();

    public FlashbackDuration(TimeSpan timeSpan) : this((int)timeSpan.TotalSeconds)
    { }

    /// <summary>
    /// Minutes are shown only for exact multiples above 60: 120 gives "2 minutes", while 60 gives
    /// "60 seconds" and 90 gives "90 seconds".
    /// </summary>
    public override readonly string ToString() => LengthInSeconds > 60 && LengthInSeconds % 60 == 0
        ? $"{LengthInSeconds / 60} minutes"
        : $"{LengthInSeconds} seconds";

    public static bool operator ==(FlashbackDuration t1, FlashbackDuration t2) =>
       t1.LengthInSeconds == t2.LengthInSeconds;

    public static bool operator !=(FlashbackDuration t1, FlashbackDuration t2) => !(t1 == t2);

    public override readonly bool Equals(object? obj) =>
        obj is FlashbackDuration fd && this == fd;

    /// <summary>
    /// The cast truncates toward zero, so 45 scaled by 0.5 gives 22; Max returns t1 when lengths
    /// tie.
    /// </summary>
    public readonly FlashbackDuration GetScaled(double scale) =>
        new((int)(LengthInSeconds * scale));

    public static FlashbackDuration Max(FlashbackDuration t1, FlashbackDuration t2) => t1.LengthInSeconds < t2.LengthInSeconds ? t2 : t1;

    public override readonly int GetHashCode() => HashCode.Combine(LengthInSeconds);
}
