/*
 * Provides a PrompterSettingsSnapshot on request through a single awaitable call.
 */
namespace Obvoto.Prompter.Services.Tracking;

public interface IPrompterSettingsSnapshotSource
{
    Task<PrompterSettingsSnapshot> GetSnapshotAsync();
}
