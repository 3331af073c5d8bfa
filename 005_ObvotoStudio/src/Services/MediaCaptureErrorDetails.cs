/*
 * Immutable pair of a failure HRESULT and its message text.
 */
namespace Obvoto.Studio.Services;

internal sealed record MediaCaptureErrorDetails(int HResult, string Message);
