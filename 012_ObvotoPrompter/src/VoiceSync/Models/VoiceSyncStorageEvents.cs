using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.VoiceSync.Models;

/// <summary>
///     Fans out model storage changes from providers that participate in the model storage lifecycle to the
///     orchestrator via the <see cref="IVoiceSyncStorageChangeSubscriber" /> contract.
/// </summary>
internal sealed class VoiceSyncStorageEvents : IVoiceSyncStorageChangePublisher, IVoiceSyncStorageChangeSubscriber
{
    private readonly ILogger<VoiceSyncStorageEvents> _logger;

    public VoiceSyncStorageEvents(ILogger<VoiceSyncStorageEvents> logger)
    {
        _logger = logger;
    }

    public event EventHandler? StorageChanged;

    public void PublishStorageChanged()
    {
        // Invoking each handler separately keeps one failing subscriber from stopping the rest.
        Delegate[] subscribers = StorageChanged?.GetInvocationList() ?? [];

        foreach (Delegate subscriber in subscribers)
        {
            try
            {
                ((EventHandler)subscriber)(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "A voice sync storage change subscriber failed");
            }
        }
    }
}
