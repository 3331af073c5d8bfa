namespace Obvoto.WaveLink.AppLogic.Datatypes;

/// <summary>
///     Represents the identifier for an audio mix inside the software. Each wave output (e.g., Stream Mix, Monitor Mix)
///     and hardware output (e.g., your headphones) is an audio mix.
/// </summary>
/// <remarks>
///     This would generally be refered to as a interface within the software.
/// </remarks>
public record AudioMixId
{
    internal static AudioMixId New(string audioMixId)
    {
        return new AudioMixId(audioMixId);
    }

    internal static AudioMixId Empty => new AudioMixId(string.Empty);

    private AudioMixId(string audioMixid)
    {
        // Blank ids get Guid.Empty; any other id gets a fresh Guid each call, so records made from
        // one endpoint string never compare equal.
        Guid = string.IsNullOrWhiteSpace(audioMixid) ? Guid.Empty : Guid.NewGuid();
        Id = audioMixid;
    }

    /// <summary>
    ///     Gets the globally unique identifier for the audio mix.
    /// </summary>
    public Guid Guid { get; }

    /// <summary>
    ///     Gets the endpoint identifier for the audio mix, as given by the device driver.
    /// </summary>
    public string Id { get; }

    /// <summary>
    /// Substring match, case-insensitive: an id such as "abc_PRO_x" counts as a Pro mix.
    /// </summary>
    public bool IsXlrProMix => Id.Contains("_Pro", StringComparison.OrdinalIgnoreCase);
    /// <summary>
    /// Whitespace-only ids are treated as invalid, matching the Guid.Empty case above.
    /// </summary>
    public bool IsValid => !string.IsNullOrWhiteSpace(Id);
}
