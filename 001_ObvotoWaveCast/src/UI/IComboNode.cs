using Obvoto.WaveCast.Models;
using Obvoto.WaveCast.Services;

namespace Obvoto.WaveCast.UI;

/// <summary>
/// Interface for items that can be displayed in the ComboBox
/// </summary>
public interface IComboNode
{
    ComboNodeKind Kind { get; }
    /// <summary>
    /// True for rows that only structure the list; the container style selector gives these the
    /// disabled style.
    /// </summary>
    bool IsPlaceholderItem { get; }
}

/// <summary>
/// Header item for ComboBox
/// </summary>
public sealed class ComboHeader : IComboNode
{
    /// <summary>
    /// The text is stored exactly as given.
    /// </summary>
    public ComboHeader(string text) => HeadingText = text;
    public string HeadingText { get; }
    public ComboNodeKind Kind => ComboNodeKind.Header;
    public bool IsPlaceholderItem => true;
}

/// <summary>
/// Divider item for ComboBox
/// </summary>
public sealed class ComboDivider : IComboNode
{
    /// <summary>
    /// Carries no data; only its kind and placeholder flag matter.
    /// </summary>
    public ComboNodeKind Kind => ComboNodeKind.Divider;
    public bool IsPlaceholderItem => true;
}

/// <summary>
/// Network adapter item wrapper for ComboBox
/// </summary>
public sealed class NetworkAdapterComboItem : IComboNode
{
    public NetworkAdapterComboItem(NetworkAdapter networkAdapter)
        => NetworkAdapter = networkAdapter;

    public NetworkAdapter NetworkAdapter { get; }
    public ComboNodeKind Kind => ComboNodeKind.Item;
    public bool IsPlaceholderItem => false;
}

/// <summary>
/// Audio process item wrapper for ComboBox
/// </summary>
public sealed class AudioProcessComboItem : IComboNode
{
    public AudioProcessComboItem(AudioProcess process)
        => Process = process;

    public AudioProcess Process { get; }
    public ComboNodeKind Kind => ComboNodeKind.Item;
    public bool IsPlaceholderItem => false;
}

/// <summary>
/// Wraps an audio device so it can share a dropdown list with headers and dividers. It is always a
/// selectable item.
/// </summary>
public sealed class AudioDeviceComboItem : IComboNode
{
    public AudioDeviceComboItem(AudioDevice device)
        => Device = device;

    public AudioDevice Device { get; }
    public ComboNodeKind Kind => ComboNodeKind.Item;
    public bool IsPlaceholderItem => false;
}
