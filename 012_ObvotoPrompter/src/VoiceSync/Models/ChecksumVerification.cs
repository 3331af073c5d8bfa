#nullable enable

using System.IO.Abstractions;
using System.Security.Cryptography;

namespace Obvoto.Prompter.VoiceSync.Models;

internal static class ChecksumVerification
{
    public static void VerifySha256(IFileSystem fileSystem, string filePath, string expectedSha256)
    {
        // Hash inside a `using` scope so the FileSystemStream is always disposed,
        // regardless of whether the digest matches. Callers may then immediately
        // delete or rename the file without hitting a "being used by another
        // process" error from this same process's still-open handle.
        using var file = fileSystem.File.OpenRead(filePath);
        var actualSha256 = Convert.ToHexString(SHA256.HashData(file));

        // Case-insensitive because ToHexString yields upper case and the expected digest may be
        // lower case.
        if (!string.Equals(actualSha256, expectedSha256, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidOperationException(
                $"SHA-256 mismatch for downloaded file '{filePath}'. Expected: {expectedSha256}, Actual: {actualSha256}");
        }
    }
}
