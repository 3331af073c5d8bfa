namespace Obvoto.WaveLink.AppLogic.Services.Configuration;

/// <summary>
/// Forwards <see cref="IConfigurationChangeSource.PersistedStateChanged"/> subscriptions to an inner
/// <see cref="IConfigurationChangeSource"/>.
///
/// Construct with the source you want to forward.
/// </summary>
internal sealed class ConfigurationChangeSourceProxy : IConfigurationChangeSource
{
    /// <summary>
    /// Only the constructor assigns this field, and it always receives the forwarded source.
    /// </summary>
    private IConfigurationChangeSource? _inner;

    public ConfigurationChangeSourceProxy(IConfigurationChangeSource inner) => _inner = inner;

    /// <inheritdoc />
    public event EventHandler? PersistedStateChanged
    {
        // Handlers are stored on the inner source, so unsubscribing must go through this proxy or
        // the inner source with the same delegate.
        add => _inner!.PersistedStateChanged += value;
        remove => _inner!.PersistedStateChanged -= value;
    }
}
