using System.Text.Json.Serialization.Metadata;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Names one persisted value: its <see cref="Category"/> and <see cref="Name"/> locate it in the
/// settings file, and <see cref="DefaultValue"/> is what reading it gives while nothing is stored.
/// </summary>
/// <param name="Category">The group the value is stored under.</param>
/// <param name="Name">The key of the value within its category.</param>
/// <param name="DefaultValue">The value read while none is stored.</param>
/// <param name="TypeInfo">Serialization metadata for <typeparamref name="T"/>; without it the service's resolver is used.</param>
public record Setting<T>(string Category, string Name, T DefaultValue, JsonTypeInfo<T>? TypeInfo = null)
{
    /// <summary>
    /// Whether this setting is the one a <see cref="ISettingsService.Changed"/> event names; category and name
    /// compare without regard to case.
    /// </summary>
    public bool Equals((string Category, string Id) key)
        => string.Equals(Category, key.Category, StringComparison.OrdinalIgnoreCase)
           && string.Equals(Name, key.Id, StringComparison.OrdinalIgnoreCase);
}
