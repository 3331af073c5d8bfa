/*
 * Builds System.Text.Json metadata for two notification types, ScriptReadyNotification and
 * StateChangedNotification, and exposes cached type-info properties for StateChangedNotification
 * and ViewportChangedNotification. Each Create_ method first asks
 * TryGetTypeInfoForRuntimeCustomConverter for existing metadata. If there is none, it describes
 * the object through four callbacks: a constructor delegate, a property list, a
 * constructor-parameter list and a direct writer. Instances are only ever built through their
 * constructors, because every property setter throws. Property indices, constructor argument
 * indices and parameter Position values must stay aligned.
 */
#pragma warning disable CA1050 // Declare types in namespaces

using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.Prompter.Rendering;

public partial class PrompterRenderingJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Returns metadata for ScriptReadyNotification tied to this context, either from the helper
    /// below or from freshly assembled object info.
    /// </summary>
    private JsonTypeInfo<global::Obvoto.Prompter.Rendering.ScriptReadyNotification> Create_ScriptReadyNotification(JsonSerializerOptions options)
    {
        // When the helper reports success, its jsonTypeInfo is used unchanged and none of the
        // object metadata below is built; only OriginatingResolver is set afterwards.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.ScriptReadyNotification>(options, out JsonTypeInfo<global::Obvoto.Prompter.Rendering.ScriptReadyNotification> jsonTypeInfo))
        {
            JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.ScriptReadyNotification> objectInfo = new JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.ScriptReadyNotification>
            {
                // With no parameterless creator, reading can only create the object through the
                // four-argument delegate. args[0] to args[3] are boxed values cast back in the
                // order WordCount, LineCount, TotalHeight, Language, matching Position 0 to 3 in
                // ScriptReadyNotificationCtorParamInit.
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.ScriptReadyNotification((global::System.Int32)args[0], (global::System.Int32)args[1], (global::System.Int32)args[2], (global::System.String)args[3])
                ,
                PropertyMetadataInitializer = _ => ScriptReadyNotificationPropInit(options),
                ConstructorParameterMetadataInitializer = ScriptReadyNotificationCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String)}, null),
                SerializeHandler = ScriptReadyNotificationSerializeHandler
            };

            // Combines the options with the object description. The property and parameter
            // callbacks are invoked by the library when it needs them, not here.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // A null NumberHandling leaves number reading and writing to whatever the options
            // specify for this type.
            jsonTypeInfo.NumberHandling = null;
        }
        // Set in both branches, so the returned metadata is always marked as coming from this
        // context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Builds four property descriptions whose indices 0 to 3 mirror the constructor positions. The
    /// CLR names are PascalCase and the JSON names are camelCase, for example WordCount maps to
    /// "wordCount".
    /// </summary>
    private static JsonPropertyInfo[] ScriptReadyNotificationPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[4];

        JsonPropertyInfoValues<global::System.Int32> info0 = new JsonPropertyInfoValues<global::System.Int32>
        {
            // The getter casts the object and reads WordCount. The setter always throws
            // InvalidOperationException, so a value read from JSON reaches the object only as a
            // constructor argument.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.ScriptReadyNotification)obj).WordCount,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "WordCount",
            JsonPropertyName = "wordCount",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetProperty("WordCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
        };
        // Converts the description into live property metadata under the given options; this
        // repeats for each of the four members.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

        JsonPropertyInfoValues<global::System.Int32> info1 = new JsonPropertyInfoValues<global::System.Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.ScriptReadyNotification)obj).LineCount,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LineCount",
            JsonPropertyName = "lineCount",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetProperty("LineCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

        // TotalHeight is handled like the other two int members. A null Converter lets the options
        // supply the int converter.
        JsonPropertyInfoValues<global::System.Int32> info2 = new JsonPropertyInfoValues<global::System.Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.ScriptReadyNotification)obj).TotalHeight,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "TotalHeight",
            JsonPropertyName = "totalHeight",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetProperty("TotalHeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

        // Language is the only string member, so it is the only one that needs the nullability
        // flags set below.
        JsonPropertyInfoValues<global::System.String> info3 = new JsonPropertyInfoValues<global::System.String>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.ScriptReadyNotification)obj).Language,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Language",
            JsonPropertyName = "language",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification).GetProperty("Language", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);
        // Both flags declare Language as non-nullable for writing and for reading. They only
        // change behaviour when the options enable nullable-annotation checks, in which case a
        // null Language causes an error instead of being written or accepted.
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;

        // The array is returned to the library, which stores it as the type's property list.
        return properties;
    }

    /// <summary>
    /// Writes a ScriptReadyNotification in a fixed member order using the PropName_ encoded names.
    /// For example, WordCount 120, LineCount 14, TotalHeight 560 and Language "en" produce an
    /// object whose values appear in that order: 120, 14, 560, "en".
    /// </summary>
    private void ScriptReadyNotificationSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Prompter.Rendering.ScriptReadyNotification value)
    {
        // A null instance becomes a JSON null rather than an empty object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteNumber(PropName_wordCount, value.WordCount);
        writer.WriteNumber(PropName_lineCount, value.LineCount);
        writer.WriteNumber(PropName_totalHeight, value.TotalHeight);
        // WriteString writes a JSON null when Language is null, so this direct path does not apply
        // the non-nullable flags set on the property metadata.
        writer.WriteString(PropName_language, value.Language);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Describes the constructor's four parameters so that properties read from JSON can be matched
    /// to constructor arguments. Every entry has HasDefaultValue false and IsNullable false.
    /// </summary>
    private static JsonParameterInfoValues[] ScriptReadyNotificationCtorParamInit()
    {
        return new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Each Name must match a property's CLR name so the library can pair the parameter
                // with its property. A missing JSON member becomes the type's default, 0 for the
                // ints, unless the options require constructor parameters to be present.
                Name = "WordCount",
                ParameterType = typeof(global::System.Int32),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "LineCount",
                ParameterType = typeof(global::System.Int32),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "TotalHeight",
                ParameterType = typeof(global::System.Int32),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Language",
                ParameterType = typeof(global::System.String),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
    }

    /// <summary>
    /// The first read resolves the metadata through Options.GetTypeInfo and stores it in
    /// _StateChangedNotification. Later reads return the stored instance without another lookup.
    /// </summary>
    public JsonTypeInfo<global::Obvoto.Prompter.Rendering.StateChangedNotification> StateChangedNotification
    {
        get => _StateChangedNotification ??= (JsonTypeInfo<global::Obvoto.Prompter.Rendering.StateChangedNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification));
    }
    /// <summary>
    /// Follows the same shape as Create_ScriptReadyNotification, but for a five-argument
    /// constructor taking a bool, an int, a double and two enum values.
    /// </summary>
    private JsonTypeInfo<global::Obvoto.Prompter.Rendering.StateChangedNotification> Create_StateChangedNotification(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.StateChangedNotification>(options, out JsonTypeInfo<global::Obvoto.Prompter.Rendering.StateChangedNotification> jsonTypeInfo))
        {
            JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.StateChangedNotification> objectInfo = new JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.StateChangedNotification>
            {
                // Objects are created only through the parameterized delegate. Its casts unbox
                // args[0] to args[4] as Playing, SpeedPercent, PixelsPerSecond, Direction and
                // ScrollPhase, and must agree with the Position values in
                // StateChangedNotificationCtorParamInit.
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.StateChangedNotification((global::System.Boolean)args[0], (global::System.Int32)args[1], (global::System.Double)args[2], (global::Obvoto.Prompter.Rendering.PrompterScriptDirection)args[3], (global::Obvoto.Prompter.Rendering.PrompterScrollPhase)args[4])
                ,
                PropertyMetadataInitializer = _ => StateChangedNotificationPropInit(options),
                ConstructorParameterMetadataInitializer = StateChangedNotificationCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::System.Boolean), typeof(global::System.Int32), typeof(global::System.Double), typeof(global::Obvoto.Prompter.Rendering.PrompterScriptDirection), typeof(global::Obvoto.Prompter.Rendering.PrompterScrollPhase)}, null),
                SerializeHandler = StateChangedNotificationSerializeHandler
            };

            // Object info is built only when no runtime custom converter supplied metadata above.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        // Ties the metadata to this context whichever branch produced it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    /// <summary>
    /// Builds five property descriptions. Indices 0 to 4 follow the same order as the constructor
    /// arguments and the serialize handler.
    /// </summary>
    private static JsonPropertyInfo[] StateChangedNotificationPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[5];

        JsonPropertyInfoValues<global::System.Boolean> info0 = new JsonPropertyInfoValues<global::System.Boolean>
        {
            // Playing is the one boolean member. Like every member here, its setter throws, so it
            // is filled only through the constructor.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.StateChangedNotification)obj).Playing,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Playing",
            JsonPropertyName = "playing",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification).GetProperty("Playing", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

        // SpeedPercent is an int, mapped to "speedPercent". Its Converter is null, so the options
        // provide the number handling.
        JsonPropertyInfoValues<global::System.Int32> info1 = new JsonPropertyInfoValues<global::System.Int32>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.StateChangedNotification)obj).SpeedPercent,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SpeedPercent",
            JsonPropertyName = "speedPercent",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification).GetProperty("SpeedPercent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

        // PixelsPerSecond is a double, and NumberHandling is null. Under default options, writing
        // NaN or Infinity throws unless the options allow named floating-point literals.
        JsonPropertyInfoValues<global::System.Double> info2 = new JsonPropertyInfoValues<global::System.Double>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.StateChangedNotification)obj).PixelsPerSecond,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PixelsPerSecond",
            JsonPropertyName = "pixelsPerSecond",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification).GetProperty("PixelsPerSecond", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Double), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

        // Direction is an enum with no converter set here. How it is encoded, as a number or as a
        // name, is decided by the converter the options resolve for PrompterScriptDirection.
        JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterScriptDirection> info3 = new JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterScriptDirection>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.StateChangedNotification)obj).Direction,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Direction",
            JsonPropertyName = "direction",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification).GetProperty("Direction", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.Prompter.Rendering.PrompterScriptDirection), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

        // ScrollPhase follows the same rule as Direction, with its encoding taken from the
        // metadata resolved for PrompterScrollPhase.
        JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterScrollPhase> info4 = new JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterScrollPhase>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification),
            Converter = null,
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.StateChangedNotification)obj).ScrollPhase,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ScrollPhase",
            JsonPropertyName = "scrollPhase",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification).GetProperty("ScrollPhase", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.Prompter.Rendering.PrompterScrollPhase), global::System.Array.Empty<global::System.Type>(), null),
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

        // The array length 5 must match the number of descriptions filled above; an unfilled slot
        // would stay null.
        return properties;
    }

    /// <summary>
    /// Writes a StateChangedNotification directly in the order Playing, SpeedPercent,
    /// PixelsPerSecond, Direction, ScrollPhase. For example, Playing true, SpeedPercent 150 and
    /// PixelsPerSecond 42.5 write true, 150 and 42.5, and then the two enum values are handed to
    /// their own type info.
    /// </summary>
    private void StateChangedNotificationSerializeHandler(Utf8JsonWriter writer, global::Obvoto.Prompter.Rendering.StateChangedNotification value)
    {
        // Null input produces a JSON null and writes no object braces.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteBoolean(PropName_playing, value.Playing);
        writer.WriteNumber(PropName_speedPercent, value.SpeedPercent);
        writer.WriteNumber(PropName_pixelsPerSecond, value.PixelsPerSecond);
        // The property name is written first because Serialize with a type info writes only a
        // value. This delegates the enum's encoding to this.PrompterScriptDirection, so the output
        // matches how the enum is written elsewhere.
        writer.WritePropertyName(PropName_direction);
        JsonSerializer.Serialize(writer, value.Direction, this.PrompterScriptDirection);
        // Uses the same name-then-value pattern as Direction, with ScrollPhase encoded through
        // this.PrompterScrollPhase.
        writer.WritePropertyName(PropName_scrollPhase);
        JsonSerializer.Serialize(writer, value.ScrollPhase, this.PrompterScrollPhase);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Lists the five constructor parameters in positional order, none with a default value, so
    /// each can be paired with its same-named property.
    /// </summary>
    private static JsonParameterInfoValues[] StateChangedNotificationCtorParamInit()
    {
        return new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // If Playing is missing from the JSON, it becomes false unless the options require
                // constructor parameters to be present.
                Name = "Playing",
                ParameterType = typeof(global::System.Boolean),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "SpeedPercent",
                ParameterType = typeof(global::System.Int32),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "PixelsPerSecond",
                ParameterType = typeof(global::System.Double),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Direction",
                ParameterType = typeof(global::Obvoto.Prompter.Rendering.PrompterScriptDirection),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "ScrollPhase",
                ParameterType = typeof(global::Obvoto.Prompter.Rendering.PrompterScrollPhase),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
    }

    /// <summary>
    /// Lazily caches the ViewportChangedNotification metadata in the same way as the
    /// StateChangedNotification property.
    /// </summary>
    public JsonTypeInfo<global::Obvoto.Prompter.Rendering.ViewportChangedNotification> ViewportChangedNotification
    {
        // The first access calls Options.GetTypeInfo and stores the cast result in
        // _ViewportChangedNotification; later accesses reuse it.
        get => _ViewportChangedNotification ??= (JsonTypeInfo<global::Obvoto.Prompter.Rendering.ViewportChangedNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.ViewportChangedNotification));
    }
}
