namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto
{
    using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;

    internal partial class RemoteMixerSerializerContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry> Create_WaveCastRoutingLedgerEntry(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry>(options, out JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry
                    {
                        SourceComputerName = ((global::System.String)args[0]),
                        SourceMixId = ((global::System.String)args[1]),
                        SourceMixName = ((global::System.String)args[2]),
                        DestinationComputerName = ((global::System.String)args[3]),
                        DestinationChannelId = ((global::System.String)args[4]),
                        DestinationChannelName = ((global::System.String)args[5]),
                        IsRouted = ((global::System.Boolean)args[6]),
                        ChangedAtUtc = ((global::System.DateTimeOffset)args[7]),
                    },
                    PropertyMetadataInitializer = _ => WaveCastRoutingLedgerEntryPropInit(options),
                    ConstructorParameterMetadataInitializer = WaveCastRoutingLedgerEntryCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<Type>(), null),
                    SerializeHandler = WaveCastRoutingLedgerEntrySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] WaveCastRoutingLedgerEntryPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[8];

            JsonPropertyInfoValues<string> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry)obj).SourceComputerName,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SourceComputerName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetProperty("SourceComputerName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info0);
            properties[0].IsRequired = true;
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            JsonPropertyInfoValues<string> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry)obj).SourceMixId,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SourceMixId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetProperty("SourceMixId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info1);
            properties[1].IsRequired = true;
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            JsonPropertyInfoValues<string> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry)obj).SourceMixName,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SourceMixName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetProperty("SourceMixName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            JsonPropertyInfoValues<string> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry)obj).DestinationComputerName,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DestinationComputerName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetProperty("DestinationComputerName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info3);
            properties[3].IsRequired = true;
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            JsonPropertyInfoValues<string> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry)obj).DestinationChannelId,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DestinationChannelId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetProperty("DestinationChannelId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<Type>(), null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info4);

            JsonPropertyInfoValues<string> info5 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry)obj).DestinationChannelName,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DestinationChannelName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetProperty("DestinationChannelName", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.String), global::System.Array.Empty<Type>(), null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<global::System.String>(options, info5);

            JsonPropertyInfoValues<bool> info6 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry)obj).IsRouted,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsRouted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetProperty("IsRouted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Array.Empty<Type>(), null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<global::System.Boolean>(options, info6);
            properties[6].IsRequired = true;

            JsonPropertyInfoValues<global::System.DateTimeOffset> info7 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry),
                Converter = null,
                Getter = static obj => ((global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry)obj).ChangedAtUtc,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ChangedAtUtc",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry).GetProperty("ChangedAtUtc", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.DateTimeOffset), global::System.Array.Empty<Type>(), null),
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<global::System.DateTimeOffset>(options, info7);
            properties[7].IsRequired = true;

            return properties;
        }

        private void WaveCastRoutingLedgerEntrySerializeHandler(Utf8JsonWriter writer, global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingLedgerEntry? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            {
                string? value_SourceComputerName = value.SourceComputerName;
                if (value_SourceComputerName != null)
                {
                    writer.WriteString(PropName_sourceComputerName, value_SourceComputerName);
                }
            }

            {
                string? value_SourceMixId = value.SourceMixId;
                if (value_SourceMixId != null)
                {
                    writer.WriteString(PropName_sourceMixId, value_SourceMixId);
                }
            }

            {
                string? value_SourceMixName = value.SourceMixName;
                if (value_SourceMixName != null)
                {
                    writer.WriteString(PropName_sourceMixName, value_SourceMixName);
                }
            }

            {
                string? value_DestinationComputerName = value.DestinationComputerName;
                if (value_DestinationComputerName != null)
                {
                    writer.WriteString(PropName_destinationComputerName, value_DestinationComputerName);
                }
            }

            {
                string? value_DestinationChannelId = value.DestinationChannelId;
                if (value_DestinationChannelId != null)
                {
                    writer.WriteString(PropName_destinationChannelId, value_DestinationChannelId);
                }
            }

            {
                string? value_DestinationChannelName = value.DestinationChannelName;
                if (value_DestinationChannelName != null)
                {
                    writer.WriteString(PropName_destinationChannelName, value_DestinationChannelName);
                }
            }

            writer.WriteBoolean(PropName_isRouted, value.IsRouted);
            writer.WriteString(PropName_changedAtUtc, value.ChangedAtUtc);

            writer.WriteEndObject();
        }

        private static JsonParameterInfoValues[] WaveCastRoutingLedgerEntryCtorParamInit() => new JsonParameterInfoValues[]
        {
            new()
            {
                Name = "SourceComputerName",
                ParameterType = typeof(global::System.String),
                Position = 0,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SourceMixId",
                ParameterType = typeof(global::System.String),
                Position = 1,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "SourceMixName",
                ParameterType = typeof(global::System.String),
                Position = 2,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "DestinationComputerName",
                ParameterType = typeof(global::System.String),
                Position = 3,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "DestinationChannelId",
                ParameterType = typeof(global::System.String),
                Position = 4,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "DestinationChannelName",
                ParameterType = typeof(global::System.String),
                Position = 5,
                IsNullable = true,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "IsRouted",
                ParameterType = typeof(global::System.Boolean),
                Position = 6,
                IsNullable = false,
                IsMemberInitializer = true,
            },
            new()
            {
                Name = "ChangedAtUtc",
                ParameterType = typeof(global::System.DateTimeOffset),
                Position = 7,
                IsNullable = false,
                IsMemberInitializer = true,
            },
        };

        public JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution> WaveCastRoutingResolution
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get => _WaveCastRoutingResolution ?? (_WaveCastRoutingResolution = (JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>)Options.GetTypeInfo(typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution)));
        }

        private JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution> Create_WaveCastRoutingResolution(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>(options, out JsonTypeInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>? jsonTypeInfo))
            {
                JsonObjectInfoValues<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution
                    {
                        SourceComputerName = ((global::System.String)args[0]),
                        SourceMixId = ((global::System.String)args[1]),
                        SourceMixName = ((global::System.String)args[2]),
                        DestinationComputerName = ((global::System.String)args[3]),
                        Keep = ((global::System.Boolean)args[4]),
                        DestinationChannelId = ((global::System.String)args[5]),
                        DestinationChannelName = ((global::System.String)args[6]),
                        ResolvedAtUtc = ((global::System.DateTimeOffset)args[7]),
                    },
                    PropertyMetadataInitializer = _ => WaveCastRoutingResolutionPropInit(options),
                    ConstructorParameterMetadataInitializer = WaveCastRoutingResolutionCtorParamInit,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<Type>(), null),
                    SerializeHandler = WaveCastRoutingResolutionSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Obvoto.WaveLink.AppLogic.Datatypes.WaveCast.WaveCastRoutingResolution>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
