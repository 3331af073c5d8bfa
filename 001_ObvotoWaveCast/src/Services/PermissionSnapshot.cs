#pragma warning disable SA1402 // File may only contain a single type
namespace Obvoto.WaveCast.Services;

///<summary>
/// Immutable snapshot of the current permission state.
///</summary>
public sealed record PermissionSnapshot(bool MicrophoneGranted, bool WifiGranted, bool AllGranted);
