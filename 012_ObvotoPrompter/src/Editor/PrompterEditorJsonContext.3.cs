/*
 * Supplies System.Text.Json metadata for several editor notification types, so they can be written
 * and read through this context's JsonTypeInfo objects. Each public typed property fetches its
 * JsonTypeInfo from Options on first use and caches it in a backing field. Each Create_ method
 * builds an object description from four callbacks: a constructor-based creator, a property
 * initializer, a constructor-parameter initializer and a direct serialize handler. Every property
 * setter throws, so deserialization can fill values only through the constructor, matched by
 * parameter position and name. The serialize handlers write JSON directly, using pre-encoded
 * camelCase property names.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Reflection;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.Prompter.Editor
{
    public partial class PrompterEditorJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Describes the three constructor parameters of the log notification. Position sets the
        /// index of each value in the args array that the constructor delegate reads, so Level is
        /// 0, Message is 1 and Tag is 2. Only Message and Tag are marked nullable, and none of them
        /// declares a default value.
        /// </summary>
        private static JsonParameterInfoValues[] LogNotificationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // Name ties this parameter to the property of the same name, matched
                // case-insensitively. If a constructor parameter is renamed without renaming the
                // property, the incoming JSON value no longer reaches the constructor.
                Name = "Level",
                ParameterType = typeof(EditorLogLevel),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Message",
                ParameterType = typeof(string),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true
            },
            new JsonParameterInfoValues
            {
                Name = "Tag",
                ParameterType = typeof(string),
                Position = 2,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true
            }
        };
        /// <summary>
        /// On first read, Options resolves the metadata and the result is cached in
        /// _PresentNotification, so later reads skip the lookup. The cast assumes Options returns
        /// typed info for PresentNotification.
        /// </summary>
        public JsonTypeInfo<PresentNotification> PresentNotification => _PresentNotification ?? (_PresentNotification = (JsonTypeInfo<PresentNotification>)Options.GetTypeInfo(typeof(PresentNotification)));
        /// <summary>
        /// Builds the metadata that Options uses for PresentNotification. The options object passed
        /// in is captured by the property initializer, so property infos are created against the
        /// same options.
        /// </summary>
        private JsonTypeInfo<PresentNotification> Create_PresentNotification(JsonSerializerOptions options)
        {
            // If the options carry a converter for PresentNotification at runtime, the type info
            // comes from that converter and the object description below is skipped entirely.
            if (!TryGetTypeInfoForRuntimeCustomConverter<PresentNotification>(options, out JsonTypeInfo<PresentNotification> jsonTypeInfo))
            {
                // ObjectCreator is null because instances are built only through the one-string
                // constructor. For example, reading {"deviceId":"abc"} fills args[0] with "abc"
                // and calls new PresentNotification("abc").
                JsonObjectInfoValues<PresentNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new PresentNotification((System.String)args[0]),
                    PropertyMetadataInitializer = _ => PresentNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = PresentNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(PresentNotification).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, [typeof(System.String)], null),
                    SerializeHandler = PresentNotificationSerializeHandler
                };

                // Setting NumberHandling to null leaves number handling to whatever the options
                // specify instead of fixing it for this type.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PresentNotification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // This runs on both branches, so the type info always records this context as its
            // resolver, including when a runtime converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Returns a one-element array describing DeviceId. The getter is used when serialization
        /// goes through the metadata rather than the direct handler. The setter throws, so a value
        /// can only be set through the constructor.
        /// </summary>
        private static JsonPropertyInfo[] PresentNotificationPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            // PropertyName is the CLR name and JsonPropertyName is the text written to and read
            // from JSON. A DeviceId of "abc" appears as "deviceId":"abc".
            JsonPropertyInfoValues<System.String> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PresentNotification),
                Converter = null,
                Getter = static obj => ((PresentNotification)obj).DeviceId,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DeviceId",
                JsonPropertyName = "deviceId",
                AttributeProviderFactory = () => typeof(PresentNotification).GetProperty("DeviceId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.String), [], null),
            };

            // Binds the description to the given options. This produces a JsonPropertyInfo that
            // the library can use for both reading and writing.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            return properties;
        }
        /// <summary>
        /// Writes PresentNotification without going through the property metadata. A null instance
        /// becomes the JSON literal null rather than an empty object.
        /// </summary>
        private void PresentNotificationSerializeHandler(Utf8JsonWriter writer, PresentNotification value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // PropName_deviceId holds the already-encoded name, so it is not escaped on each
            // write. A null DeviceId is written as "deviceId":null.
            writer.WriteString(PropName_deviceId, value.DeviceId);
            writer.WriteEndObject();
        }
        /// <summary>
        /// A single string parameter at position 0. It is nullable, so a missing or null deviceId
        /// can reach the constructor as null.
        /// </summary>
        private static JsonParameterInfoValues[] PresentNotificationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "DeviceId",
                ParameterType = typeof(string),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = true
            }
        };
        /// <summary>
        /// Cached lookup of the ScrollChangedNotification metadata. It works the same way as the
        /// PresentNotification property.
        /// </summary>
        public JsonTypeInfo<ScrollChangedNotification> ScrollChangedNotification => _ScrollChangedNotification ?? (_ScrollChangedNotification = (JsonTypeInfo<ScrollChangedNotification>)Options.GetTypeInfo(typeof(ScrollChangedNotification)));
        /// <summary>
        /// Builds ScrollChangedNotification metadata, or falls back to a runtime converter if the
        /// options register one.
        /// </summary>
        private JsonTypeInfo<ScrollChangedNotification> Create_ScrollChangedNotification(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ScrollChangedNotification>(options, out JsonTypeInfo<ScrollChangedNotification> jsonTypeInfo))
            {
                // The constructor delegate unboxes args[0] as a double. For example,
                // {"scrollTop":120.5} reaches the constructor as new
                // ScrollChangedNotification(120.5).
                JsonObjectInfoValues<ScrollChangedNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new ScrollChangedNotification((System.Double)args[0]),
                    PropertyMetadataInitializer = _ => ScrollChangedNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = ScrollChangedNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(ScrollChangedNotification).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, [typeof(System.Double)], null),
                    SerializeHandler = ScrollChangedNotificationSerializeHandler
                };

                // Creates the object info from the description, with number handling inherited
                // from the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ScrollChangedNotification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as the originating resolver on both paths.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes ScrollTop as a read-only double, named "scrollTop" in JSON. Assigning it
        /// through the metadata setter throws InvalidOperationException.
        /// </summary>
        private static JsonPropertyInfo[] ScrollChangedNotificationPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            JsonPropertyInfoValues<System.Double> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ScrollChangedNotification),
                Converter = null,
                Getter = static obj => ((ScrollChangedNotification)obj).ScrollTop,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ScrollTop",
                JsonPropertyName = "scrollTop",
                AttributeProviderFactory = () => typeof(ScrollChangedNotification).GetProperty("ScrollTop", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Double), [], null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            return properties;
        }
        /// <summary>
        /// Writes a ScrollChangedNotification as {"scrollTop":n}, or null for a null instance.
        /// </summary>
        private void ScrollChangedNotificationSerializeHandler(Utf8JsonWriter writer, ScrollChangedNotification value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // WriteNumber writes the double as-is. A NaN or infinite ScrollTop makes
            // Utf8JsonWriter throw ArgumentException, because this handler does not apply named
            // floating-point handling.
            writer.WriteNumber(PropName_scrollTop, value.ScrollTop);
            writer.WriteEndObject();
        }
        private static JsonParameterInfoValues[] ScrollChangedNotificationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // The parameter is marked non-nullable because double is a value type. A JSON null
                // for scrollTop therefore cannot be passed to it.
                Name = "ScrollTop",
                ParameterType = typeof(double),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
        /// <summary>
        /// Cached lookup of the SelectionChangedNotification metadata through Options.
        /// </summary>
        public JsonTypeInfo<SelectionChangedNotification> SelectionChangedNotification => _SelectionChangedNotification ?? (_SelectionChangedNotification = (JsonTypeInfo<SelectionChangedNotification>)Options.GetTypeInfo(typeof(SelectionChangedNotification)));
        /// <summary>
        /// Builds SelectionChangedNotification metadata around a two-int constructor.
        /// </summary>
        private JsonTypeInfo<SelectionChangedNotification> Create_SelectionChangedNotification(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<SelectionChangedNotification>(options, out JsonTypeInfo<SelectionChangedNotification> jsonTypeInfo))
            {
                // The args order follows the constructor parameter positions: index 0 is Position
                // and index 1 is Selection. Reading {"position":5,"selection":3} calls new
                // SelectionChangedNotification(5, 3). Swapping the positions in
                // SelectionChangedNotificationCtorParamInit would swap the values.
                JsonObjectInfoValues<SelectionChangedNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new SelectionChangedNotification((System.Int32)args[0], (System.Int32)args[1]),
                    PropertyMetadataInitializer = _ => SelectionChangedNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = SelectionChangedNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(SelectionChangedNotification).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, [typeof(System.Int32), typeof(System.Int32)], null),
                    SerializeHandler = SelectionChangedNotificationSerializeHandler
                };

                // Number handling is left to the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<SelectionChangedNotification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes two int properties. The order of the array is the order in which
        /// metadata-based serialization writes them.
        /// </summary>
        private static JsonPropertyInfo[] SelectionChangedNotificationPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

            // Position is written as "position". Its setter throws, so it is filled only by the
            // constructor.
            JsonPropertyInfoValues<System.Int32> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SelectionChangedNotification),
                Converter = null,
                Getter = static obj => ((SelectionChangedNotification)obj).Position,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Position",
                JsonPropertyName = "position",
                AttributeProviderFactory = () => typeof(SelectionChangedNotification).GetProperty("Position", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Int32), [], null),
            };

            // Selection is written as "selection", with the same read-only rule as Position.
            JsonPropertyInfoValues<System.Int32> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(SelectionChangedNotification),
                Converter = null,
                Getter = static obj => ((SelectionChangedNotification)obj).Selection,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Selection",
                JsonPropertyName = "selection",
                AttributeProviderFactory = () => typeof(SelectionChangedNotification).GetProperty("Selection", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Int32), [], null),
            };

            // Both infos are created against the same options, so they share naming and number
            // settings.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            return properties;
        }
        /// <summary>
        /// Writes a SelectionChangedNotification as {"position":p,"selection":s}, or null for a
        /// null instance.
        /// </summary>
        private void SelectionChangedNotificationSerializeHandler(Utf8JsonWriter writer, SelectionChangedNotification value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // The direct writer emits position before selection, matching the order of the
            // property array.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_position, value.Position);
            writer.WriteNumber(PropName_selection, value.Selection);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Positions 0 and 1 must match the constructor's parameter order and the args indexes used
        /// by the creator delegate.
        /// </summary>
        private static JsonParameterInfoValues[] SelectionChangedNotificationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                Name = "Position",
                ParameterType = typeof(int),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            },
            new JsonParameterInfoValues
            {
                Name = "Selection",
                ParameterType = typeof(int),
                Position = 1,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
        /// <summary>
        /// Cached lookup of the ShortcutNotification metadata through Options.
        /// </summary>
        public JsonTypeInfo<ShortcutNotification> ShortcutNotification => _ShortcutNotification ?? (_ShortcutNotification = (JsonTypeInfo<ShortcutNotification>)Options.GetTypeInfo(typeof(ShortcutNotification)));
        /// <summary>
        /// Builds ShortcutNotification metadata. The single constructor parameter is an
        /// EditorShortcut.
        /// </summary>
        private JsonTypeInfo<ShortcutNotification> Create_ShortcutNotification(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ShortcutNotification>(options, out JsonTypeInfo<ShortcutNotification> jsonTypeInfo))
            {
                // The creator casts args[0] to EditorShortcut and passes it to the one-argument
                // constructor.
                JsonObjectInfoValues<ShortcutNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new ShortcutNotification((EditorShortcut)args[0]),
                    PropertyMetadataInitializer = _ => ShortcutNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = ShortcutNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(ShortcutNotification).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, [typeof(EditorShortcut)], null),
                    SerializeHandler = ShortcutNotificationSerializeHandler
                };

                // Number handling for the notification is left unset here. Any number handling
                // inside the shortcut value comes from its own metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ShortcutNotification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the Shortcut property, named "shortcut" in JSON. Its Converter is null, so the
        /// property info is built for the EditorShortcut type against these options.
        /// </summary>
        private static JsonPropertyInfo[] ShortcutNotificationPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            JsonPropertyInfoValues<EditorShortcut> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ShortcutNotification),
                Converter = null,
                Getter = static obj => ((ShortcutNotification)obj).Shortcut,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Shortcut",
                JsonPropertyName = "shortcut",
                AttributeProviderFactory = () => typeof(ShortcutNotification).GetProperty("Shortcut", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(EditorShortcut), [], null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            return properties;
        }
        /// <summary>
        /// Writes a ShortcutNotification as {"shortcut":...}, or null for a null instance.
        /// </summary>
        private void ShortcutNotificationSerializeHandler(Utf8JsonWriter writer, ShortcutNotification value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The property name has to be written before the nested value, because the nested
            // serializer writes only the value.
            writer.WritePropertyName(PropName_shortcut);
            // Hands the nested value to the EditorShortcut type info from this context. The
            // shortcut's JSON shape is therefore whatever that metadata defines, and changing it
            // changes this object's output.
            JsonSerializer.Serialize(writer, value.Shortcut, EditorShortcut);
            writer.WriteEndObject();
        }
        private static JsonParameterInfoValues[] ShortcutNotificationCtorParamInit() => new JsonParameterInfoValues[]
        {
            new JsonParameterInfoValues
            {
                // A single EditorShortcut parameter at position 0, marked non-nullable and without
                // a default value.
                Name = "Shortcut",
                ParameterType = typeof(EditorShortcut),
                Position = 0,
                HasDefaultValue = false,
                DefaultValue = null,
                IsNullable = false
            }
        };
        /// <summary>
        /// Cached lookup of the ZoomChangedNotification metadata through Options.
        /// </summary>
        public JsonTypeInfo<ZoomChangedNotification> ZoomChangedNotification => _ZoomChangedNotification ?? (_ZoomChangedNotification = (JsonTypeInfo<ZoomChangedNotification>)Options.GetTypeInfo(typeof(ZoomChangedNotification)));
        /// <summary>
        /// Builds ZoomChangedNotification metadata around a one-double constructor, unless the
        /// options register a runtime converter for the type.
        /// </summary>
        private JsonTypeInfo<ZoomChangedNotification> Create_ZoomChangedNotification(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ZoomChangedNotification>(options, out JsonTypeInfo<ZoomChangedNotification> jsonTypeInfo))
            {
                // The creator unboxes args[0] as a double. For example, {"zoom":1.25} calls new
                // ZoomChangedNotification(1.25).
                JsonObjectInfoValues<ZoomChangedNotification> objectInfo = new()
                {
                    ObjectCreator = null,
                    ObjectWithParameterizedConstructorCreator = static args => new ZoomChangedNotification((System.Double)args[0]),
                    PropertyMetadataInitializer = _ => ZoomChangedNotificationPropInit(options),
                    ConstructorParameterMetadataInitializer = ZoomChangedNotificationCtorParamInit,
                    ConstructorAttributeProviderFactory = () => typeof(ZoomChangedNotification).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, [typeof(System.Double)], null),
                    SerializeHandler = ZoomChangedNotificationSerializeHandler
                };

                // Number handling is inherited from the options, the same as for the other
                // notifications.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<ZoomChangedNotification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as the resolver on both paths.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes Zoom as a read-only double written as "zoom". Its setter throws, so a value
        /// enters only through the constructor.
        /// </summary>
        private static JsonPropertyInfo[] ZoomChangedNotificationPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[1];

            JsonPropertyInfoValues<System.Double> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(ZoomChangedNotification),
                Converter = null,
                Getter = static obj => ((ZoomChangedNotification)obj).Zoom,
                Setter = static (obj, value) => throw new InvalidOperationException("Setting init-only properties is not supported in source generation mode."),
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Zoom",
                JsonPropertyName = "zoom",
                AttributeProviderFactory = () => typeof(ZoomChangedNotification).GetProperty("Zoom", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(System.Double), [], null),
            };

            // Creates the single property info and returns the one-element array to the metadata
            // initializer.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            return properties;
        }
    }
}
