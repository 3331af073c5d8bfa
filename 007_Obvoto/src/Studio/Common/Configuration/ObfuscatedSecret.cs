// Stand-in: the secrets this class reveals (API pass keys and client ids, embedded obfuscated) and the
// way they are decoded are not part of this tree. It decodes nothing: every call fails, so a caller
// takes its path for a secret it cannot use.
namespace Obvoto.Studio.Common.Configuration;

/// <summary>
/// Reveals a secret that is embedded in the code in obfuscated form.
/// </summary>
public static class ObfuscatedSecret
{
    /// <summary>
    /// Always throws <see cref="NotSupportedException"/>: no secret is decoded in this build.
    /// </summary>
    public static string Reveal(string obfuscated) =>
        throw new NotSupportedException("Embedded secrets are not decoded in this build.");
}
