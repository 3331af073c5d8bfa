/*
 * Describes two configuration records to System.Text.Json through explicit metadata instead of
 * letting the serializer discover their members. For ChatAppearanceRecord, one method builds ten
 * property descriptors whose getters read the record and whose setters throw, and a second lists
 * the matching constructor parameters, so reading JSON collects values and passes them to the
 * constructor. For ChatControlsRecord, a cached property resolves the contract through the
 * context's options, and the create method builds it from a nine-bool constructor, a serialize
 * handler and initializers. Array indexes, parameter Positions and constructor argument order must
 * agree across these pieces.
 */
#pragma warning disable

namespace Obvoto.Prompter.Configuration
{
    using System;
    using System.Reflection;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;

    /// <summary>
    /// Source-generated JSON type metadata and serialization logic for Obvoto.Prompter.Configuration.PrompterSettingsJsonContext.
    /// </summary>
    internal sealed partial class PrompterSettingsJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the ten property descriptors for ChatAppearanceRecord, each bound to the options
        /// passed in, so the result belongs to that options instance. Index order here matches the
        /// Position order in ChatAppearanceRecordCtorParamInit. Adding a record property means
        /// enlarging the array, adding a descriptor and adding a constructor parameter entry, or
        /// the member is never read or written.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatAppearanceRecordPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size must equal the number of descriptors filled below; one more assignment than
            // slots throws IndexOutOfRangeException, and a spare slot stays null.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[10];

            // Each descriptor repeats one pattern: the value type is the generic argument, the
            // getter casts the boxed instance back to the record, and the names point at one CLR
            // property.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // IsProperty, IsPublic and IsVirtual describe the member's shape and are not used
                // to locate it, so they must be kept true to the record by hand.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).FontSize,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "FontSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("FontSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Creating the descriptor with these options ties it to that instance; the same values
            // under different options would give a separate descriptor.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).BackgroundAlphaPercent,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "BackgroundAlphaPercent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("BackgroundAlphaPercent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            // Color values get an explicit converter here instead of the default lookup, so their
            // JSON form is whatever ColorJsonConverter reads and writes.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Windows.UI.Color>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<global::Windows.UI.Color>)ExpandConverter(typeof(global::Windows.UI.Color), new global::Obvoto.Prompter.Helpers.ColorJsonConverter(), options, true),
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).ForegroundColor,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ForegroundColor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("ForegroundColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Windows.UI.Color), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Windows.UI.Color>(options, info2);

            // BackgroundColor uses the same converter setup as ForegroundColor; the two must stay
            // alike so both colors share one JSON format.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Windows.UI.Color>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = (global::System.Text.Json.Serialization.JsonConverter<global::Windows.UI.Color>)ExpandConverter(typeof(global::Windows.UI.Color), new global::Obvoto.Prompter.Helpers.ColorJsonConverter(), options, true),
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).BackgroundColor,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "BackgroundColor",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("BackgroundColor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Windows.UI.Color), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Windows.UI.Color>(options, info3);

            // PrompterFontFamily has no explicit converter, so its JSON shape comes from whatever
            // the options resolve for that type.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterFontFamily>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).FontFamily,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "FontFamily",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("FontFamily", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Obvoto.Prompter.Rendering.PrompterFontFamily), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Rendering.PrompterFontFamily>(options, info4);

            // The remaining int descriptors follow the FontSize pattern exactly; only the getter
            // target, the names and the array slot change.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).LineSpacingPercent,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "LineSpacingPercent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("LineSpacingPercent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info5);

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).MessageSpacingPercent,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "MessageSpacingPercent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("MessageSpacingPercent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info6);

            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).HorizontalMarginPercent,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "HorizontalMarginPercent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("HorizontalMarginPercent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info7);

            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).VerticalMarginPercent,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "VerticalMarginPercent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("VerticalMarginPercent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info8);

            // This last descriptor fills slot 9, matching the constructor parameter at Position 9,
            // the only one of the ten with a default value.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Configuration.ChatAppearanceRecord)obj).BackgroundAlphaPercentForPreview,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "BackgroundAlphaPercentForPreview",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatAppearanceRecord).GetProperty("BackgroundAlphaPercentForPreview", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Slot 9 is the last valid index of the ten-element array, so no slot is left null.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info9);

            // The serializer uses the returned array as the full member list for the record; a
            // property with no descriptor is neither written nor read.
            return properties;
        }

        /// <summary>
        /// Lists the ten constructor parameters of ChatAppearanceRecord in the order the
        /// constructor takes them. Deserialization fills an argument array by Position and matches
        /// each JSON property to a parameter by name, so each Name must equal a property name
        /// above. Being expression-bodied, it builds a new array on every call.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatAppearanceRecordCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // Position 0 lines up with properties[0]; every parameter here and its descriptor
                // share the same index, and breaking that pairing would put values into the wrong
                // constructor arguments.
                Name = "FontSize",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // IsNullable is false for every parameter here, since each is a value type.
                Name = "BackgroundAlphaPercent",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // The declared ParameterType must equal the constructor's real parameter type;
                // Color here must stay in step with the descriptor at index 2.
                Name = "ForegroundColor",
                ParameterType = typeof(global::Windows.UI.Color),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "BackgroundColor",
                ParameterType = typeof(global::Windows.UI.Color),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // HasDefaultValue false on the first nine parameters means a key missing from the
                // JSON leaves that argument at its type's default under default options, for
                // example 0 for an int.
                Name = "FontFamily",
                ParameterType = typeof(global::Obvoto.Prompter.Rendering.PrompterFontFamily),
                Position = 4,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "LineSpacingPercent",
                ParameterType = typeof(int),
                Position = 5,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "MessageSpacingPercent",
                ParameterType = typeof(int),
                Position = 6,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "HorizontalMarginPercent",
                ParameterType = typeof(int),
                Position = 7,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "VerticalMarginPercent",
                ParameterType = typeof(int),
                Position = 8,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                // This parameter is the one that carries a default. Worked case: reading
                // {"FontSize":18} gives FontSize 18, BackgroundAlphaPercentForPreview 50, and 0
                // for the other int parameters under default options.
                Name = "BackgroundAlphaPercentForPreview",
                ParameterType = typeof(int),
                Position = 9,
                HasDefaultValue = true,
                DefaultValue = 50,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract for Obvoto.Prompter.Configuration.ChatControlsRecord.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Configuration.ChatControlsRecord> ChatControlsRecord
        {
            // The first read resolves the contract through Options.GetTypeInfo and stores it in
            // the backing field, so later reads return that same instance; the cast is safe only
            // while the resolver returns the typed JsonTypeInfo for this record.
            get => _ChatControlsRecord ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Configuration.ChatControlsRecord>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Configuration.ChatControlsRecord));
        }

        /// <summary>
        /// Builds the ChatControlsRecord contract for the given options. Either an existing type
        /// info from the runtime-converter check is used, or an object contract is assembled here;
        /// in both cases the result is stamped with this context before it is returned.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Configuration.ChatControlsRecord> Create_ChatControlsRecord(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Only when the check yields no type info does the object contract get built below; a
            // type info it does return skips that whole block.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Configuration.ChatControlsRecord>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Configuration.ChatControlsRecord> jsonTypeInfo))
            {
                // Groups everything the serializer needs to create, fill and write the record, and
                // is passed to CreateObjectInfo below.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Configuration.ChatControlsRecord>
                {
                    // With no parameterless creator, deserialization can only build the record
                    // through the parameterized creator on the next line.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static (args) => new global::Obvoto.Prompter.Configuration.ChatControlsRecord((bool)args[0], (bool)args[1], (bool)args[2], (bool)args[3], (bool)args[4], (bool)args[5], (bool)args[6], (bool)args[7], (bool)args[8]),
                    PropertyMetadataInitializer = _ => ChatControlsRecordPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatControlsRecordCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Configuration.ChatControlsRecord).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(bool), typeof(bool) }, null),
                    SerializeHandler = ChatControlsRecordSerializeHandler,
                };

                // Turns the collected values into the typed contract for these options; after this
                // call the contract exists for both reading and writing the record.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Configuration.ChatControlsRecord>(options, objectInfo);
                // Setting NumberHandling to null explicitly leaves number handling for this type
                // to the options rather than fixing it at type level.
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            // This runs on both branches, so every contract returned from here records this
            // context as its source, including one from the runtime-converter check.
            jsonTypeInfo.OriginatingResolver = this;
            // The returned contract belongs to the options passed in; callers that need it typed
            // go through the cached ChatControlsRecord property above.
            return jsonTypeInfo;
        }
    }
}
