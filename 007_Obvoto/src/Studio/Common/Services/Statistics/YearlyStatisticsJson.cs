/*
 * Supplies source-generated JSON metadata for yearly statistics, changed so that writing leaves
 * out properties whose values count as empty and puts integer arrays on one line. The options copy
 * the generated context's options and add a modifier that runs on each object's type info, hooking
 * every property's ShouldSerialize to IsEmpty. IsEmpty recurses through IsEmptyObject into nested
 * object types with the same options, so an object whose properties are all empty is itself
 * omitted.
 */
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Provides conversion between <see cref="YearlyStatistics" /> and the JSON used at the JSON layer.
/// </summary>
internal static class YearlyStatisticsJson
{
    /// <summary>
    /// Gets the type info for <see cref="YearlyStatisticsHeader" />.
    /// </summary>
    public static JsonTypeInfo<YearlyStatisticsHeader> Header
        => YearlyStatisticsJsonContext.Default.YearlyStatisticsHeader;

    /// <summary>
    /// Must stay declared before Statistics, because static initializers run in textual order and
    /// Statistics reads this field.
    /// </summary>
    private static readonly JsonSerializerOptions _options = new(YearlyStatisticsJsonContext.Default.Options)
    {
        TypeInfoResolver = YearlyStatisticsJsonContext.Default.WithAddedModifier(LeaveOutEmptyValues),
    };

    /// <summary>
    /// Gets the type info for <see cref="YearlyStatistics" />.
    /// </summary>
    public static JsonTypeInfo<YearlyStatistics> Statistics { get; } =
        (JsonTypeInfo<YearlyStatistics>)_options.GetTypeInfo(typeof(YearlyStatistics));

    public static bool IsEmpty(object? value)
        => value switch
        {
            null => true,
            string text => text.Length == 0,
            bool boolean => !boolean,
            int number => number == 0,
            long bigger => bigger == 0,
            int[] minutes => System.Array.TrueForAll(minutes, minutes => minutes == 0),
            System.Collections.ICollection list => list.Count == 0,
            System.ValueType => false,
            _ => IsEmptyObject(value)
        };

    private static bool IsEmptyObject(object value)
    {
        var typeInfo = _options.GetTypeInfo(value.GetType());

        // Only object-kind types can be empty, and properties without a getter are skipped.
        return typeInfo is { Kind: JsonTypeInfoKind.Object } &&
               typeInfo.Properties.All(property => property.Get is not { } valueCall || IsEmpty(valueCall(value)));
    }

    private static void LeaveOutEmptyValues(JsonTypeInfo typeInfo)
    {
        if (typeInfo.Kind != JsonTypeInfoKind.Object)
        {
            return;
        }

        foreach (var property in typeInfo.Properties)
        {
            property.ShouldSerialize = (_, value) => !IsEmpty(value);

            if (property.PropertyType == typeof(int[]))
            {
                property.CustomConverter = OneLineGridConverter.Instance;
            }
        }
    }

    // Writes integer arrays on a single line instead of one value per line.
    private sealed class OneLineGridConverter : JsonConverter<int[]>
    {
        public static OneLineGridConverter Instance { get; } = new();

        public override int[]? Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options) =>
            JsonSerializer.Deserialize(ref reader, YearlyStatisticsJsonContext.Default.Int32Array);

        public override void Write(Utf8JsonWriter writer, int[] value, JsonSerializerOptions options) =>
            writer.WriteRawValue($"[{string.Join(',', value.Select(minutes => minutes.ToString(System.Globalization.CultureInfo.InvariantCulture)))}]", skipInputValidation: false);
    }
}
