namespace Obvoto.Prompter.Rendering
{
    public partial class PrompterRenderingJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatMentionData> Create_PrompterChatMentionData(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterChatMentionData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatMentionData> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterChatMentionData>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterChatMentionData((string)args[0], (string)args[1], (string)args[2]),
                    PropertyMetadataInitializer = _ => PrompterChatMentionDataPropInit(options),
                    ConstructorParameterMetadataInitializer = PrompterChatMentionDataCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatMentionData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(string), typeof(string), typeof(string) }, modifiers: null),
                    SerializeHandler = PrompterChatMentionDataSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PrompterChatMentionDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterChatMentionData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterChatMentionData)obj).UserId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserId",
                JsonPropertyName = "userId",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatMentionData).GetProperty("UserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterChatMentionData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterChatMentionData)obj).UserName,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserName",
                JsonPropertyName = "userName",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatMentionData).GetProperty("UserName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterChatMentionData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterChatMentionData)obj).UserLogin,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserLogin",
                JsonPropertyName = "userLogin",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatMentionData).GetProperty("UserLogin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Serialize method used by <see cref="PrompterChatMentionData"/>.
        /// </summary>
        private void PrompterChatMentionDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Rendering.PrompterChatMentionData value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_userId, value.UserId);
            writer.WriteString(PropName_userName, value.UserName);
            writer.WriteString(PropName_userLogin, value.UserLogin);
            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PrompterChatMentionDataCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "UserId",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "UserName",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "UserLogin",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatProvider> PrompterChatProvider
        {
            get => _PrompterChatProvider ?? (_PrompterChatProvider = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatProvider>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterChatProvider)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatProvider> Create_PrompterChatProvider(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterChatProvider>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatProvider> jsonTypeInfo))
            {
                var converter = ExpandConverter(typeof(global::Obvoto.Prompter.Rendering.PrompterChatProvider), new global::System.Text.Json.Serialization.JsonStringEnumConverter<global::Obvoto.Prompter.Rendering.PrompterChatProvider>(), options);
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::Obvoto.Prompter.Rendering.PrompterChatProvider>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatReplyData> PrompterChatReplyData
        {
            get => _PrompterChatReplyData ?? (_PrompterChatReplyData = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatReplyData>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatReplyData> Create_PrompterChatReplyData(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterChatReplyData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatReplyData> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterChatReplyData>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterChatReplyData((string)args[0], (string)args[1], (string)args[2], (string)args[3]),
                    PropertyMetadataInitializer = _ => PrompterChatReplyDataPropInit(options),
                    ConstructorParameterMetadataInitializer = PrompterChatReplyDataCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, new global::System.Type[] { typeof(string), typeof(string), typeof(string), typeof(string) }, modifiers: null),
                    SerializeHandler = PrompterChatReplyDataSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PrompterChatReplyDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];

            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterChatReplyData)obj).ParentMessageId,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ParentMessageId",
                JsonPropertyName = "parentMessageId",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData).GetProperty("ParentMessageId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterChatReplyData)obj).ParentUserLogin,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ParentUserLogin",
                JsonPropertyName = "parentUserLogin",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData).GetProperty("ParentUserLogin", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterChatReplyData)obj).ParentUserName,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ParentUserName",
                JsonPropertyName = "parentUserName",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData).GetProperty("ParentUserName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData),
                Converter = null,
                Getter = static obj => ((global::Obvoto.Prompter.Rendering.PrompterChatReplyData)obj).ParentMessageBody,
                Setter = static (obj, value) => throw new global::System.InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ParentMessageBody",
                JsonPropertyName = "parentMessageBody",
                AttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatReplyData).GetProperty("ParentMessageBody", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Serialize method used by <see cref="PrompterChatReplyData"/>.
        /// </summary>
        private void PrompterChatReplyDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Obvoto.Prompter.Rendering.PrompterChatReplyData value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_parentMessageId, value.ParentMessageId);
            writer.WriteString(PropName_parentUserLogin, value.ParentUserLogin);
            writer.WriteString(PropName_parentUserName, value.ParentUserName);
            writer.WriteString(PropName_parentMessageBody, value.ParentMessageBody);
            writer.WriteEndObject();
        }

        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PrompterChatReplyDataCtorParamInit() => new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[]
        {
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ParentMessageId",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ParentUserLogin",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ParentUserName",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
            new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
            {
                Name = "ParentMessageBody",
                ParameterType = typeof(string),
                Position = 3,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false,
            },
        };

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatStrings> PrompterChatStrings
        {
            get => _PrompterChatStrings ?? (_PrompterChatStrings = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatStrings>)Options.GetTypeInfo(typeof(global::Obvoto.Prompter.Rendering.PrompterChatStrings)));
        }

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatStrings> Create_PrompterChatStrings(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.Prompter.Rendering.PrompterChatStrings>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Obvoto.Prompter.Rendering.PrompterChatStrings> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Obvoto.Prompter.Rendering.PrompterChatStrings>
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.Prompter.Rendering.PrompterChatStrings() { ListAriaLabel = (string)args[0], StatusLive = (string)args[1], StatusOffline = (string)args[2], TotalViewersAriaLabelFormat = (string)args[3], PlatformViewersAriaLabelFormat = (string)args[4], JumpToLatestText = (string)args[5], BadgeSinceFormat = (string)args[6], EmoteProviderFormat = (string)args[7], ReplyFormat = (string)args[8], RemovedMessageText = (string)args[9], StandbyNoAccountText = (string)args[10], StandbyNoAccountHint = (string)args[11], StandbyAddAccountButton = (string)args[12], StandbyOfflineHint = (string)args[13], StandbyLiveHint = (string)args[14], StandbyEndedHint = (string)args[15], StreamEndedFormat = (string)args[16], StreamResumedFormat = (string)args[17] },
                    PropertyMetadataInitializer = _ => PrompterChatStringsPropInit(options),
                    ConstructorParameterMetadataInitializer = PrompterChatStringsCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.Prompter.Rendering.PrompterChatStrings).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = PrompterChatStringsSerializeHandler
                };

                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
