using System.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.Helper;

/// <inheritdoc cref="INotifyPropertyChanged"/>
public interface INotifyPropertiesChanged : INotifyPropertyChanged
{
    /// <summary>
    /// Occurs when multiple properties are changed within a collection context.
    /// </summary>
    event EventHandler<PropertiesChangedEventArgs>? PropertiesChanged;

    /// <summary>
    /// Indicates whether the object is currently collecting changed properties for the <see cref="PropertiesChanged"/> event.
    /// </summary>
    /// <remarks>
    /// This property can be useful for debugging purposes or....
    /// <list type="bullet">
    /// <item><description>...to ensure that certain actions are not taken during property collection.</description></item>
    /// <item><description>...evaluation of property changes is something that needs to happen before collection is done.</description></item>
    /// </list>
    /// </remarks>
    bool IsCurrentlyCollectingForPropertiesChangedEvent { get; }
}
