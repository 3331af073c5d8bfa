using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Wraps a <see cref="DefaultJsonTypeInfoResolver"/>, firing a one-shot
/// report on each new CLR type that JSON serialization consults. Used in non-AOT
/// builds so reflection-fallback usage is observable in CI without throwing.
/// </summary>
/// <remarks>
/// Resolver chains have no single "reflection happened" signal, so per-type is the
/// tightest report possible with the .NET API.
/// </remarks>
internal sealed class ReflectionFallbackResolver : IJsonTypeInfoResolver
{
    private Action<Type>? _onReflectionUsed;
    private readonly DefaultJsonTypeInfoResolver _inner;

    /// <summary>
    /// Per-instance dedup: once a type has emitted its one-shot report, subsequent
    /// reflection hits for the same type no longer route through the delegate.
    /// </summary>
    private readonly ConcurrentDictionary<Type, byte> _reportedTypes;

    /// <summary>
    /// Initializes a new instance of the <see cref="ReflectionFallbackResolver"/> class.
    /// </summary>
    /// <param name="onFirstUse">Delegate invoked once per newly-observed type.</param>
    public ReflectionFallbackResolver(Action<Type> onFirstUse)
    {
        _onReflectionUsed = onFirstUse;
        _inner = new();
        _reportedTypes = new();
    }

    /// <inheritdoc />
    public JsonTypeInfo? GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        // The inner resolver runs on every call; only the report is deduplicated, and the info is
        // returned whatever the report does.
        JsonTypeInfo? info = _inner.GetTypeInfo(type, options);
        // TryAdd succeeds for one caller per type, so concurrent first lookups report once. The
        // type is marked before the delegate runs, so a throwing delegate is never retried for
        // that type.
        if (_reportedTypes.TryAdd(type, 0))
        {
            _onReflectionUsed.Invoke(type);
        }

        return info;
    }
}
