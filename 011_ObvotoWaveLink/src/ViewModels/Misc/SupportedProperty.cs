using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.Misc;

/// <summary>
/// A value that a device or channel may not support: IsSupported tells an unsupported feature
/// apart from one that is off. Setting Value hands the new value to the apply callback.
/// </summary>
public sealed partial class SupportedProperty<T> : ObservableObject
{
    private readonly Action<T> _applyAllChannel;

    public SupportedProperty(bool initiallySupported, T initialValue, Action<T> applyAllChannel)
    {
        _isSupported = initiallySupported;
        _value = initialValue;
        _applyAllChannel = applyAllChannel;
    }

    [ObservableProperty]
    private bool _isSupported;

    [ObservableProperty]
    private T _value;

    partial void OnValueChanged(T value) => _applyAllChannel(value);
}
