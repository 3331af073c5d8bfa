/*
 * Declares source-generated log methods that the capture service calls from its start, stop,
 * failure and packet-reading paths, each with a fixed level and message template.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.AudioCapture;

partial class AudioCaptureService
{
	[LoggerMessage(
		Level = LogLevel.Information,
		Message = "Stopping existing capture before starting new one")]
	private partial void LogStoppingPreviousCapture();

	/// <summary>
	/// Logged only after a successful start while the service isn't disposed; "float" matches the
	/// 32-bit IEEE float format the stream is opened with.
	/// </summary>
	[LoggerMessage(
		Level = LogLevel.Information,
		Message = "Audio capture started for device {DeviceId} ({SampleRate} Hz, {Channels} ch, float)")]
	private partial void LogCaptureStarted(string deviceId, uint sampleRate, uint channels);

	[LoggerMessage(
		Level = LogLevel.Information,
		Message = "Audio capture stopped")]
	private partial void LogCaptureStopped();

	/// <summary>
	/// The hresult prints as eight hex digits, so -1 shows as 0xFFFFFFFF.
	/// </summary>
	[LoggerMessage(
		Level = LogLevel.Error,
		Message = "Failed to start audio capture for device {DeviceId}: {Result} (0x{HResult:X8})")]
	private partial void LogStartFailed(Exception exception, string deviceId, AudioCaptureStartResult result, int hresult);

	/// <summary>
	/// disconnectReason arrives as a string, "none" when no reason was delivered.
	/// </summary>
	[LoggerMessage(
		Level = LogLevel.Error,
		Message = "Audio capture failed: {Reason} (0x{HResult:X8}, session disconnect reason: {DisconnectReason})")]
	private partial void LogCaptureFailed(Exception exception, AudioCaptureFailureReason reason, int hresult, string disconnectReason);

	/// <summary>
	/// A warning only: capture still runs, but a later failure has no disconnect reason.
	/// </summary>
	[LoggerMessage(
		Level = LogLevel.Warning,
		Message = "Failed to watch the microphone's audio session; capture failures won't report why")]
	private partial void LogSessionEventsUnavailable(Exception exception);

	[LoggerMessage(
		Level = LogLevel.Warning,
		Message = "Failed to stop watching the microphone's audio session")]
	private partial void LogSessionEventsUnregisterFailed(Exception exception);

	/// <summary>
	/// The handler's exception is caught, so the capture thread keeps reading packets.
	/// </summary>
	[LoggerMessage(
		Level = LogLevel.Error,
		Message = "An audio frame handler failed")]
	private partial void LogFrameHandlerFailed(Exception exception);

	[LoggerMessage(
		Level = LogLevel.Warning,
		Message = "Failed to stop the audio stream cleanly")]
	private partial void LogStopFailed(Exception exception);

	/// <summary>
	/// The exception is null when the client isn't an IAudioClient2, so no property call was made.
	/// </summary>
	[LoggerMessage(
		Level = LogLevel.Warning,
		Message = "The microphone stream didn't take the Speech category; the driver applies its default processing")]
	private partial void LogSpeechCategoryFailed(Exception? exception);

	/// <summary>
	/// Milliseconds is frames * 1000 / sample rate in integer division, e.g. 96000 frames at 48000
	/// Hz gives 2000.
	/// </summary>
	[LoggerMessage(
		Level = LogLevel.Information,
		Message = "Audio capture buffer holds {Frames} frames ({Milliseconds} ms)")]
	private partial void LogBufferSize(uint frames, uint milliseconds);

	/// <summary>
	/// Logged once as the capture thread ends, only when the count is above zero.
	/// </summary>
	[LoggerMessage(
		Level = LogLevel.Information,
		Message = "Audio capture reported {Count} gaps in the stream")]
	private partial void LogDiscontinuities(int count);
}
