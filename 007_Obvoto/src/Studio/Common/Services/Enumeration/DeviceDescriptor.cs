using WinRT;

namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Describes a single connected Obvoto device independently of the enumeration path that
/// discovered it (USB, prompter HID, NDI, audio endpoint, etc.).
/// </summary>
public sealed record DeviceDescriptor
{
    /// <summary>
    /// The stable identifier for the device. Today this is either the USB device-interface
    /// path or a backend-specific stable identifier (for example the HID device
    /// path). It should remain stable for the lifetime of a connected device and change when
    /// the device is removed or rebinds to a different port.
    /// </summary>
    public required string Id { get; init; }

    /// <summary>
    /// The previous instance identifier when Windows rebinds an already connected device to a
    /// new instance path (for example after a wireless hub is connected or disconnected). Null
    /// when the path has not changed.
    /// </summary>
    public string? PreviousId { get; init; }

    /// <summary>
    /// Conceptual bucket the device was discovered through (Stream Deck, prompter, etc.).
    /// </summary>
    public required DeviceCategory Category { get; init; }

    /// <summary>
    /// Human-readable name (typically the Windows SetupDi <c>FriendlyName</c>).
    /// </summary>
    public required string Name { get; init; }

    /// <summary>
    /// Backend-derived stable device identity. For Stream Deck devices this is the
    /// product-serial-number USB string descriptor when available, with the VID/PID plus normalized USB port
    /// path as a fallback. Null for backends that do not need an explicit identity key (the
    /// prompter and audio enumerators); those fall back to <see cref="Id"/>.
    /// </summary>
    public string? IdentityKey { get; init; }

    /// <summary>
    /// Stable key used to persist settings for this device, returned by the
    /// <c>IDeviceRegistry.GetSettingsKey</c> seam. Defaults to <see cref="IdentityKey"/>, falling back
    /// to <see cref="Id"/>
    /// (the USB device path) when no backend-supplied identity key is available.
    /// </summary>
    public string SettingsKey => SettingsKeyFor(IdentityKey, this.Id);

    /// <summary>
    /// The shared identity-key-with-fallback rule: the backend-supplied identity key when
    /// present, otherwise the given device path. Used by <see cref="DeviceDescriptor.SettingsKey"/>
    /// and for hub parents, which have no descriptor of their own.
    /// </summary>
    public static string SettingsKeyFor(string? identityKey, string path) =>
        !string.IsNullOrEmpty(identityKey) ? identityKey : path;

    /// <summary>
    /// WinRT device path that can be handed back to <c>DeviceHelper.GetDeviceFromPathAsync</c>
    /// when a caller needs more device information.
    /// </summary>
    public string? DevicePath { get; init; }

    /// <summary>
    /// Optional device object whose lifetime is tied to the descriptor. Consumers can call
    /// methods on it directly without re-resolving from the device path.
    /// </summary>
    public Device? WinRtDevice { get; init; }

    /// <summary>
    /// Native prompter identity (VID/PID/serials) when the prompter source discovered this
    /// device. Null for non-prompter devices. Prompter media
    /// operations key off this, so it travels with the descriptor rather than being looked
    /// up in a side table.
    /// </summary>
    public PrompterNativeIdentity? PrompterIdentity { get; init; }
}
