using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Extensions;

namespace Obvoto.BaseClasses.WinUI.Ui;

/// <summary>
/// One value of an enum as a list item: <see cref="ToString"/> gives its localized name (resource
/// "&lt;EnumType&gt;_&lt;Value&gt;", else the value's own name). Two items are equal when their values are.
/// </summary>
public partial class EnumViewModel<T> : ObservableObject, IEquatable<EnumViewModel<T>> where T : struct, Enum
{
    public EnumViewModel(T value)
    {
        Value = value;
    }

    public T Value { get; }

    /// <summary>The value's name in code.</summary>
    public string Name => Value.ToString();

    /// <summary>The value's name as shown to the user.</summary>
    public string DisplayName => Value.GetLocalization();

    /// <summary>One item per value of <typeparamref name="T"/>, in declaration order, leaving out <paramref name="excluded"/>.</summary>
    public static ObservableCollection<EnumViewModel<T>> CreateCollection(IEnumerable<T>? excluded = null)
    {
        var skip = excluded is null ? [] : new HashSet<T>(excluded);
        return new ObservableCollection<EnumViewModel<T>>(
            Enum.GetValues<T>().Where(v => !skip.Contains(v)).Select(v => new EnumViewModel<T>(v)));
    }

    /// <summary>Whether <paramref name="viewModel"/> holds <paramref name="value"/>.</summary>
    public static bool ValueComparer(EnumViewModel<T>? viewModel, T value) =>
        viewModel is not null && EqualityComparer<T>.Default.Equals(viewModel.Value, value);

    public static implicit operator EnumViewModel<T>(T value) => new(value);

    public static implicit operator T(EnumViewModel<T> viewModel) => viewModel.Value;

    public bool Equals(EnumViewModel<T>? other) => other is not null && EqualityComparer<T>.Default.Equals(Value, other.Value);

    public override bool Equals(object? obj) => obj is EnumViewModel<T> other && Equals(other);

    public override int GetHashCode() => Value.GetHashCode();

    public override string ToString() => DisplayName;
}
