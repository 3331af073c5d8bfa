/*
 * Immutable identity of an audio device: id, name, parent match id and parent process id.
 */
namespace Obvoto.Studio.Common.Models.AudioDevice;

public record AudioDeviceInfo(string Id, string Name, string ParentMatchId, int ParentPid);
