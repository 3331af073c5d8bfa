/*
 * Supplies System.Text.Json contract metadata and direct JSON writers for five Kick chat models:
 * the chat sender, the message-deleted event, the message reference, the realtime capabilities and
 * the realtime client. For each model, a public property caches a JsonTypeInfo that it gets from
 * Options. Options resolves the type through a Create_ method. Unless a runtime custom converter
 * takes over, that method builds object metadata around three delegates: one that calls the
 * constructor, a property initializer and a constructor-parameter initializer. The serialize
 * handlers write objects straight to a Utf8JsonWriter, and a nested value is written by calling
 * that type's own handler, so {"message":{"id":"x"}} comes out as a chain of handler calls. The
 * obsolete-member warning stays off until the matching restore at the end.
 */
#pragma warning disable CS0618

using System;
using System.Buffers;
using System.Buffers.Text;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Obvoto.Prompter.Models.Chat;
using Obvoto.Prompter.Models.Chat.Kick;

namespace Obvoto.Prompter.Models.Chat.Kick
{
    internal partial class KickJsonContext : System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Builds the four property descriptors for KickChatSender, in the same order the serialize
        /// handler writes them. Each getter casts the boxed instance back to KickChatSender. Each
        /// setter throws, so values read from JSON reach the object only as constructor arguments
        /// listed by KickChatSenderCtorParamInit.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] KickChatSenderPropInit(System.Text.Json.JsonSerializerOptions options)
        {
            // The array length must equal the number of descriptors filled below. A fifth property
            // would need both a larger array and a new slot.
            var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            // Describes Id, an int. No converter is given, so the options resolve the converter
            // for int. No number handling is set, so the options' setting applies, and a quoted
            // number such as "7" is refused under default options.
            var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender)obj).Id,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = "id",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // CreatePropertyInfo binds the descriptor to these options. The Id slot gets no
            // nullability flags because an int cannot be null.
            properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // Username keeps the CLR name "Username" and is read and written under the JSON name
            // "username". The reflection lookup in AttributeProviderFactory runs only when
            // something asks for the property's attributes.
            var info1 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender)obj).Username!,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Username",
                JsonPropertyName = "username",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender).GetProperty("Username", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // The Username descriptor lands in slot 1, matching constructor Position 1.
            properties[1] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            // Setting IsGetNullable and IsSetNullable to false marks Username as non-nullable.
            // When the options respect nullable annotations, a null met while reading or writing
            // this property is rejected instead of passed through.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Slug follows the same pattern as Username: a string read through its getter under
            // the JSON name "slug", and set only through the constructor.
            var info2 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender)obj).Slug!,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Slug",
                JsonPropertyName = "slug",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender).GetProperty("Slug", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            properties[2] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // As with Username, Slug is flagged as non-nullable, so under options that respect
            // nullable annotations a JSON null for "slug" fails.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Identity is a nested KickChatIdentity object. Its own type metadata is resolved from
            // the options when this property is first used.
            var info3 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.KickChatIdentity>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender)obj).Identity,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Identity",
                JsonPropertyName = "identity",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender).GetProperty("Identity", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // Slot 3 holds Identity, paired with constructor Position 3.
            properties[3] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickChatIdentity>(options, info3);
            // Identity is also marked non-nullable, so under annotation-respecting options
            // {"identity":null} is rejected rather than producing a sender without an identity.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // The caller receives all four descriptors. Slots 0 to 3 must all be set by now,
            // because none is checked for null here.
            return properties;
        }

        /// <summary>
        /// Writes a KickChatSender as a fixed-order JSON object without going through the property
        /// descriptors. With Id 7, Username "ann" and Slug "ann", it writes
        /// {"id":7,"username":"ann","slug":"ann","identity":…}, where the identity part comes from
        /// KickChatIdentitySerializeHandler.
        /// </summary>
        private void KickChatSenderSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Models.Chat.Kick.KickChatSender? value)
        {
            // A null sender becomes the JSON literal null, not an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The PropName_ values are pre-encoded property names shared by every handler in the
            // class, so "id" here and "id" in the reference handler use the same name value.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteString(PropName_username, value.Username!);
            writer.WriteString(PropName_slug, value.Slug!);
            // Only the name is written here. The nested handler then writes the whole identity
            // value, including null if Identity is null.
            writer.WritePropertyName(PropName_identity);
            KickChatIdentitySerializeHandler(writer, value.Identity);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lists the four constructor parameters of KickChatSender. Position is the index the
        /// constructor delegate uses in its args array, so the order here must match the
        /// constructor's signature.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] KickChatSenderCtorParamInit() => new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // The Name "Id" pairs this parameter with the Id property, so the JSON "id" value
                // is what arrives in args[0]. HasDefaultValue is false because the constructor
                // declares no default to fall back on.
                Name = "Id",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new()
            {
                Name = "Username",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new()
            {
                Name = "Slug",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new()
            {
                Name = "Identity",
                ParameterType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickChatIdentity),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
        /// <summary>
        /// Gives callers the KickMessageDeletedEvent contract. The first read asks Options to
        /// resolve the type and stores the result in a backing field, so later reads return that
        /// same instance.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent> KickMessageDeletedEvent
        {
            get => _KickMessageDeletedEvent ?? (_KickMessageDeletedEvent = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent)));
        }

        /// <summary>
        /// Builds the contract for KickMessageDeletedEvent against the given options. The object is
        /// created only through its one-argument constructor, since ObjectCreator is null.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent> Create_KickMessageDeletedEvent(System.Text.Json.JsonSerializerOptions options)
        {
            // If TryGetTypeInfoForRuntimeCustomConverter supplies a type info, that one is kept as
            // it is and the object metadata below is never built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent> jsonTypeInfo))
            {
                var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent>
                {
                    // For example, reading {"message":{"id":"x"}} first produces a
                    // KickMessageReference, passes it in as args[0], and then constructs the
                    // event. A missing "message" leaves args[0] as null.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent((global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference)args[0]),
                    PropertyMetadataInitializer = _ => KickMessageDeletedEventPropInit(options),
                    ConstructorParameterMetadataInitializer = KickMessageDeletedEventCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference) }, modifiers: null),
                    SerializeHandler = KickMessageDeletedEventSerializeHandler
                };

                // CreateObjectInfo joins the delegates and initializers into one contract. The
                // property and parameter initializers are kept as delegates and are not run at
                // this point.
                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent>(options, objectInfo);
                // A null NumberHandling leaves number handling to the options. It does not turn
                // off any setting the options carry.
                jsonTypeInfo.NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?);
            }

            // The resolver is recorded on both paths, including the custom-converter path, so
            // every type info this method returns names this context as its origin.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the event's single Message property. Unlike the sender's properties, this one
        /// gets no non-nullable flags, so a null message passes both ways.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] KickMessageDeletedEventPropInit(System.Text.Json.JsonSerializerOptions options)
        {
            // A single slot, because the event exposes only Message.
            var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            // Message is typed as KickMessageReference, so reading and writing it use that type's
            // contract from the options.
            var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent)obj).Message,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Message",
                JsonPropertyName = "message",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent).GetProperty("Message", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // No IsGetNullable or IsSetNullable is set after creation. Together with IsNullable =
            // true on the matching constructor parameter, this lets "message": null pass.
            properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference>(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes {"message":…} for an event. When Message is null, the nested handler writes null,
        /// so the output is {"message":null} rather than omitting the key.
        /// </summary>
        private void KickMessageDeletedEventSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Models.Chat.Kick.KickMessageDeletedEvent? value)
        {
            // A null event writes a bare JSON null, and no object is started.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The start and end calls bracket exactly one property, so a writer that fails between
            // them leaves an unclosed object behind.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_message);
            KickMessageReferenceSerializeHandler(writer, value.Message);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Declares the event constructor's single parameter. It sits at Position 0 to match
        /// args[0] in the constructor delegate.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] KickMessageDeletedEventCtorParamInit() => new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // IsNullable is true here, so a JSON null for "message" is accepted and passed on
                // as a null reference.
                Name = "Message",
                ParameterType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true
            }
        };
        /// <summary>
        /// Caches the KickMessageReference contract the same way the event property does: it
        /// resolves once through Options and then returns the stored instance.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference> KickMessageReference
        {
            get => _KickMessageReference ?? (_KickMessageReference = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference)));
        }

        /// <summary>
        /// Builds the contract for KickMessageReference. It is created through its single string
        /// constructor, and no parameterless creator exists.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference> Create_KickMessageReference(System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime custom converter for KickMessageReference, if the options provide one,
            // replaces everything built in the block below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference> jsonTypeInfo))
            {
                var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference>
                {
                    // args[0] carries the JSON "id" string. For {"id":"abc"}, this calls new
                    // KickMessageReference("abc"), and a missing or null "id" passes null.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference((System.String)args[0]),
                    PropertyMetadataInitializer = _ => KickMessageReferencePropInit(options),
                    ConstructorParameterMetadataInitializer = KickMessageReferenceCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::System.String) }, modifiers: null),
                    SerializeHandler = KickMessageReferenceSerializeHandler
                };

                // The resulting contract is the one that KickMessageDeletedEvent's Message
                // property resolves when it reads or writes a nested reference.
                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?);
            }

            // The resolver is set after the branch so both paths mark this context as the source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the reference's Id property as a nullable string. It is the only descriptor
        /// for this type.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] KickMessageReferencePropInit(System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            // The value type string? leaves Id nullable, and no non-nullable flags follow, unlike
            // Username and Slug.
            var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.String?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference)obj).Id,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = "id",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // After creation, Id keeps its default nullability, so null passes through in both
            // directions.
            properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.String?>(options, info0);

            return properties;
        }

        /// <summary>
        /// Writes {"id":"abc"} for a reference. Utf8JsonWriter.WriteString writes the JSON null
        /// literal for a null string, so a reference with no id comes out as {"id":null}.
        /// </summary>
        private void KickMessageReferenceSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Models.Chat.Kick.KickMessageReference? value)
        {
            // A null reference writes null. This is also the value the event handler emits for an
            // event without a message.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_id, value.Id);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Declares the reference constructor's string parameter at Position 0, which lines up with
        /// args[0] in the constructor delegate.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] KickMessageReferenceCtorParamInit() => new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // IsNullable = true matches the nullable Id property, so "id": null reaches the
                // constructor as null.
                Name = "Id",
                ParameterType = typeof(global::System.String),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true
            }
        };
        /// <summary>
        /// Caches the KickRealtimeCapabilities contract after the first resolution through Options.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities> KickRealtimeCapabilities
        {
            get => _KickRealtimeCapabilities ?? (_KickRealtimeCapabilities = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities)));
        }

        /// <summary>
        /// Builds the contract for KickRealtimeCapabilities. The object is created only through the
        /// constructor that takes an array of KickRealtimeProvider.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities> Create_KickRealtimeCapabilities(System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime converter for KickRealtimeCapabilities, when available, replaces the
            // metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities> jsonTypeInfo))
            {
                var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities>
                {
                    // args[0] is cast to KickRealtimeProvider[], so the JSON array under
                    // "accepted_providers" must be read into that exact array type before the
                    // constructor runs.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities((global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeProvider[])args[0]),
                    PropertyMetadataInitializer = _ => KickRealtimeCapabilitiesPropInit(options),
                    ConstructorParameterMetadataInitializer = KickRealtimeCapabilitiesCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeProvider[]) }, modifiers: null),
                    SerializeHandler = KickRealtimeCapabilitiesSerializeHandler
                };

                // Ties the capabilities contract to these options. The array's element contract is
                // looked up from the same options.
                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?);
            }

            // On either path, the returned contract names this context as its resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Describes the single AcceptedProviders array. It is read under the JSON name
        /// "accepted_providers" and flagged as non-nullable.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] KickRealtimeCapabilitiesPropInit(System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            // The array type itself is the property type, so the options supply the array's
            // contract, and through it the contract for each KickRealtimeProvider element.
            var info0 = new System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeProvider[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities)obj).AcceptedProviders,
                Setter = static (obj, value) => throw new System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default(System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "AcceptedProviders",
                JsonPropertyName = "accepted_providers",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities).GetProperty("AcceptedProviders", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic),
            };
            // Slot 0 pairs with constructor Position 0.
            properties[0] = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeProvider[]>(options, info0);
            // Marking the array as non-nullable means that, under options that respect nullable
            // annotations, "accepted_providers": null is rejected. An empty array [] is still
            // accepted.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes {"accepted_providers":[…]}. The array body, with its brackets and elements, comes
        /// from KickRealtimeProviderArraySerializeHandler.
        /// </summary>
        private void KickRealtimeCapabilitiesSerializeHandler(System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeCapabilities? value)
        {
            // A null capabilities object writes null and skips the array handler.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // Only the name is written here. The array handler that follows writes the whole
            // value, so the two calls must stay in this order.
            writer.WritePropertyName(PropName_accepted_providers);
            KickRealtimeProviderArraySerializeHandler(writer, value.AcceptedProviders);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Declares the capabilities constructor's single array parameter.
        /// </summary>
        private static System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] KickRealtimeCapabilitiesCtorParamInit() => new System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new()
            {
                // IsNullable is false, which matches the non-nullable flags on the
                // AcceptedProviders property.
                Name = "AcceptedProviders",
                ParameterType = typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeProvider[]),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
        /// <summary>
        /// Caches the KickRealtimeClient contract after its first resolution through Options.
        /// </summary>
        public System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient> KickRealtimeClient
        {
            get => _KickRealtimeClient ?? (_KickRealtimeClient = (System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient)));
        }

        /// <summary>
        /// Builds the contract for KickRealtimeClient, which is created through a constructor that
        /// takes two strings.
        /// </summary>
        private System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient> Create_KickRealtimeClient(System.Text.Json.JsonSerializerOptions options)
        {
            // A runtime custom converter, if the options supply one, takes the place of the object
            // metadata.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient>(options, out System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient> jsonTypeInfo))
            {
                var objectInfo = new System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient>
                {
                    // args[0] and args[1] are both cast to string and passed in constructor order.
                    // Their positions come from KickRealtimeClientCtorParamInit, so the two must
                    // agree on which string comes first.
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient((System.String)args[0], (System.String)args[1]),
                    PropertyMetadataInitializer = _ => KickRealtimeClientPropInit(options),
                    ConstructorParameterMetadataInitializer = KickRealtimeClientCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, binder: null, new[] { typeof(global::System.String), typeof(global::System.String) }, modifiers: null),
                    SerializeHandler = KickRealtimeClientSerializeHandler
                };

                // As with the other models, the property and parameter initializers are stored as
                // delegates and run only when the serializer needs them.
                jsonTypeInfo = System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Models.Chat.Kick.KickRealtimeClient>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default(System.Text.Json.Serialization.JsonNumberHandling?);
            }

            // The resolver is set on both paths before the contract is handed back to Options.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS0618
