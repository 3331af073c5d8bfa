namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Names a dependency property of the control it marks: its name, type, default value and the
/// static change callback. The property itself is declared beside the control (*.Properties.cs).
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
internal sealed class DependencyPropertyAttribute(string name, Type type) : Attribute
{
    public string Name { get; } = name;

    public Type Type { get; } = type;

    public object? DefaultValue { get; set; }

    public string? Callback { get; set; }
}
