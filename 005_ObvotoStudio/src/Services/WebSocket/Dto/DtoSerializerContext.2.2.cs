/*
 * Supplies System.Text.Json metadata and direct write paths for the ChatBroadcastPatch and
 * ChatConnectionInformation DTOs as part of the DtoSerializerContext serializer context. Each
 * Create_ method either uses a custom converter found in the options or builds object metadata
 * from three parts: a property initializer, a constructor-parameter table and a serialize handler.
 * It then records this context as the originating resolver. The parameter tables and the object
 * creators must agree on positions, because deserialized values reach the creators as an argument
 * array read by index. The public properties fetch type info from Options on first access and keep
 * it in a backing field.
 */
#pragma warning disable
namespace Obvoto.Studio.Services.WebSocket.Dto
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.Reflection;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    
    internal partial class DtoSerializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
            /// <summary>
            /// Builds the JsonTypeInfo for ChatBroadcastPatch from the options passed in, so that
            /// every property and converter lookup below sees the same options instance.
            /// </summary>
            private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch> Create_ChatBroadcastPatch(global::System.Text.Json.JsonSerializerOptions options)
            {
                // When the options supply a converter for ChatBroadcastPatch, the helper returns
                // type info around that converter. The whole block is then skipped, and none of
                // the property, constructor or serialize-handler metadata below is used.
                if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch> jsonTypeInfo))
                {
                    // Gathers everything the serializer needs to create, read and write a
                    // ChatBroadcastPatch; JsonMetadataServices turns it into type info further
                    // down.
                    var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch>
                    {
                        // With no parameterless creator, deserialization must go through the
                        // parameterized creator below. It first collects the values listed in
                        // ChatBroadcastPatchCtorParamInit into an argument array.
                        ObjectCreator = null,
                        ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch
                        {
                            // Index 0 here must match Position 0 of the BroadcastId entry in
                            // ChatBroadcastPatchCtorParamInit. IsEnabled is absent from the array,
                            // so it is assigned afterwards through its Setter.
                            BroadcastId = (string)args[0],
                        },
                        PropertyMetadataInitializer = _ => ChatBroadcastPatchPropInit(options),
                        ConstructorParameterMetadataInitializer = ChatBroadcastPatchCtorParamInit,
                        ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                        SerializeHandler = ChatBroadcastPatchSerializeHandler,
                    };
    
                    // Combines the options and the collected values into a typed JsonTypeInfo. The
                    // property initializer and the attribute factories are passed as delegates, so
                    // that work happens only when the serializer asks for it.
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch>(options, objectInfo);
                    // A null NumberHandling sets no type-level override, so number handling comes
                    // from the options instead.
                    jsonTypeInfo.NumberHandling = null;
                }
    
                // Set on both paths, including the custom-converter one, so the serializer can
                // tell that this context produced the type info.
                jsonTypeInfo.OriginatingResolver = this;
                return jsonTypeInfo;
            }
            /// <summary>
            /// Describes the two serializable properties of ChatBroadcastPatch in declaration
            /// order: BroadcastId first, then IsEnabled. Each entry pairs a static getter and
            /// setter with the CLR name and a lazy reflection lookup for its attributes.
            /// </summary>
            private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatBroadcastPatchPropInit(global::System.Text.Json.JsonSerializerOptions options)
            {
                // The length must equal the number of entries filled in below; a leftover slot
                // would stay null in the returned array.
                var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[2];

                // BroadcastId is a string accessed through casts of the boxed object, so the same
                // metadata works for any ChatBroadcastPatch instance handed over as object.
                var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    // The flags below describe a public, non-virtual property with no converter,
                    // ignore condition, JsonInclude, extension-data role or JSON name override of
                    // its own, so options-level defaults apply.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch)obj).BroadcastId,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch)obj).BroadcastId = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "BroadcastId",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch).GetProperty("BroadcastId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Creating the property info ties the values above to the options, which can
                // supply the string converter because Converter is left null.
                properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
                // Required means deserializing JSON that lacks this property fails instead of
                // leaving BroadcastId unset.
                properties[0].IsRequired = true;
                // Both flags mark BroadcastId as non-nullable for reading and writing; the
                // serializer enforces this when the options ask it to respect nullable
                // annotations.
                properties[0].IsGetNullable = false;
                properties[0].IsSetNullable = false;

                // IsEnabled is a nullable bool and is not marked required, so JSON without it
                // deserializes with IsEnabled left at its default, null.
                var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool?>
                {
                    // The same flag set as BroadcastId. No nullability flags are set afterwards,
                    // because a bool? may legitimately hold null.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch)obj).IsEnabled,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch)obj).IsEnabled = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsEnabled",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch).GetProperty("IsEnabled", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Fills the last slot, so both slots of the two-element array are filled before it
                // is returned.
                properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool?>(options, info1);
    
                // The order in this array is the order the serializer uses for metadata-driven
                // writing and property matching.
                return properties;
            }
            /// <summary>
            /// Writes a ChatBroadcastPatch straight to the writer, property by property, without
            /// going through the metadata built above.
            /// </summary>
            private void ChatBroadcastPatchSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch value)
            {
                // A null instance becomes the JSON literal null rather than an empty object.
                if (value is null)
                {
                    writer.WriteNullValue();
                    return;
                }
    
                // Every property written below lands inside this single object, which is closed at
                // the end of the method.
                writer.WriteStartObject();
                {
                    // The value is read once into a local so the null check and the write see the
                    // same value.
                    var __value_BroadcastId = ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch)value).BroadcastId;
                    // A null BroadcastId is left out entirely. For example, BroadcastId "b1" with
                    // IsEnabled null yields an object holding only the broadcast id entry.
                    if (__value_BroadcastId != null)
                    {
                        // The JSON key comes from PropName_broadcastId rather than from the
                        // PropertyName string in the metadata.
                        writer.WriteString(PropName_broadcastId, __value_BroadcastId);
                    }
                    // IsEnabled is read the same way: a single read into a local, then a null
                    // check before anything is written.
                    var __value_IsEnabled = ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastPatch)value).IsEnabled;
                    // Only a present value is written, so a patch without IsEnabled produces no
                    // isEnabled key rather than an explicit null.
                    if (__value_IsEnabled != null)
                    {
                        // The property name has to be written first, because the Serialize call
                        // that follows writes only the value.
                        writer.WritePropertyName(PropName_isEnabled);
                        // The value goes through the NullableBoolean type info, so it comes out as
                        // true or false using whatever converter the options assign to bool?.
                        global::System.Text.Json.JsonSerializer.Serialize(writer, __value_IsEnabled, NullableBoolean);
                    }
                }

                // Closes the object opened above; it is reached for every non-null instance.
                writer.WriteEndObject();
            }
            /// <summary>
            /// Lists the values the parameterized creator receives in its argument array; here only
            /// BroadcastId, at index 0.
            /// </summary>
            private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatBroadcastPatchCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
            {
                new()
                {
                    // IsMemberInitializer marks this as a member set in the object initializer
                    // rather than a real constructor parameter. IsNullable false means a JSON null
                    // is not accepted for it.
                    Name = "BroadcastId",
                    ParameterType = typeof(string),
                    Position = 0,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
            };

        /// <summary>
        /// On the first access this asks Options for the ChatConnectionInformation type info and
        /// stores it in _ChatConnectionInformation; later accesses return the stored instance
        /// without another lookup.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation> ChatConnectionInformation =>
            _ChatConnectionInformation ?? (_ChatConnectionInformation = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)));
            /// <summary>
            /// Builds the type info for ChatConnectionInformation; the steps are the same as for
            /// ChatBroadcastPatch, but with seven constructor-fed members.
            /// </summary>
            private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation> Create_ChatConnectionInformation(global::System.Text.Json.JsonSerializerOptions options)
            {
                // If the options provide a converter for this type, that converter takes over and
                // the object metadata below is never built.
                if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation> jsonTypeInfo))
                {
                    // Collects the creator, property initializer, parameter table, attribute
                    // lookup and serialize handler for ChatConnectionInformation.
                    var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation>
                    {
                        // There is no parameterless creator, so deserialization always builds the
                        // object from the argument array.
                        ObjectCreator = null,
                        ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation
                        {
                            // Each index matches the Position of the same name in
                            // ChatConnectionInformationCtorParamInit: 0 ConnectionId, 1 Platform,
                            // 2 DisplayName, 3 IsLive, 4 ViewerCount, 5 IsEnabled, 6 Broadcasts.
                            // The value-type casts unbox, so each slot must hold a boxed bool or
                            // int.
                            ConnectionId = (string)args[0],
                            Platform = (string)args[1],
                            DisplayName = (string)args[2],
                            IsLive = (bool)args[3],
                            ViewerCount = (int)args[4],
                            IsEnabled = (bool)args[5],
                            Broadcasts = (global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation>)args[6],
                        },
                        PropertyMetadataInitializer = _ => ChatConnectionInformationPropInit(options),
                        ConstructorParameterMetadataInitializer = ChatConnectionInformationCtorParamInit,
                        ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                        SerializeHandler = ChatConnectionInformationSerializeHandler,
                    };
    
                    // Turns the collected values into typed ChatConnectionInformation metadata
                    // bound to these options.
                    jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation>(options, objectInfo);
                    // No type-level number handling is set, so the ViewerCount number is read and
                    // written under the options' rules.
                    jsonTypeInfo.NumberHandling = null;
                }
    
                // Records this context as the source of the type info on both paths, as
                // Create_ChatBroadcastPatch also does.
                jsonTypeInfo.OriginatingResolver = this;
                return jsonTypeInfo;
            }
            /// <summary>
            /// Describes all seven properties of ChatConnectionInformation in declaration order.
            /// Every one of them is marked required, so incoming JSON must contain each of them.
            /// </summary>
            private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatConnectionInformationPropInit(global::System.Text.Json.JsonSerializerOptions options)
            {
                // Seven slots, one for each property filled in below; the count must stay in step
                // with the entries.
                var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

                // ConnectionId is read and written through static casts of the boxed instance,
                // like every entry in this method.
                var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    // These flags repeat the pattern of every entry: a public, non-virtual
                    // property with no converter, ignore condition or renamed JSON key of its own.
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).ConnectionId,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).ConnectionId = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ConnectionId",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation).GetProperty("ConnectionId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Binds ConnectionId to the options so the string converter comes from them.
                properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
                // A payload without ConnectionId fails to deserialize.
                properties[0].IsRequired = true;
                // Marks ConnectionId non-nullable on get and set, enforced when the options
                // respect nullable annotations.
                properties[0].IsGetNullable = false;
                properties[0].IsSetNullable = false;

                // Platform follows the same string pattern as ConnectionId: required and
                // non-nullable.
                var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).Platform,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).Platform = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Platform",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation).GetProperty("Platform", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Fills slot 1, which matches the position Platform takes in the constructor
                // parameter table.
                properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
                // Platform must be present in incoming JSON, or deserialization fails.
                properties[1].IsRequired = true;
                properties[1].IsGetNullable = false;
                properties[1].IsSetNullable = false;

                // DisplayName is the third required, non-nullable string.
                var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).DisplayName,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).DisplayName = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "DisplayName",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation).GetProperty("DisplayName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Slot 2 holds DisplayName, in line with its constructor position.
                properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
                // DisplayName must be present in incoming JSON, or deserialization fails.
                properties[2].IsRequired = true;
                properties[2].IsGetNullable = false;
                properties[2].IsSetNullable = false;

                // IsLive is a plain bool, so it cannot be null and needs no nullability flags,
                // only the required flag.
                var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).IsLive,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).IsLive = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsLive",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation).GetProperty("IsLive", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Fills slot 3 with IsLive; the bool converter comes from the options because
                // Converter is null.
                properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);
                // Even though a bool has a default, JSON missing IsLive is rejected rather than
                // read as false.
                properties[3].IsRequired = true;

                // ViewerCount is an int; it is not nullable, so it too carries only the required
                // flag.
                var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).ViewerCount,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).ViewerCount = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "ViewerCount",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation).GetProperty("ViewerCount", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(int), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Fills slot 4 with ViewerCount, matching the index the creator reads it from.
                properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info4);
                // A payload without ViewerCount is rejected rather than taken as zero.
                properties[4].IsRequired = true;

                // IsEnabled here is a non-nullable bool, unlike the bool? of the same name on
                // ChatBroadcastPatch.
                var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).IsEnabled,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).IsEnabled = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "IsEnabled",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation).GetProperty("IsEnabled", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Fills slot 5 with IsEnabled.
                properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info5);
                // IsEnabled must be sent explicitly; there is no fallback to false.
                properties[5].IsRequired = true;

                // Broadcasts is a read-only list of ChatBroadcastInformation; its element handling
                // comes from the collection type info that the options resolve.
                var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation>>
                {
                    IsProperty = true,
                    IsPublic = true,
                    IsVirtual = false,
                    DeclaringType = typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation),
                    Converter = null,
                    Getter = static obj => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).Broadcasts,
                    Setter = static (obj, value) => ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)obj).Broadcasts = value,
                    IgnoreCondition = null,
                    HasJsonInclude = false,
                    IsExtensionData = false,
                    NumberHandling = null,
                    PropertyName = "Broadcasts",
                    JsonPropertyName = null,
                    AttributeProviderFactory = static () => typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation).GetProperty("Broadcasts", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation>), types: global::System.Array.Empty<global::System.Type>(), null),
                };
                // Fills the last slot, so all seven slots hold a property info once this line
                // runs.
                properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation>>(options, info6);
                // The list must be present in the JSON, though it may be empty.
                properties[6].IsRequired = true;
                // A null list is not allowed on get or set when nullable annotations are
                // respected.
                properties[6].IsGetNullable = false;
                properties[6].IsSetNullable = false;
    
                // Returns the seven entries in declaration order.
                return properties;
            }
            /// <summary>
            /// Writes a ChatConnectionInformation directly. Strings and the list are omitted when
            /// null, while the value-typed members are always written.
            /// </summary>
            private void ChatConnectionInformationSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation value)
            {
                // A null instance becomes JSON null and writes no object.
                if (value is null)
                {
                    writer.WriteNullValue();
                    return;
                }
    
                // Opens the single object that holds all seven members; it is closed at the end.
                writer.WriteStartObject();
                {
                    // Each reference-typed member is read once into a local before its null check.
                    var __value_ConnectionId = ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)value).ConnectionId;
                    // A null ConnectionId leaves the key out instead of writing null.
                    if (__value_ConnectionId != null)
                    {
                        // Writes the key from PropName_connectionId with the string value.
                        writer.WriteString(PropName_connectionId, __value_ConnectionId);
                    }
                    // Platform is handled like ConnectionId: written only when it is not null.
                    var __value_Platform = ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)value).Platform;
                    if (__value_Platform != null)
                    {
                        writer.WriteString(PropName_platform, __value_Platform);
                    }
                    // DisplayName is handled like ConnectionId: written only when it is not null.
                    var __value_DisplayName = ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)value).DisplayName;
                    if (__value_DisplayName != null)
                    {
                        writer.WriteString(PropName_displayName, __value_DisplayName);
                    }
                    // IsLive, ViewerCount and IsEnabled have no null state, so they are written
                    // unconditionally.
                    writer.WriteBoolean(PropName_isLive, ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)value).IsLive);
                    // Written as a JSON number. For example, ViewerCount 42 becomes the number 42,
                    // not the string "42".
                    writer.WriteNumber(PropName_viewerCount, ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)value).ViewerCount);
                    // IsEnabled is always present in the output as true or false.
                    writer.WriteBoolean(PropName_isEnabled, ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)value).IsEnabled);
                    // The Broadcasts list is read once before the null check.
                    var __value_Broadcasts = ((global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionInformation)value).Broadcasts;
                    // A null list drops the key. For example, ConnectionId "c1", Platform null,
                    // DisplayName "Main", IsLive true, ViewerCount 42, IsEnabled false and
                    // Broadcasts null give an object with the connection id, display name, true,
                    // 42 and false, and no platform or broadcasts keys.
                    if (__value_Broadcasts != null)
                    {
                        // The key must be written before the list, because the helper that follows
                        // writes only the array value.
                        writer.WritePropertyName(PropName_broadcasts);
                        // The elements are written by
                        // IReadOnlyListChatBroadcastInformationSerializeHandler rather than by a
                        // general Serialize call.
                        IReadOnlyListChatBroadcastInformationSerializeHandler(writer, __value_Broadcasts);
                    }
                }

                // Closes the object for every non-null instance.
                writer.WriteEndObject();
            }
            /// <summary>
            /// Lists the seven members the creator expects in its argument array, indexed by
            /// Position from 0 to 6.
            /// </summary>
            private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatConnectionInformationCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
            {
                new()
                {
                    // Every entry is a non-nullable member initializer. Its Position is the index
                    // the creator reads, so reordering entries here without changing the creator
                    // would assign values to the wrong members.
                    Name = "ConnectionId",
                    ParameterType = typeof(string),
                    Position = 0,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "Platform",
                    ParameterType = typeof(string),
                    Position = 1,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "DisplayName",
                    ParameterType = typeof(string),
                    Position = 2,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "IsLive",
                    ParameterType = typeof(bool),
                    Position = 3,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "ViewerCount",
                    ParameterType = typeof(int),
                    Position = 4,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "IsEnabled",
                    ParameterType = typeof(bool),
                    Position = 5,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
                new()
                {
                    Name = "Broadcasts",
                    ParameterType = typeof(global::System.Collections.Generic.IReadOnlyList<global::Obvoto.Studio.Services.WebSocket.Dto.ChatBroadcastInformation>),
                    Position = 6,
                    IsNullable = false,
                    IsMemberInitializer = true,
                },
            };

        /// <summary>
        /// On the first access this gets the ChatConnectionPatch type info from Options and stores
        /// it in _ChatConnectionPatch; later accesses return the stored value.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionPatch> ChatConnectionPatch =>
            _ChatConnectionPatch ?? (_ChatConnectionPatch = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionPatch>)Options.GetTypeInfo(typeof(global::Obvoto.Studio.Services.WebSocket.Dto.ChatConnectionPatch)));
    }
}
#pragma warning restore
