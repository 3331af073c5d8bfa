/*
 * Exposes one on/off piece of Preview-to-Prompter state as a WebSocket boolean property. The
 * constructor builds a property whose getter returns a cached flag and whose setter queues the
 * supplied set call on the dispatcher. When a service exists, the constructor seeds the cache from
 * isActive and listens to StateChanged. Each StateChanged raise re-reads the flag and reports only
 * real transitions. Dispose detaches the handler.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Microsoft.UI.Dispatching;
using System.Text.Json.Nodes;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// A boolean WebSocket property that mirrors one piece of Preview-to-Prompter state and raises
/// property-changed events when that state changes.
/// </summary>
internal sealed class PreviewToPrompterStateProperty : IDisposable
{
    private readonly IPreviewToPrompterService? _service;
    private readonly Func<IPreviewToPrompterService, bool> _isActive;
    private readonly Action<JsonNode?> _raiseChanged;

    // Written by service-thread state-change callbacks and read when the property is serialized.
    private volatile bool _value;

    public PreviewToPrompterStateProperty(
        string propertyId,
        ILocalizationManager localization,
        IDispatcherQueueWrapper dispatcher,
        IPreviewToPrompterService? service,
        Func<IPreviewToPrompterService, bool> isActive,
        Func<IPreviewToPrompterService, bool, Task> set,
        Action<JsonNode?> raiseChanged)
    {
        _service = service;
        _isActive = isActive;
        _raiseChanged = raiseChanged;

        // The same localized text is used as the property's display name and as its toggle
        // shortcut name.
        var toggleName = localization.Get("Prompter_Action_TogglePreviewToPrompter");

        // With no service, the NotSupportedException is thrown inside the queued delegate rather
        // than when the setter is called.
        Property = new WebSocketProperty<bool>(
            propertyId,
            toggleName,
            () => _value,
            value => dispatcher.EnqueueAsync(
                () => set(
                    _service ?? throw new NotSupportedException($"Property '{propertyId}' is not offered."),
                    value),
                DispatcherQueuePriority.Normal),
            getValueInfo: null,
            shortcutNames: new PropertyShortcutNames
            {
                Toggle = toggleName
            });

        // Without a service the cached value stays false and no handler is attached, so Dispose
        // has nothing to remove.
        if (service is null)
            return;

        // Seeding before subscribing lets the first StateChanged compare against the real current
        // state.
        _value = isActive(service);
        service.StateChanged += OnStateChanged;
    }

    public IWebSocketProperty Property { get; }

    /// <summary>
    /// True while the feature is offered, i.e. while its service exists.
    /// </summary>
    public bool IsOffered => _service is not null;

    /// <summary>
    /// The handler is attached only when _service is non-null, which is why the null-forgiving
    /// access holds.
    /// </summary>
    private void OnStateChanged(object? sender, EventArgs e)
    {
        var value = _isActive(_service!);
        // StateChanged can fire for state this flag does not track; only a false-to-true or
        // true-to-false change reaches raiseChanged.
        if (value == _value)
            return;

        _value = value;
        _raiseChanged(JsonValue.Create(value));
    }

    public void Dispose()
    {
        if (_service is not null)
            _service.StateChanged -= OnStateChanged;
    }
}
