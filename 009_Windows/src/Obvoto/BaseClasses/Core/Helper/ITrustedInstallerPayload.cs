using System;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// A payload that is considered trusted according to the configured verifier.
/// </summary>
public interface ITrustedInstallerPayload : IDisposable
{
    /// <summary>
    /// The full path to the local and trusted file.
    /// </summary>
    string FilePath { get; }
}
