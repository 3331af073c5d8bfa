/*
 * Supplies System.Text.Json metadata for four notification records: viewer counts, a chat message,
 * chat scroll state and countdown state. Each type follows the same path. A public property lazily
 * asks Options.GetTypeInfo for the type and caches the cast result, while a Create_ method builds
 * the metadata for a given options instance. Each Create_ method first lets a runtime converter
 * supply the metadata, and otherwise describes the object through a constructor delegate plus the
 * PropInit and CtorParamInit arrays. Every described property's Setter throws, so values reach
 * these objects only through their constructor arguments, which are ordered by parameter Position.
 */
namespace Obvoto.Prompter.Controller.SerializerContext
{
    internal partial class PrompterRenderingNotificationDeserializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// On the first read this calls Options.GetTypeInfo and casts the untyped result to the
        /// generic form, and later reads return the stored field. The cast holds because
        /// GetTypeInfo returns the metadata for exactly the requested type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification> ChatFakeViewerCountsNotification => _ChatFakeViewerCountsNotification ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification));
        /// <summary>
        /// The JsonTypeInfo built here is created against the options passed in, so a different
        /// options instance gets its own metadata from a separate call.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification> Create_ChatFakeViewerCountsNotification(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the helper hands back metadata through its out parameter, that metadata is used
            // unchanged and none of the object description below is built; only
            // OriginatingResolver is still set on it.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification> jsonTypeInfo))
            {
                // ObjectCreator is null because instances are built only through the one-argument
                // constructor. The library collects the parsed "counts" value into args[0], and
                // the delegate casts it back to PrompterPlatformViewerCount[]. SerializeHandler is
                // null, so writing walks the property metadata and its getter instead of using a
                // dedicated writer.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification((global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[])args[0]),
                    PropertyMetadataInitializer = _ => ChatFakeViewerCountsNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatFakeViewerCountsNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[])], modifiers: null),
                    SerializeHandler = null,
                };

                // CreateObjectInfo combines the creator and the initializers into one metadata
                // object. The initializers are passed as delegates, so PropInit and CtorParamInit
                // are not called at this point.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification>(options, objectInfo);
                // A null NumberHandling leaves this type on the options' number handling, so
                // whether quoted numbers are accepted is decided by the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // This is set on both branches, so metadata from a runtime converter and metadata
            // built here both report this context as their resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the single JSON member "counts". JsonPropertyName is the key written and
        /// matched on read. PropertyName "Counts" links the member to the constructor parameter of
        /// the same name in CtorParamInit, which is how the value read for "counts" lands in
        /// args[0].
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatFakeViewerCountsNotificationPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]>()
            {
                // The Setter throws because Counts can only be supplied through the constructor.
                // The library fills constructor-bound members through args, so a normal read does
                // not reach this Setter.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification),
                Converter = null,
                Getter = static (obj) => ((global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification)obj).Counts,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Counts",
                JsonPropertyName = "counts",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification).GetProperty("Counts", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]), [], null),
            };

            // With Converter null, the converter for PrompterPlatformViewerCount[] comes from the
            // options, so Counts is written and read as a JSON array whose element handling the
            // options also resolve.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]>(options, info0);
            // Both flags set to false mark Counts as non-nullable. When the options ask for
            // nullable annotations to be respected, writing a null Counts or reading "counts":
            // null fails instead of passing null through.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// Position 0 is the index into args that the creator delegate reads. HasDefaultValue is
        /// false and DefaultValue is null, so a missing "counts" key passes null for the array
        /// unless the options require constructor parameters. IsNullable false lets a strict
        /// nullability setting reject an explicit null.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatFakeViewerCountsNotificationCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]{
            new()
            {
                Name = "Counts",
                ParameterType = typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Uses the same lazy caching as the other types, here for
        /// ChatMessageGeneratedNotification; the backing field stays null until the first read.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification> ChatMessageGeneratedNotification => _ChatMessageGeneratedNotification ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification> Create_ChatMessageGeneratedNotification(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification> jsonTypeInfo))
            {
                // The creator wraps the single parsed "message" object, cast from args[0] to
                // PrompterIncomingChatMessage. ConstructorAttributeProviderFactory finds the
                // matching constructor by reflection with both public and non-public instance
                // flags, so attribute lookups work even if that constructor is not public.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification((global::Obvoto.Prompter.Rendering.PrompterIncomingChatMessage)args[0]),
                    PropertyMetadataInitializer = _ => ChatMessageGeneratedNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatMessageGeneratedNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(global::Obvoto.Prompter.Rendering.PrompterIncomingChatMessage)], modifiers: null),
                    SerializeHandler = null,
                };

                // Only the element type differs from the viewer-count case; the metadata is
                // assembled the same way.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the one JSON member "message", a nested object whose shape comes from the
        /// options' metadata for PrompterIncomingChatMessage.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatMessageGeneratedNotificationPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Obvoto.Prompter.Rendering.PrompterIncomingChatMessage>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification),
                Converter = null,
                Getter = static (obj) => ((global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification)obj).Message,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = "message",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification).GetProperty("Message", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Obvoto.Prompter.Rendering.PrompterIncomingChatMessage), [], null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Obvoto.Prompter.Rendering.PrompterIncomingChatMessage>(options, info0);
            // As with Counts, these flags mark Message as non-nullable for writing and reading
            // when the options respect nullable annotations.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            return properties;
        }

        /// <summary>
        /// For example, {"message":{…}} puts the parsed message into args[0] and the constructor
        /// receives it, while {} passes null because no default value is stored.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatMessageGeneratedNotificationCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]{
            new()
            {
                Name = "Message",
                ParameterType = typeof(global::Obvoto.Prompter.Rendering.PrompterIncomingChatMessage),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Uses the same lazy caching as the other types, for ChatScrollStateNotification.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatScrollStateNotification> ChatScrollStateNotification => _ChatScrollStateNotification ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatScrollStateNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatScrollStateNotification> Create_ChatScrollStateNotification(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.ChatScrollStateNotification>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.ChatScrollStateNotification> jsonTypeInfo))
            {
                // Three constructor arguments arrive in Position order: args[0] as double, args[1]
                // as bool and args[2] as string. For
                // {"atBottom":false,"scrollFraction":0.25,"selectedMessageId":"m1"} the call is
                // new ChatScrollStateNotification(0.25, false, "m1"). Key order in the JSON does
                // not matter, because each value is placed by parameter position.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.ChatScrollStateNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.ChatScrollStateNotification((double)args[0], (bool)args[1], (string)args[2]),
                    PropertyMetadataInitializer = _ => ChatScrollStateNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = ChatScrollStateNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(double), typeof(bool), typeof(string)], modifiers: null),
                    SerializeHandler = null,
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.ChatScrollStateNotification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes three members with camelCase JSON names. Unlike the other two types, no
        /// nullability flags are changed afterwards. The double and bool members cannot hold null,
        /// and SelectedMessageId keeps the library defaults, in line with IsNullable true on its
        /// constructor parameter.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ChatScrollStateNotificationPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            // ScrollFraction is written as a JSON number. Because NumberHandling is null here, a
            // quoted value such as "0.5" is read only if the options allow numbers in strings.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification),
                Converter = null,
                Getter = static (obj) => ((global::Obvoto.Prompter.Rendering.ChatScrollStateNotification)obj).ScrollFraction,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ScrollFraction",
                JsonPropertyName = "scrollFraction",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification).GetProperty("ScrollFraction", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(double), [], null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info0);

            // AtBottom maps to a JSON true or false literal. Any other token fails to read as
            // bool.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification),
                Converter = null,
                Getter = static (obj) => ((global::Obvoto.Prompter.Rendering.ChatScrollStateNotification)obj).AtBottom,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AtBottom",
                JsonPropertyName = "atBottom",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification).GetProperty("AtBottom", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info1);

            // SelectedMessageId may be null. A JSON null and a missing key both pass null to the
            // constructor.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification),
                Converter = null,
                Getter = static (obj) => ((global::Obvoto.Prompter.Rendering.ChatScrollStateNotification)obj).SelectedMessageId,
                Setter = static (obj, value) => { throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."); },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SelectedMessageId",
                JsonPropertyName = "selectedMessageId",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification).GetProperty("SelectedMessageId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            return properties;
        }

        /// <summary>
        /// Positions 0 to 2 must match the cast order in the creator delegate of
        /// Create_ChatScrollStateNotification. Reordering one without the other would make the
        /// delegate cast an argument to the wrong type and throw. Missing keys fall back to type
        /// defaults: no "scrollFraction" gives 0.0, and no "atBottom" gives false.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] ChatScrollStateNotificationCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]{
            new()
            {
                Name = "ScrollFraction",
                ParameterType = typeof(double),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "AtBottom",
                ParameterType = typeof(bool),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new()
            {
                Name = "SelectedMessageId",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true,
            },
        };

        /// <summary>
        /// Uses the same lazy caching as the other types, for CountdownStateNotification.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.CountdownStateNotification> CountdownStateNotification => _CountdownStateNotification ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.CountdownStateNotification>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.CountdownStateNotification));
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.CountdownStateNotification> Create_CountdownStateNotification(global::System.Text.Json.JsonSerializerOptions options)
        {
            // As for the other types, metadata from a runtime converter takes precedence over the
            // object description built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.CountdownStateNotification>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.CountdownStateNotification> jsonTypeInfo))
            {
                // Four constructor arguments are cast in order: args[0] as bool, args[1] as int,
                // and args[2] and args[3] as strings. ConstructorAttributeProviderFactory looks up
                // a constructor with exactly the parameter list (bool, int, string, string).
                // GetConstructor returns null if that signature no longer exists.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.CountdownStateNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.CountdownStateNotification((bool)args[0], (int)args[1], (string)args[2], (string)args[3]),
                    PropertyMetadataInitializer = _ => CountdownStateNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = CountdownStateNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.CountdownStateNotification).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(bool), typeof(int), typeof(string), typeof(string)], modifiers: null),
                    SerializeHandler = null,
                };

                // The int argument means a JSON number outside the Int32 range, or one with a
                // fractional part, fails to read instead of being truncated or wrapped.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Obvoto.Prompter.Rendering.CountdownStateNotification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
