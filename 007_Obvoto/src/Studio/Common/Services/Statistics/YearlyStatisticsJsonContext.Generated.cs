/*
 * Supplies System.Text.Json contracts for three statistics types: DeviceStatistics, DurationRecord
 * and PrompterStatistics. Each Create_ method first defers to a converter registered at runtime in
 * the options. Otherwise it builds an object contract from three parts: a parameterless creator, a
 * property list filled lazily by the matching PropInit method, and a handler that writes an
 * instance straight to a Utf8JsonWriter. The public DurationRecord and PrompterStatistics
 * properties fetch their contract once from the context's Options and cache it in a backing field.
 * Each contract built by a Create_ method names this context as its originating resolver.
 */
namespace Obvoto.Studio.Common.Services.Statistics
{
    internal sealed partial class YearlyStatisticsJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for set of provided options.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("ReflectionAnalysis", "IL3050:RequiresDynamicCode", Justification = "The contract can result in dynamic code being accessed, however the generator has black listed all unsafe types.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "The contract can result in dynamic code being accessed, however the generator has black listed all unsafe types.")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics> Create_DeviceStatistics(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Asks the options whether a converter for DeviceStatistics was registered at runtime.
            // If one was, jsonTypeInfo is built around that converter and everything inside the
            // braces is skipped. Under such options, neither DeviceStatisticsPropInit nor
            // DeviceStatisticsSerializeHandler takes part in reading or writing this type.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics> jsonTypeInfo))
            {
                // Describes DeviceStatistics as a plain object that is created empty and then
                // filled through setters, because no parameterized constructor creator or
                // constructor parameter metadata is supplied. PropertyMetadataInitializer ignores
                // its argument and captures the options passed to this method, so the property
                // list is built against those options when the serializer asks for it. The
                // constructor attribute factory looks up the parameterless instance constructor by
                // reflection when attribute data is requested.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics>
                {
                    // Deserialization uses this lambda to get an empty DeviceStatistics before the
                    // property setters run. DeviceStatistics must therefore keep an accessible
                    // parameterless constructor, or this line stops compiling.
                    ObjectCreator = static () => new global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DeviceStatisticsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = DeviceStatisticsSerializeHandler
                };

                // Only the path without a runtime converter reaches this line. It combines the
                // object description with the options into the final JsonTypeInfo for
                // DeviceStatistics.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics>(options, objectInfo);
                // A null value sets no type-level number handling, so whatever number handling the
                // options carry applies to this type.
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs after either branch, so the returned contract reports this context as its
            // resolver even when a runtime converter produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds the seven property descriptors for DeviceStatistics in a fixed order: Kind, Name,
        /// FirstSeen, LastSeen, DaysConnected, InUseSec, FirmwareUpdates. Each descriptor is stored
        /// at the index matching its place in that order. DeviceStatisticsSerializeHandler writes
        /// the same properties in the same order.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("ReflectionAnalysis", "IL3050:RequiresDynamicCode", Justification = "The JsonPropertyInfo<T> type is never exposed since all options related to it are statically known.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "The JsonPropertyInfo<T> type is never exposed since all options related to it are statically known.")]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DeviceStatisticsPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 7 equals the number of descriptor blocks below. Adding a property means
            // both raising this length and adding a block; assigning properties[7] into an array
            // of 7 would throw IndexOutOfRangeException.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

            // Each descriptor pairs a typed getter and setter with the property's CLR name.
            // JsonPropertyName is null, so on this metadata path the JSON name is derived from
            // PropertyName, after any naming policy the options apply.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                // The getter and setter cast the boxed object to DeviceStatistics, so they work
                // only on instances of that type. The attribute factory finds the property by name
                // and exact type String, with no index parameters.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).Kind,
                Setter = static (global::System.Object obj, global::System.String value) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).Kind = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Kind",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics).GetProperty("Kind", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Binds the Kind values to these options and produces the JsonPropertyInfo stored in
            // slot 0.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Marks Kind as non-nullable for both writing and reading. When the options enable
            // RespectNullableAnnotations, a null Kind on either side raises an error instead of
            // passing through.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Name is described exactly like Kind: a non-nullable string stored in slot 1.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).Name,
                Setter = static (global::System.Object obj, global::System.String value) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // FirstSeen and LastSeen are strings like Kind and Name, but their descriptors are not
            // marked non-nullable afterwards. Their nullability flags stay at the defaults.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).FirstSeen,
                Setter = static (global::System.Object obj, global::System.String value) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).FirstSeen = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FirstSeen",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics).GetProperty("FirstSeen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).LastSeen,
                Setter = static (global::System.Object obj, global::System.String value) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).LastSeen = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LastSeen",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics).GetProperty("LastSeen", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            // DaysConnected is an Int32. Reading a JSON number outside the Int32 range, such as
            // 3000000000, fails with a JsonException instead of being truncated.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).DaysConnected,
                Setter = static (global::System.Object obj, global::System.Int32 value) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).DaysConnected = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DaysConnected",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics).GetProperty("DaysConnected", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            // InUseSec is an Int64, so it can hold counts past the Int32 limit that DaysConnected
            // and FirmwareUpdates cannot. For example, 3000000000 seconds fits here.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).InUseSec,
                Setter = static (global::System.Object obj, global::System.Int64 value) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).InUseSec = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InUseSec",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics).GetProperty("InUseSec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Int64), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info5);

            // FirmwareUpdates, another Int32, fills the last slot, index 6, which completes the
            // array.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).FirmwareUpdates,
                Setter = static (global::System.Object obj, global::System.Int32 value) => ((global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics)obj).FirmwareUpdates = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FirmwareUpdates",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics).GetProperty("FirmwareUpdates", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info6);

            return properties;
        }

        /// <summary>
        /// Writes a DeviceStatistics directly to the writer without consulting the property
        /// descriptors. The serializer may use this handler in place of the metadata path, so a
        /// property added in DeviceStatisticsPropInit must also be written here. Otherwise the two
        /// paths produce different JSON.
        /// </summary>
        private void DeviceStatisticsSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Common.Services.Statistics.DeviceStatistics? value)
        {
            // A null instance becomes the JSON null literal, not an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Writes the fields in descriptor order: the four strings first, then the three
            // numbers.
            writer.WriteStartObject();
            // Names come from the PropName_ fields rather than from the descriptors' PropertyName,
            // so this handler writes the same names whatever naming policy the options hold.
            // WriteString writes a JSON null when the string value is null.
            writer.WriteString(PropName_kind, value.Kind);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_firstSeen, value.FirstSeen);
            writer.WriteString(PropName_lastSeen, value.LastSeen);
            // WriteNumber emits bare JSON numbers. For example, DaysConnected 3 and InUseSec 7200
            // are written as 3 and 7200, not as quoted strings.
            writer.WriteNumber(PropName_daysConnected, value.DaysConnected);
            writer.WriteNumber(PropName_inUseSec, value.InUseSec);
            writer.WriteNumber(PropName_firmwareUpdates, value.FirmwareUpdates);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.DurationRecord> DurationRecord
        {
            // The first read asks the context's Options for the DurationRecord contract, casts it,
            // and stores it in _DurationRecord. Later reads return the stored value without
            // another lookup. The cast throws InvalidCastException if the options return a
            // contract of any other type for DurationRecord.
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("ReflectionAnalysis", "IL3050:RequiresDynamicCode", Justification = "The JsonSerializerOptions instance is required to be dynamic in this context.")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "The JsonSerializerOptions instance is required to be dynamic in this context.")]
            get => _DurationRecord ?? (_DurationRecord = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.DurationRecord>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Common.Services.Statistics.DurationRecord)));
        }


        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("ReflectionAnalysis", "IL3050:RequiresDynamicCode", Justification = "The contract can result in dynamic code being accessed, however the generator has black listed all unsafe types.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "The contract can result in dynamic code being accessed, however the generator has black listed all unsafe types.")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.DurationRecord> Create_DurationRecord(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Runs the same runtime-converter check as for DeviceStatistics. If DurationRecord has
            // a runtime converter in the options, the object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Common.Services.Statistics.DurationRecord>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.DurationRecord> jsonTypeInfo))
            {
                // DurationRecord is likewise created empty through its parameterless constructor
                // and then filled via setters. Its property list comes from
                // DurationRecordPropInit, bound to the options captured here.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Common.Services.Statistics.DurationRecord>
                {
                    // Deserialization uses this lambda to create the instance it then fills with
                    // Sec and Date.
                    ObjectCreator = () => new global::Obvoto.Studio.Common.Services.Statistics.DurationRecord(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => DurationRecordPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DurationRecord).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = DurationRecordSerializeHandler
                };

                // Reached only when no runtime converter was found. The null NumberHandling on the
                // next line again leaves number handling to the options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Common.Services.Statistics.DurationRecord>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // As for DeviceStatistics, both branches end by recording this context as the resolver
            // that produced the contract.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Builds two descriptors: Sec at index 0 and Date at index 1. This matches the order in
        /// which DurationRecordSerializeHandler writes them.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("ReflectionAnalysis", "IL3050:RequiresDynamicCode", Justification = "The JsonPropertyInfo<T> type is never exposed since all options related to it are statically known.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "The JsonPropertyInfo<T> type is never exposed since all options related to it are statically known.")]
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] DurationRecordPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 2 must equal the number of descriptors assigned below.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

            // Sec is an Int64. A JSON value with a fraction, such as 1.5, cannot be read into it,
            // so reading it fails instead of rounding.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DurationRecord),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DurationRecord)obj).Sec,
                Setter = static (global::System.Object obj, global::System.Int64 value) => ((global::Obvoto.Studio.Common.Services.Statistics.DurationRecord)obj).Sec = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Sec",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DurationRecord).GetProperty("Sec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Int64), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Binds the Sec values to these options and stores the result in slot 0.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info0);

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Studio.Common.Services.Statistics.DurationRecord),
                Converter = null,
                Getter = static (global::System.Object obj) => ((global::Obvoto.Studio.Common.Services.Statistics.DurationRecord)obj).Date,
                Setter = static (global::System.Object obj, global::System.String value) => ((global::Obvoto.Studio.Common.Services.Statistics.DurationRecord)obj).Date = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Date",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.DurationRecord).GetProperty("Date", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Date is a string stored in slot 1. The next two lines mark it non-nullable, like
            // Kind.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // With RespectNullableAnnotations enabled in the options, a null Date is rejected both
            // when writing and when reading.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes DurationRecord directly to the writer. For Sec = 90 and Date = null, it writes an
        /// object holding the number 90 under the Sec name, followed by a JSON null under the Date
        /// name.
        /// </summary>
        private void DurationRecordSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Common.Services.Statistics.DurationRecord? value)
        {
            // A null DurationRecord is written as the JSON null literal.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Writes the fields in descriptor order: Sec first as a bare number, then Date as a
            // string.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_sec, value.Sec);
            writer.WriteString(PropName_date, value.Date);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics> PrompterStatistics
        {
            // Uses the same lazy caching as the DurationRecord property. The first read resolves
            // the PrompterStatistics contract through Options and keeps it in _PrompterStatistics.
            // Later reads return the kept value.
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("ReflectionAnalysis", "IL3050:RequiresDynamicCode", Justification = "The JsonSerializerOptions instance is required to be dynamic in this context.")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "The JsonSerializerOptions instance is required to be dynamic in this context.")]
            get => _PrompterStatistics ?? (_PrompterStatistics = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics)));
        }


        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("ReflectionAnalysis", "IL3050:RequiresDynamicCode", Justification = "The contract can result in dynamic code being accessed, however the generator has black listed all unsafe types.")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("AotAnalysis", "IL3050:RequiresDynamicCode", Justification = "The contract can result in dynamic code being accessed, however the generator has black listed all unsafe types.")]
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics> Create_PrompterStatistics(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Applies the same two-branch pattern to PrompterStatistics. A runtime converter in
            // the options takes precedence over the object description.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics> jsonTypeInfo))
            {
                // PrompterStatistics gets the same kind of description: parameterless
                // construction, properties from PrompterStatisticsPropInit bound to these options,
                // and PrompterStatisticsSerializeHandler as its direct writer.
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics>
                {
                    // Deserialization uses this lambda to create the empty PrompterStatistics that
                    // the setters then fill.
                    ObjectCreator = static () => new global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PrompterStatisticsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PrompterStatisticsSerializeHandler
                };

                // Builds the PrompterStatistics contract from the description when no runtime
                // converter applies. The null NumberHandling defers to the options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Common.Services.Statistics.PrompterStatistics>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Both branches end by naming this context as the originating resolver, as for the
            // other two types.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
