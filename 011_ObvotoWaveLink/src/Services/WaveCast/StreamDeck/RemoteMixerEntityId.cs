using System.Diagnostics.CodeAnalysis;

namespace Obvoto.WaveLink.Services.WaveCast.StreamDeck;

/// <summary>
/// Namespaces entity ids across every connected computer, so two computers never collide on the
/// same view-model ids. Mixer ids take the form "remote:COMPUTER"; channel and mix ids take
/// "remote:COMPUTER:ENTITY_ID".
/// </summary>
internal static class RemoteMixerEntityId
{
    private const string Prefix = "remote:";

    /// <summary>
    /// The id a mixer object is presented as on the wire for the given computer.
    /// </summary>
    public static string FormatMixer(string computerName)
    {
        return Prefix + computerName;
    }

    /// <summary>
    /// The id a channel or mix is presented as on the wire for the given computer and entity.
    /// </summary>
    public static string Format(string computerName, string entityId)
    {
        // Colons are not escaped, so a computer name that contains ':' makes the split point
        // ambiguous; TryGetEntityId relies only on the exact prefix.
        return Prefix + computerName + ":" + entityId;
    }

    /// <summary>
    /// Whether a client id refers to the remote mixer namespace at all, regardless of whether it
    /// names this computer.
    /// </summary>
    public static bool IsRemote(string id)
    {
        // The check is ordinal and case-sensitive, so "Remote:" is not treated as remote.
        return id.StartsWith(Prefix, StringComparison.Ordinal);
    }

    /// <summary>
    /// Strips this computer's prefix off a client's id, yielding the bare channel or mix id, or
    /// false if the id doesn't refer to this computer's remote mixer namespace (in which case it
    /// refers to a different connected computer, or nothing at all).
    /// </summary>
    public static bool TryGetEntityId(string id, string computerName, [NotNullWhen(true)] out string? entityId)
    {
        // Passing an empty entity id gives the full "remote:COMPUTER:" prefix with its trailing
        // colon, so a name such as "PC" does not match ids belonging to "PC2".
        string prefix = Format(computerName, string.Empty);
        // The length must be strictly greater, so an id equal to the bare prefix, which has an
        // empty entity part, is rejected. For example, "remote:PC:" fails, while "remote:PC:abc"
        // gives "abc".
        if (id.Length > prefix.Length && id.StartsWith(prefix, StringComparison.Ordinal))
        {
            entityId = id[prefix.Length..];
            return true;
        }

        entityId = null;
        return false;
    }
}
