namespace Obvoto.Prompter.Rendering;

/// <summary>
/// MIRROR_SYNC from the prompter renderer. Its payload is relayed to the mirror as it arrives
/// (PrompterContentController.MirrorSyncReceived carries the raw JSON), so no member of it is read
/// here.
/// </summary>
public record MirrorSyncNotification;
