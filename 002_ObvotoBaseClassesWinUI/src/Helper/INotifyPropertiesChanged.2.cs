using System.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.Helper;

/// <summary>
/// Describes the capability of <see cref="INotifyPropertyChanged"/> implementations
/// to raise the <see cref="INotifyPropertyChanged.PropertyChanged"/> event for multiple properties at once.
/// </summary>
public interface INotifyPropertiesChanged : INotifyPropertyChanged
{
    /// <summary>
    /// Raised when multiple properties changed. The event contains the corresponding
    /// <see cref="IReadOnlyList{T}"/> of property names.
    /// </summary>
    event EventHandler<PropertiesChangedEventArgs> PropertiesChanged;

    /// <summary>
    /// Gets a value indicating whether the implementation is currently collecting
    /// properties to raise when the next batch is raised.
    /// </summary>
    bool IsCurrentlyCollectingForPropertiesChangedEvent { get; }
}
