using System;
using System.Text;

namespace Obvoto.Prompter.Helpers;

/// <summary>
/// XOR-based string obfuscation for embedding secrets in compiled code.
/// </summary>
internal static class ObfuscatedSecret
{
    private static ReadOnlySpan<byte> Key => "OBFUSCATION_KEY_PLACEHOLDER"u8;

    internal static string Reveal(string obfuscatedBase64)
    {
        var bytes = Convert.FromBase64String(obfuscatedBase64);
        var key = Key;
        for (var i = 0; i < bytes.Length; i++)
        {
            // Key repeats by index modulo its length, so input longer than Key wraps around to its
            // start.
            bytes[i] ^= key[i % key.Length];
        }

        return Encoding.UTF8.GetString(bytes);
    }

    internal static string Obfuscate(string plainText)
    {
        var bytes = Encoding.UTF8.GetBytes(plainText);
        var key = Key;
        for (var i = 0; i < bytes.Length; i++)
        {
            bytes[i] ^= key[i % key.Length];
        }

        return Convert.ToBase64String(bytes);
    }
}
