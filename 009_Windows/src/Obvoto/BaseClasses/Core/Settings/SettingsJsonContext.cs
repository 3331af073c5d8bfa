using System.Text.Json.Serialization.Metadata;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Owns the <see cref="IJsonTypeInfoResolver"/> used by the framework settings hot paths.
/// Plugin authors who need reflection-light settings serialization install their
/// generated context under key <see cref="SettingsJsonContext"/>.
/// </summary>
/// <remarks>
/// <para><b>Registration ordering.</b> The framework's reactive settings binding
/// (added by <c>AddObvotoSettings</c> in the plugin host builder) and
/// <see cref="SettingsService"/> extensions resolve the singleton lazily on first
/// access, so plugin code can register their generated context after
/// <c>AddObvotoSettings</c> so long as it lands before any settings consumer
/// resolves. Last writer wins.</para>
/// <para><b>Primitive TValue specialization is plugin responsibility.</b> Generic plugin
/// code that holds a TValue whose runtime type is known-primitive should call the
/// caller-owned convenience overloads on <see cref="SettingsService"/> (and
/// <see cref="ReactiveSetting{TValue}"/>) which accept explicit
/// <see cref="JsonTypeInfo{T}"/> rather than dispatching through
/// <see cref="StjCoercion"/>.</para>
/// </remarks>
/// <param name="Resolver">The JSON type info resolver used for settings serialization.</param>
public sealed record SettingsJsonContext(IJsonTypeInfoResolver Resolver);
