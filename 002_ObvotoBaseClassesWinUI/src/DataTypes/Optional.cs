namespace Obvoto.BaseClasses.WinUI.DataTypes;

/// <summary>
/// A value that may be absent; unlike null, an absent value and a present null can be told apart.
/// </summary>
public readonly struct Optional<T>
{
    private readonly T _value;

    public Optional(T value)
    {
        _value = value;
        HasValue = true;
    }

    public bool HasValue { get; }

    /// <summary>The value; reading it when there is none throws.</summary>
    public T Value => HasValue ? _value : throw new InvalidOperationException("The optional has no value.");

    public override string ToString() => HasValue ? _value?.ToString() ?? string.Empty : string.Empty;
}
