/*
 * Supplies System.Text.Json with ready-made metadata for the Kick models KickChannelStream,
 * KickChatBadge and KickChatIdentity, and for badge arrays, so they can be read and written
 * without reflecting over their members. For each type a Create_ method builds a JsonTypeInfo from
 * a property table, a constructor-parameter table and a serialize handler, then records this
 * context as its originating resolver. The public properties cache whatever Options.GetTypeInfo
 * returns for their type. Reading depends on the constructor-parameter tables because every
 * property setter shown here throws. Writing goes through the handlers, and the array handler
 * delegates each element to the single-badge handler.
 */
using System;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Source-generator JSON context used by the Kick adapter.
/// </summary>
internal partial class KickJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    /// <summary>
    /// Builds the nine property descriptors for KickChannelStream, pairing each CLR property with
    /// its snake_case JSON name, so IsLive becomes is_live and ViewerCount becomes viewer_count.
    /// Each getter casts the boxed object back to KickChannelStream. Each setter throws
    /// InvalidOperationException, so values can only arrive through the constructor described by
    /// KickChannelStreamCtorParamInit.
    /// </summary>
    private static JsonPropertyInfo[] KickChannelStreamPropInit(JsonSerializerOptions options)
    {
        // The length must equal the number of entries filled below. Adding a property means
        // enlarging this array and filling the next index; otherwise the extra slot stays null.
        var info = new JsonPropertyInfo[9];
        // The bool and int entries are value types, so they get no nullability flags. Converter =
        // null leaves the converter choice to the options, and NumberHandling = null inherits the
        // options' setting.
        info[0] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).IsLive,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsLive",
            JsonPropertyName = "is_live",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("IsLive", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        });
        // Each AttributeProviderFactory lambda delays a reflection lookup of its property until
        // attribute data is requested. The lookup matches the property by name, public or
        // non-public instance binding, return type and an empty index-parameter list.
        info[1] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).IsMature,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsMature",
            JsonPropertyName = "is_mature",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("IsMature", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        });
        // ViewerCount is written with WriteNumber. Because NumberHandling is left null, a quoted
        // value such as "42" is accepted on read only if the options allow it.
        info[2] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).ViewerCount,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ViewerCount",
            JsonPropertyName = "viewer_count",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("ViewerCount", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        });
        // For the string properties the type argument is string?, but the lines after each entry
        // set IsGetNullable and IsSetNullable to false, which declares them non-nullable to the
        // serializer.
        info[3] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).Language,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Language",
            JsonPropertyName = "language",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("Language", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        });
        // These flags are consulted when JsonSerializerOptions.RespectNullableAnnotations is
        // enabled; in that case a null Language is rejected rather than passed through.
        info[3].IsGetNullable = false;
        info[3].IsSetNullable = false;
        info[4] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).Thumbnail,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Thumbnail",
            JsonPropertyName = "thumbnail",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("Thumbnail", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        });
        info[4].IsGetNullable = false;
        info[4].IsSetNullable = false;
        info[5] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).StartTime,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "StartTime",
            JsonPropertyName = "start_time",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("StartTime", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        });
        info[5].IsGetNullable = false;
        info[5].IsSetNullable = false;
        info[6] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).Key,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Key",
            JsonPropertyName = "key",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("Key", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        });
        info[6].IsGetNullable = false;
        info[6].IsSetNullable = false;
        info[7] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).Url,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Url",
            JsonPropertyName = "url",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("Url", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        });
        info[7].IsGetNullable = false;
        info[7].IsSetNullable = false;
        // CustomTags is an array of nullable strings. The two flags below apply only to the array
        // reference, not to its elements.
        info[8] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string?[]?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChannelStream),
            Converter = null,
            Getter = static (obj) => ((KickChannelStream)obj).CustomTags,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "CustomTags",
            JsonPropertyName = "custom_tags",
            AttributeProviderFactory = static () => typeof(KickChannelStream).GetProperty("CustomTags", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string[]), global::System.Array.Empty<global::System.Type>(), null),
        });
        info[8].IsGetNullable = false;
        info[8].IsSetNullable = false;
        return info;
    }

    /// <summary>
    /// Fast-path writer that emits KickChannelStream as a single JSON object with its nine members
    /// in a fixed order. It uses the pre-encoded names in the PropName_ fields and does not consult
    /// the property tables above.
    /// </summary>
    private void KickChannelStreamSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, KickChannelStream value)
    {
        // A null instance becomes the JSON literal null, not an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteBoolean(PropName_is_live, value.IsLive);
        writer.WriteBoolean(PropName_is_mature, value.IsMature);
        // A viewer count of 42 is written as "viewer_count":42, without quotes.
        writer.WriteNumber(PropName_viewer_count, value.ViewerCount);
        // Utf8JsonWriter.WriteString writes a null string as the JSON literal null, so a null
        // Language yields "language":null.
        writer.WriteString(PropName_language, value.Language);
        writer.WriteString(PropName_thumbnail, value.Thumbnail);
        writer.WriteString(PropName_start_time, value.StartTime);
        writer.WriteString(PropName_key, value.Key);
        writer.WriteString(PropName_url, value.Url);
        // The name is written on its own because StringArraySerializeHandler produces the value.
        // That handler has to write exactly one JSON value at the current position, or the object
        // becomes malformed.
        writer.WritePropertyName(PropName_custom_tags);
        StringArraySerializeHandler(writer, value.CustomTags);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Describes the nine KickChannelStream constructor parameters in order. Position is the index
    /// into the argument array passed to the object creator, so it must match the constructor
    /// signature exactly.
    /// </summary>
    private static JsonParameterInfoValues[] KickChannelStreamCtorParamInit() => [
        new JsonParameterInfoValues
        {
            // Parameter names equal the property names, which lets the deserializer pair each
            // parameter with the property whose JSON name it read. No parameter has a default, so
            // unless the options require constructor parameters, a missing JSON member leaves the
            // argument at its type's default: false, 0 or null.
            Name = "IsLive",
            ParameterType = typeof(bool),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "IsMature",
            ParameterType = typeof(bool),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "ViewerCount",
            ParameterType = typeof(int),
            Position = 2,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "Language",
            ParameterType = typeof(string),
            Position = 3,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "Thumbnail",
            ParameterType = typeof(string),
            Position = 4,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "StartTime",
            ParameterType = typeof(string),
            Position = 5,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "Key",
            ParameterType = typeof(string),
            Position = 6,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "Url",
            ParameterType = typeof(string),
            Position = 7,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "CustomTags",
            ParameterType = typeof(string[]),
            Position = 8,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        }];

    /// <summary>
    /// Gets a typed metadata accessor for <see cref="KickChatBadge"/>: pre-computes the property/parameter tables the deserializer calls instead of reflecting on the type.
    /// </summary>
    public JsonTypeInfo<KickChatBadge> KickChatBadge => _KickChatBadge ??= (JsonTypeInfo<KickChatBadge>)Options.GetTypeInfo(typeof(KickChatBadge));

    /// <summary>
    /// Builds the KickChatBadge metadata. The KickChatBadge property above casts the result of
    /// Options.GetTypeInfo and stores it in _KickChatBadge, so later reads skip the lookup.
    /// </summary>
    private JsonTypeInfo<KickChatBadge> Create_KickChatBadge(JsonSerializerOptions options)
    {
        // If TryGetTypeInfoForRuntimeCustomConverter yields type info, that result is kept and the
        // object description below is skipped. Only the resolver assignment after the block runs
        // on both paths.
        if (!TryGetTypeInfoForRuntimeCustomConverter<KickChatBadge>(options, out JsonTypeInfo<KickChatBadge> jsonTypeInfo))
        {
            // With ObjectCreator null, deserialization gathers values into an argument array and
            // calls the two-string constructor. For {"type":"moderator","text":"Mod"}, the reader
            // puts "moderator" in args[0] and "Mod" in args[1], giving new
            // KickChatBadge("moderator", "Mod"). The ! casts only silence nullability warnings, so
            // a missing member still arrives as null.
            var objectInfo = new JsonObjectInfoValues<KickChatBadge>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static (args) => new KickChatBadge((string)args[0]!, (string)args[1]!),
                PropertyMetadataInitializer = (_) => KickChatBadgePropInit(options),
                ConstructorParameterMetadataInitializer = KickChatBadgeCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(KickChatBadge).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, [typeof(string), typeof(string)], null),
                SerializeHandler = KickChatBadgeSerializeHandler
            };
            // CreateObjectInfo wires these lambdas into the metadata. PropertyMetadataInitializer
            // ignores its own argument and reuses the options captured by this method, so the
            // property table is built against the same options as the type info.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<KickChatBadge>(options, objectInfo);
            // A null NumberHandling leaves number handling for the type to the options.
            jsonTypeInfo.NumberHandling = null;
        }
        // Records this context as OriginatingResolver on the metadata, whether it was built here
        // or returned by the converter check.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Creates two descriptors, type and text, mapped to KickChatBadge.Type and Text. Their setters
    /// throw, so the serializer can only read them, and their values come in through the
    /// constructor.
    /// </summary>
    private static JsonPropertyInfo[] KickChatBadgePropInit(JsonSerializerOptions options)
    {
        var info = new JsonPropertyInfo[2];
        info[0] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChatBadge),
            Converter = null,
            Getter = static (obj) => ((KickChatBadge)obj).Type,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Type",
            JsonPropertyName = "type",
            AttributeProviderFactory = static () => typeof(KickChatBadge).GetProperty("Type", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        });
        // Both strings are marked non-nullable, matching the non-nullable constructor parameters
        // declared in KickChatBadgeCtorParamInit.
        info[0].IsGetNullable = false;
        info[0].IsSetNullable = false;
        info[1] = JsonMetadataServices.CreatePropertyInfo(options, new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(KickChatBadge),
            Converter = null,
            Getter = static (obj) => ((KickChatBadge)obj).Text,
            Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Text",
            JsonPropertyName = "text",
            AttributeProviderFactory = static () => typeof(KickChatBadge).GetProperty("Text", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
        });
        info[1].IsGetNullable = false;
        info[1].IsSetNullable = false;
        return info;
    }

    /// <summary>
    /// Writes a badge as {"type":...,"text":...}. The array handler calls this once per element, so
    /// a null element inside an array is written as null.
    /// </summary>
    private void KickChatBadgeSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, KickChatBadge value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartObject();
        writer.WriteString(PropName_type, value.Type);
        writer.WriteString(PropName_text, value.Text);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Position 0 maps to Type and position 1 to Text, the same order in which the object creator
    /// reads args[0] and args[1]. Changing only one side would put the text into Type.
    /// </summary>
    private static JsonParameterInfoValues[] KickChatBadgeCtorParamInit() => [
        new JsonParameterInfoValues
        {
            Name = "Type",
            ParameterType = typeof(string),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        },
        new JsonParameterInfoValues
        {
            Name = "Text",
            ParameterType = typeof(string),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false
        }];

    /// <summary>
    /// Gets a typed metadata accessor for <see cref="KickChatBadge"/>[]: pre-computes the property/parameter tables the deserializer calls instead of reflecting on the type.
    /// </summary>
    public JsonTypeInfo<KickChatBadge[]> KickChatBadgeArray => _KickChatBadgeArray ??= (JsonTypeInfo<KickChatBadge[]>)Options.GetTypeInfo(typeof(KickChatBadge[]));

    /// <summary>
    /// Builds the metadata for KickChatBadge[] using the same steps as the object case: the
    /// converter check, NumberHandling reset to null, and the resolver assignment.
    /// </summary>
    private JsonTypeInfo<KickChatBadge[]> Create_KickChatBadgeArray(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<KickChatBadge[]>(options, out JsonTypeInfo<KickChatBadge[]> jsonTypeInfo))
        {
            // Only a serialize handler is supplied. ObjectCreator is null, so reading the array
            // falls to the library's array support, which takes element metadata for KickChatBadge
            // from the options.
            var arrayInfo = new JsonCollectionInfoValues<KickChatBadge[]>
            {
                ObjectCreator = null,
                SerializeHandler = KickChatBadgeArraySerializeHandler
            };
            jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<KickChatBadge>(options, arrayInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void KickChatBadgeArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, KickChatBadge[]? value)
    {
        // A null array is written as null. An empty array gives [] because the loop below runs
        // zero times.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }
        writer.WriteStartArray();
        // Elements are written in index order, each through KickChatBadgeSerializeHandler, so two
        // badges produce [{"type":...,"text":...},{"type":...,"text":...}].
        for (int i = 0; i < value.Length; i++)
        {
            KickChatBadgeSerializeHandler(writer, value[i]);
        }
        writer.WriteEndArray();
    }

    /// <summary>
    /// Gets a typed metadata accessor for <see cref="KickChatIdentity"/>: pre-computes the property/parameter tables the deserializer calls instead of reflecting on the type.
    /// </summary>
    public JsonTypeInfo<KickChatIdentity> KickChatIdentity => _KickChatIdentity ??= (JsonTypeInfo<KickChatIdentity>)Options.GetTypeInfo(typeof(KickChatIdentity));

    /// <summary>
    /// Builds KickChatIdentity metadata the same way as for the badge, except that its constructor
    /// takes a string? and a KickChatBadge[]?.
    /// </summary>
    private JsonTypeInfo<KickChatIdentity> Create_KickChatIdentity(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<KickChatIdentity>(options, out JsonTypeInfo<KickChatIdentity> jsonTypeInfo))
        {
            // Both casts are to nullable types, so a JSON null or a missing member reaches the
            // constructor as null. The value in args[1] is deserialized as KickChatBadge[] before
            // the constructor runs.
            var objectInfo = new JsonObjectInfoValues<KickChatIdentity>
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static (args) => new KickChatIdentity((string?)args[0], (KickChatBadge[]?)args[1]),
                PropertyMetadataInitializer = (_) => KickChatIdentityPropInit(options),
                ConstructorParameterMetadataInitializer = KickChatIdentityCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(KickChatIdentity).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, [typeof(string), typeof(KickChatBadge[])], null),
                SerializeHandler = KickChatIdentitySerializeHandler
            };
            // Turns the description into JsonTypeInfo against the same options that were passed to
            // this method, and the following line leaves number handling to those options.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<KickChatIdentity>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        // Records this context as the resolver of the identity metadata on both paths, in the same
        // way as for the badge and the badge array.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
