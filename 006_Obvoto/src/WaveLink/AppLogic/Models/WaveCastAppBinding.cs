/*
 * Identifies the remote computer, mix and mix icon behind a WaveCast session.
 */
namespace Obvoto.WaveLink.AppLogic.Models;

public sealed record WaveCastAppBinding(string SourceComputerName, string SourceRemoteMixId, Guid SourceMixIconId);
