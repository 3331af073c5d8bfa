/*
 * Supplies System.Text.Json contracts for five rendering types: a notification envelope, a numeric
 * range, two enums and an overlay state. Each public property caches, on first read, the
 * JsonTypeInfo that Options.GetTypeInfo returns for its type, and later reads reuse that cached
 * value. The Create_ methods build that metadata unless a converter registered at runtime takes
 * over. For the object types they wire up a constructor-based creator, a property list, a
 * constructor parameter list and a direct write handler. Objects are therefore built only through
 * their constructors, and the two enums are written as strings.
 */
#pragma warning disable
#nullable enable
namespace Obvoto.Prompter.Rendering;
public partial class PrompterRenderingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope"/>.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope> PrompterNotificationEnvelope
        => _PrompterNotificationEnvelope ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope));

    /// <summary>
    /// Builds the envelope contract. If the options hold a runtime converter for the type, the
    /// TryGet call already yields a type info around that converter and the object metadata below
    /// is skipped.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope> Create_PrompterNotificationEnvelope(global::System.Text.Json.JsonSerializerOptions options)
    {
        // A true result means a user-registered converter wins over everything declared here,
        // including the handler and property list.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope> jsonTypeInfo))
        {
            // With ObjectCreator null there is no parameterless path, so reading JSON must go
            // through the one-string constructor, fed args[0] from the "Type" parameter at
            // position 0.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope> objectInfo = new()
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope((string)args[0]),
                PropertyMetadataInitializer = _ => global::Obvoto.Prompter.Rendering.PrompterRenderingJsonContext.PrompterNotificationEnvelopePropInit(options),
                ConstructorParameterMetadataInitializer = global::Obvoto.Prompter.Rendering.PrompterRenderingJsonContext.PrompterNotificationEnvelopeCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,binder: null,[typeof(string)],modifiers: null),
                SerializeHandler = PrompterNotificationEnvelopeSerializeHandler
            };

            // Turns the assembled delegates into the live contract; property and constructor
            // metadata are produced lazily by the initializer delegates, not here.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope>(options, objectInfo);
            // Null means no per-type number handling override, so whatever the options specify
            // applies.
            jsonTypeInfo.NumberHandling = null;
        }
        // Set on both branches so the type info, even one wrapping a runtime converter, reports
        // this context as its source.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Describes the envelope's two members in array order. That order is the order the metadata
    /// path writes them, and the array length must match the count filled in.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PrompterNotificationEnvelopePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Exactly two slots: index 0 for Type, index 1 for Notification.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string> info0 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope),
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope)obj).Type,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Type",
            JsonPropertyName = "type",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope).GetProperty("Type",global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,binder: null,returnType: typeof(string),types: global::System.Array.Empty<global::System.Type>(),modifiers: null)
        };
        // Type maps to the JSON name "type"; its setter throws because the value can only arrive
        // through the constructor.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
        // Marks Type as non-nullable for both reading and writing, so when the options respect
        // nullable annotations a null Type is rejected rather than passed through.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        // Notification has no getter or setter and is ignored always, so it is neither written nor
        // read; an envelope's JSON carries only its type.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterNotification> info1 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope),
            Getter = null,
            Setter = null,
            IgnoreCondition = global::System.Text.Json.Serialization.JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Notification",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope).GetProperty("Notification",global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,binder: null,returnType: typeof(global::Obvoto.Prompter.Rendering.PrompterNotification),types: global::System.Array.Empty<global::System.Type>(),modifiers: null)
        };
        // Still registered so the contract lists the member, but the Always ignore condition keeps
        // it out of serialization and deserialization.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Rendering.PrompterNotification>(options, info1);
        return properties;
    }

    /// <summary>
    /// Direct writer used in place of the metadata path when the options allow it. Because
    /// Notification is ignored, an envelope with Type "alert" comes out as {"type":"alert"}.
    /// </summary>
    private void PrompterNotificationEnvelopeSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Rendering.PrompterNotificationEnvelope? value)
    {
        // A null envelope becomes the JSON literal null instead of an object.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // Only the type string is written, matching the metadata where Notification is excluded.
        writer.WriteString(PropName_type, value.Type);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Declares the single constructor parameter. Position 0 must line up with args[0] in the
    /// creator above, and the name must match the Type property so the "type" value binds to it.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PrompterNotificationEnvelopeCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new()
        {
            // HasDefaultValue is false, so the value cannot fall back to a parameter default, and
            // IsNullable is false, in line with the non-nullable Type property.
            Name = "Type",
            ParameterType = typeof(string),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
    };

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterNumericRange"/>.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterNumericRange> PrompterNumericRange
        => _PrompterNumericRange ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterNumericRange>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterNumericRange));

    /// <summary>
    /// Builds the numeric range contract the same way as the envelope: a runtime converter
    /// short-circuits, otherwise a constructor-only object contract with three members is
    /// assembled.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterNumericRange> Create_PrompterNumericRange(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When this returns true, the range is handled entirely by the registered converter.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterNumericRange>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterNumericRange> jsonTypeInfo))
        {
            // The creator casts args[0] to int, args[1] to int? and args[2] to int. These
            // positions are Min, Max and Step from PrompterNumericRangeCtorParamInit, so
            // reordering either side without the other would feed values into the wrong
            // parameters.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterNumericRange> objectInfo = new()
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterNumericRange((int)args[0], (int?)args[1], (int)args[2]),
                PropertyMetadataInitializer = _ => global::Obvoto.Prompter.Rendering.PrompterRenderingJsonContext.PrompterNumericRangePropInit(options),
                ConstructorParameterMetadataInitializer = global::Obvoto.Prompter.Rendering.PrompterRenderingJsonContext.PrompterNumericRangeCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterNumericRange).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,binder: null,[typeof(int),typeof(int?),typeof(int)],modifiers: null),
                SerializeHandler = PrompterNumericRangeSerializeHandler
            };

            // Produces the object contract; members are built on demand by
            // PrompterNumericRangePropInit with the same options.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.PrompterNumericRange>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        // Records this context as the origin whether or not a runtime converter was found.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Lists Min, Max and Step in that order. All three setters throw, so values from JSON reach
    /// the object only through the constructor.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PrompterNumericRangePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Three slots, filled at indices 0 to 2 below.
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info0 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterNumericRange),
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterNumericRange)obj).Min,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Min",
            JsonPropertyName = "min",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterNumericRange).GetProperty("Min",global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,binder: null,returnType: typeof(int),types: global::System.Array.Empty<global::System.Type>(),modifiers: null)
        };
        // Min is a plain int named "min" in JSON, with no ignore condition or number handling of
        // its own.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

        // Max is typed int? so a missing upper bound can be expressed as null; it is named "max".
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?> info1 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterNumericRange),
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterNumericRange)obj).Max,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Max",
            JsonPropertyName = "max",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterNumericRange).GetProperty("Max",global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,binder: null,returnType: typeof(int?),types: global::System.Array.Empty<global::System.Type>(),modifiers: null)
        };
        // Unlike the envelope's Type, no nullability flags are set here, and the int? type itself
        // admits null.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info1);

        // Step is a plain int named "step".
        global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int> info2 = new()
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterNumericRange),
            Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterNumericRange)obj).Step,
            Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Step",
            JsonPropertyName = "step",
            AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterNumericRange).GetProperty("Step",global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,binder: null,returnType: typeof(int),types: global::System.Array.Empty<global::System.Type>(),modifiers: null)
        };
        // Last member, so on the metadata path step is written after min and max.
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);
        return properties;
    }

    /// <summary>
    /// Writes the range directly, in the order min, max, step. For Min 0, Max null and Step 5 the
    /// output is {"min":0,"max":null,"step":5}.
    /// </summary>
    private void PrompterNumericRangeSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Rendering.PrompterNumericRange? value)
    {
        // A null range object is written as JSON null.
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // Min is never null, so it is written straight as a number.
        writer.WriteNumber(PropName_min, value.Min);
        // The name is written first because the nullable value goes through the serializer, which
        // writes only a value.
        writer.WritePropertyName(PropName_max);
        // Serializing through the NullableInt32 contract writes a number when Max has a value and
        // the null literal when it does not, so "max" is always present.
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.Max, NullableInt32);
        // Step, like Min, is a non-nullable int written directly.
        writer.WriteNumber(PropName_step, value.Step);
        writer.WriteEndObject();
    }
    /// <summary>
    /// Constructor parameter metadata for the range. Positions 0, 1 and 2 must match the args
    /// indices cast in the creator, and names must match the properties for JSON values to bind.
    /// </summary>
    private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PrompterNumericRangeCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
    {
        new()
        {
            // Min and Step are not nullable and have no default, while Max further down is
            // nullable to accept a JSON null or a missing upper bound.
            Name = "Min",
            ParameterType = typeof(int),
            Position = 0,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
        new()
        {
            Name = "Max",
            ParameterType = typeof(int?),
            Position = 1,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = true,
        },
        new()
        {
            Name = "Step",
            ParameterType = typeof(int),
            Position = 2,
            HasDefaultValue = false,
            DefaultValue = null,
            IsNullable = false,
        },
    };

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterOverlayElement"/>.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayElement> PrompterOverlayElement
        => _PrompterOverlayElement ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayElement>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterOverlayElement));

    /// <summary>
    /// Builds the overlay element enum contract. It is a value contract around a string enum
    /// converter, with no object metadata or write handler.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayElement> Create_PrompterOverlayElement(global::System.Text.Json.JsonSerializerOptions options)
    {
        // A runtime converter for the enum, if registered, replaces the string converter chosen
        // below.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterOverlayElement>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayElement> jsonTypeInfo))
        {
            // The string enum converter makes values read and written as member names rather than
            // underlying numbers; ExpandConverter adapts it to the options in use.
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Rendering.PrompterOverlayElement), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Rendering.PrompterOverlayElement>(), options, true);
            // CreateValueInfo wraps the converter as the whole contract, since an enum has no
            // properties to describe.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayElement>(options, converter);
        }
        // Marks the enum contract as originating from this context on either branch.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterOverlayPosition"/>.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayPosition> PrompterOverlayPosition
        => _PrompterOverlayPosition ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayPosition>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterOverlayPosition));

    /// <summary>
    /// Same pattern for the overlay position enum: a value contract over a string enum converter
    /// unless a runtime converter exists.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayPosition> Create_PrompterOverlayPosition(global::System.Text.Json.JsonSerializerOptions options)
    {
        // A true result means the registered converter handles positions and the string converter
        // is not created.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterOverlayPosition>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayPosition> jsonTypeInfo))
        {
            // Positions are written as names, so changing an enum member's name changes its JSON
            // form and what existing JSON can be read back.
            global::System.Text.Json.Serialization.JsonConverter converter = ExpandConverter(typeof(global::Obvoto.Prompter.Rendering.PrompterOverlayPosition), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Rendering.PrompterOverlayPosition>(), options, true);
            // A converter-only contract, as with the overlay element enum.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayPosition>(options, converter);
        }
        // Set on both branches so the result always reports this context as its resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for type <see cref="global::Obvoto.Prompter.Rendering.PrompterOverlayState"/>.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayState> PrompterOverlayState
        => _PrompterOverlayState ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayState>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterOverlayState));

    /// <summary>
    /// Builds the overlay state contract: a constructor-only object of eleven values, following the
    /// same flow as the envelope and range contracts.
    /// </summary>
    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayState> Create_PrompterOverlayState(global::System.Text.Json.JsonSerializerOptions options)
    {
        // As above, a runtime converter for the state type bypasses all metadata below.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterOverlayState>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayState> jsonTypeInfo))
        {
            // The creator casts eleven positional args: index 0 bool, 1 the position enum, 2
            // string, 3 to 8 bools, 9 double and 10 bool. These indices must stay aligned with the
            // state's constructor parameter list and with the constructor signature listed in the
            // attribute factory.
            global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterOverlayState> objectInfo = new()
            {
                ObjectCreator = null,
                ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterOverlayState((bool)args[0], (global::Obvoto.Prompter.Rendering.PrompterOverlayPosition)args[1], (string)args[2], (bool)args[3], (bool)args[4], (bool)args[5], (bool)args[6], (bool)args[7], (bool)args[8], (double)args[9], (bool)args[10]),
                PropertyMetadataInitializer = _ => global::Obvoto.Prompter.Rendering.PrompterRenderingJsonContext.PrompterOverlayStatePropInit(options),
                ConstructorParameterMetadataInitializer = global::Obvoto.Prompter.Rendering.PrompterRenderingJsonContext.PrompterOverlayStateCtorParamInit,
                ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterOverlayState).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,binder: null,[typeof(bool),typeof(global::Obvoto.Prompter.Rendering.PrompterOverlayPosition),typeof(string),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(bool),typeof(double),typeof(bool)],modifiers: null),
                SerializeHandler = PrompterOverlayStateSerializeHandler
            };

            // Creates the state contract; members come from PrompterOverlayStatePropInit when
            // first needed.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.PrompterOverlayState>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null;
        }
        // Ties the state contract to this context, including when a runtime converter supplied it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
