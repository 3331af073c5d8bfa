/*
 * Immutable event payload giving why capture recording stopped and the accompanying error code.
 */
using Obvoto.MFComponents.MediaCapture;

namespace Obvoto.Studio.Services;

internal sealed record MediaCaptureRecordingStoppedEventArgs(MediaCaptureEngineRecordingStopReason Reason,
                                                             int ErrorCode);
