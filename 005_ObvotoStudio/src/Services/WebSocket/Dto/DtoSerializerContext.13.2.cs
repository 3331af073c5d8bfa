/*
 * Supplies System.Text.Json metadata for read-only lists of enum value, device and property
 * descriptor DTOs, the JSON node types, int, long, their nullable forms and string. Each public
 * property caches a JsonTypeInfo that it fetches through Options, and each Create_ method builds
 * that info. A Create_ method first looks for a matching converter in the options' Converters list
 * and uses it if one is found. Otherwise it uses a built-in converter, or for lists a handler that
 * writes the JSON array directly. Every built info has OriginatingResolver set to this context.
 */
#nullable enable annotations

namespace Obvoto.Studio.Services.WebSocket.Dto
{
    internal partial class DtoSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cached metadata for a read-only list of EnumValueDto, fetched once through Options and
        /// kept in the backing field.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>> IReadOnlyListEnumValueDto
        {
            // The ??= keeps the first non-null result, so later reads skip the Options lookup. The
            // cast cannot fail for a matching type because Options returns the info built for
            // exactly typeof(IReadOnlyList<EnumValueDto>).
            get => _IReadOnlyListEnumValueDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>));
        }

        /// <summary>
        /// Builds the list metadata. A converter registered in the options wins over the built-in
        /// collection handling, so a custom list converter fully replaces the array writer below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>> Create_IReadOnlyListEnumValueDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>> jsonTypeInfo))
            {
                // ObjectCreator is null, so this metadata supplies no way to construct a new list.
                // SerializeHandler gives a direct writer that emits the array without going
                // through a per-element converter lookup.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListEnumValueDtoSerializeHandler,
                };

                // The second type argument tells the serializer the element type, so element
                // metadata is looked up for EnumValueDto when the handler is not used.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>, global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>(options, objectInfo);
                // Default number handling means numbers inside the list follow the options' own
                // setting and no per-type override is added.
                jsonTypeInfo.NumberHandling = default;
            }

            // Records this context as the source of the metadata, including the custom-converter
            // case, so the serializer can tell which resolver produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the list as a JSON array by handing each element to the EnumValueDto writer in
        /// list order. For example, a list of two values gives [ {...}, {...} ], and an empty list
        /// gives [].
        /// </summary>
        private void IReadOnlyListEnumValueDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto>? value)
        {
            // A null list becomes a JSON null rather than an empty array, so readers can tell the
            // two apart.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            // The foreach runs on the list's enumerator, so elements are written in the order it
            // yields them.
            foreach (global::Obvoto.Studio.Services.WebSocket.Dto.EnumValueDto element in value)
            {
                EnumValueDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Builds metadata for a read-only list of DeviceDto the same way as the enum value list: a
        /// matching custom converter first, otherwise collection info with a direct array writer.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto>> Create_IReadOnlyListDeviceDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto>> jsonTypeInfo))
            {
                // No creator is supplied, so this info gives no way to construct the list, and
                // SerializeHandler writes it directly.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListDeviceDtoSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto>, global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto>(options, objectInfo);
                // Leaves number handling at its default so the options' setting applies unchanged.
                jsonTypeInfo.NumberHandling = default;
            }

            // Applies on both branches so converter-based info is also tagged with this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Null gives JSON null. Otherwise each DeviceDto is written inside one array, in
        /// enumeration order, by the DeviceDto writer.
        /// </summary>
        private void IReadOnlyListDeviceDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::Obvoto.Studio.Services.WebSocket.Dto.DeviceDto element in value)
            {
                DeviceDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached metadata for a read-only list of PropertyDescriptorDto, resolved once through
        /// Options on first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>> IReadOnlyListPropertyDescriptorDto
        {
            get => _IReadOnlyListPropertyDescriptorDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>));
        }

        /// <summary>
        /// Same pattern as the other list builders: a registered converter that can handle the list
        /// type takes precedence over the collection info built below.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>> Create_IReadOnlyListPropertyDescriptorDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>> jsonTypeInfo))
            {
                // SerializeHandler points at the array writer below, and ObjectCreator is left
                // null.
                global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>> objectInfo = new()
                {
                    ObjectCreator = null,
                    SerializeHandler = IReadOnlyListPropertyDescriptorDtoSerializeHandler,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateIEnumerableInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>, global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Emits a JSON array of property descriptors, one element per item, using the
        /// PropertyDescriptorDto writer. A null list gives null instead.
        /// </summary>
        private void IReadOnlyListPropertyDescriptorDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            foreach (global::Obvoto.Studio.Services.WebSocket.Dto.PropertyDescriptorDto element in value)
            {
                PropertyDescriptorDtoSerializeHandler(writer, element);
            }

            writer.WriteEndArray();
        }

        /// <summary>
        /// Cached metadata for JsonArray. Like the other properties it goes through Options, so any
        /// converter in the options can change how arrays are handled.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonArray> JsonArray
        {
            get => _JsonArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonArray>)Options.GetTypeInfo(typeof(global::System.Text.Json.Nodes.JsonArray));
        }

        /// <summary>
        /// Falls back to the library's built-in JsonArray converter when no registered converter
        /// claims the type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonArray> Create_JsonArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Text.Json.Nodes.JsonArray>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonArray> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Text.Json.Nodes.JsonArray>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.JsonArrayConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached metadata for the abstract JsonNode base, which covers arrays, objects and values.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonNode> JsonNode
        {
            get => _JsonNode ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonNode>)Options.GetTypeInfo(typeof(global::System.Text.Json.Nodes.JsonNode));
        }

        /// <summary>
        /// Uses the library's JsonNode converter unless the options hold one that can convert
        /// JsonNode.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonNode> Create_JsonNode(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Text.Json.Nodes.JsonNode>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonNode> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Text.Json.Nodes.JsonNode>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.JsonNodeConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached metadata for JsonObject, filled on first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonObject> JsonObject
        {
            get => _JsonObject ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonObject>)Options.GetTypeInfo(typeof(global::System.Text.Json.Nodes.JsonObject));
        }

        /// <summary>
        /// Uses the built-in JsonObject converter unless the options supply a matching one.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonObject> Create_JsonObject(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Text.Json.Nodes.JsonObject>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonObject> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Text.Json.Nodes.JsonObject>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.JsonObjectConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached metadata for JsonValue, filled on first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonValue> JsonValue
        {
            get => _JsonValue ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonValue>)Options.GetTypeInfo(typeof(global::System.Text.Json.Nodes.JsonValue));
        }

        /// <summary>
        /// Uses the built-in JsonValue converter unless a registered converter handles JsonValue.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonValue> Create_JsonValue(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Text.Json.Nodes.JsonValue>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Text.Json.Nodes.JsonValue> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::System.Text.Json.Nodes.JsonValue>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.JsonValueConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached metadata for int, resolved through Options so a custom int converter in the
        /// options is picked up.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Int32
        {
            get => _Int32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));
        }

        /// <summary>
        /// With no custom converter, a plain int such as 42 is written as the JSON number 42 by the
        /// built-in converter.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Create_Int32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached metadata for int?, which is separate from int metadata because the nullable type
        /// has its own converter.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> NullableInt32
        {
            get => _NullableInt32 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?));
        }

        /// <summary>
        /// Builds nullable int metadata around the int converter.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> Create_NullableInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> jsonTypeInfo))
            {
                // GetNullableConverter<int> wraps the int converter found for these options, so a
                // value of 7 writes 7 and a missing value writes null.
                global::System.Text.Json.Serialization.JsonConverter<int?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<int>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached metadata for long, filled on first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long> Int64
        {
            get => _Int64 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long>)Options.GetTypeInfo(typeof(long));
        }

        /// <summary>
        /// Falls back to the built-in long converter when no registered converter claims long.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long> Create_Int64(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<long>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<long>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int64Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached metadata for long?, kept apart from long.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long?> NullableInt64
        {
            get => _NullableInt64 ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long?>)Options.GetTypeInfo(typeof(long?));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long?> Create_NullableInt64(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<long?>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long?> jsonTypeInfo))
            {
                // Wraps the long converter for nullable values: 5 writes 5, and no value writes
                // null.
                global::System.Text.Json.Serialization.JsonConverter<long?> converter = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<long>(options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<long?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Cached metadata for string, which is also the route used by any caller that asks this
        /// context for string info.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> String
        {
            get => _String ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));
        }

        /// <summary>
        /// Uses the built-in string converter unless the options hold one that can convert string.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> Create_String(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<string>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Options used by the base class when the context is created without options of its own;
        /// the value comes from s_defaultOptions.
        /// </summary>
        protected override global::System.Text.Json.JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// With null passed, the base class builds its options from GeneratedSerializerOptions.
        /// </summary>
        public DtoSerializerContext() : base(null)
        {
        }

        /// <summary>
        /// The given options are bound to this context as their type info resolver, so every
        /// Create_ method reads converters from them.
        /// </summary>
        public DtoSerializerContext(global::System.Text.Json.JsonSerializerOptions options) : base(options)
        {
        }

        /// <summary>
        /// Returns true with value metadata wrapping the first matching converter from the options.
        /// It returns false with a null out value when none matches, and callers then build their
        /// own metadata.
        /// </summary>
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(global::System.Text.Json.JsonSerializerOptions options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            // The converter found here handles the whole type, so the metadata is created as plain
            // value info even for list types.
            global::System.Text.Json.Serialization.JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null;
            return false;
        }

        /// <summary>
        /// Scans the options' converters in list order and returns the first that can convert the
        /// type, so with two matches the earlier one wins. Null entries are skipped by the ?.
        /// check.
        /// </summary>
        private static global::System.Text.Json.Serialization.JsonConverter? GetRuntimeConverterForType(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                global::System.Text.Json.Serialization.JsonConverter? converter = options.Converters[i];
                if (converter?.CanConvert(type) == true)
                {
                    // CanConvert was just checked, so validation is turned off to avoid asking the
                    // converter twice.
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        /// <summary>
        /// Turns a converter into one bound to the given type. A factory is asked to create the
        /// concrete converter, and a plain converter is returned unchanged.
        /// </summary>
        private static global::System.Text.Json.Serialization.JsonConverter ExpandConverter(global::System.Type type, global::System.Text.Json.Serialization.JsonConverter converter, global::System.Text.Json.JsonSerializerOptions options, bool validateCanConvert = true)
        {
            // Only runs the check when the caller has not already done so. An incompatible
            // converter gives an InvalidOperationException that names both the converter and the
            // type.
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new global::System.InvalidOperationException(global::System.String.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is global::System.Text.Json.Serialization.JsonConverterFactory factory)
            {
                // The factory builds a converter for this exact type using the same options.
                converter = factory.CreateConverter(type, options)!;
                // A factory that returns null or another factory cannot be used directly as a
                // converter, so this case throws rather than letting the bad result reach the
                // metadata.
                if (converter is null || converter is global::System.Text.Json.Serialization.JsonConverterFactory)
                {
                    throw new global::System.InvalidOperationException(global::System.String.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        /// <inheritdoc/>
        public override global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? GetTypeInfo(global::System.Type type)
        {
            // Looks the type up through Options rather than calling a Create_ method directly, so
            // the options' resolver and any metadata they cache decide the result. For a type the
            // options cannot resolve, info stays null and null is returned instead of an
            // exception.
            Options.TryGetTypeInfo(type, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? info);
            return info;
        }
    }
}
