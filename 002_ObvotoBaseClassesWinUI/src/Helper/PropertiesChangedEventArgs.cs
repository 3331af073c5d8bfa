namespace Obvoto.BaseClasses.WinUI.Helper;

/// <summary>The names of the properties that changed together.</summary>
public sealed class PropertiesChangedEventArgs(IReadOnlyCollection<string> propertyNames) : EventArgs
{
    public IReadOnlyCollection<string> PropertyNames { get; } = propertyNames;
}
