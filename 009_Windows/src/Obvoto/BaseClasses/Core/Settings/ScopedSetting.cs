using System.Text.Json.Serialization.Metadata;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// A setting kept once per scope (for example per device): <see cref="WithScope"/> gives the
/// <see cref="Setting{T}"/> of one scope, stored under the category "<c>Category.scope</c>" with the same name.
/// </summary>
public sealed record ScopedSetting<T>(string Category, string Name, T DefaultValue, JsonTypeInfo<T>? TypeInfo = null)
{
    /// <summary>Returns this setting for <paramref name="scope"/>.</summary>
    public Setting<T> WithScope(string scope) => new($"{Category}.{scope}", Name, DefaultValue, TypeInfo);
}
