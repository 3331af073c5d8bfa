using System.Text.Json.Serialization.Metadata;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Extension methods for <see cref="IServiceCollection"/> that wire up settings-related services.
/// </summary>
public static class SettingsServiceCollectionExtensions
{
    /// <summary>
    /// Registers a per-plugin <see cref="SettingsJsonContext"/> singleton so the
    /// framework's settings hot paths (<see cref="SettingsService"/> and
    /// <see cref="ReactiveSetting{TValue}"/>) use the supplied resolver instead of
    /// the reflection-fallback resolver. AOT-friendly plugins pass generated
    /// <c>JsonSerializerContext</c> here.
    /// </summary>
    /// <param name="services">Service collection to extend.</param>
    /// <param name="resolver">Resolver to use for settings serialization.</param>
    /// <returns>The same <paramref name="services"/> instance for chaining.</returns>
    /// <example>
    /// <code>
    /// services.AddSettingsJsonContext(MyJsonContext.Default);
    /// </code>
    /// </example>
    public static IServiceCollection AddSettingsJsonContext(this IServiceCollection services, IJsonTypeInfoResolver resolver)
    {
        // Both checks run before anything is registered, so a null argument leaves the collection
        // unchanged.
        ArgumentNullException.ThrowIfNull(services);
        ArgumentNullException.ThrowIfNull(resolver);
        // Each call adds another registration, and resolving a single SettingsJsonContext yields
        // the last one added. A later call overrides an earlier one without removing it.
        return services.AddSingleton(new SettingsJsonContext(resolver));
    }
}
