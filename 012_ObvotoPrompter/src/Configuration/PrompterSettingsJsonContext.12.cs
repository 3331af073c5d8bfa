/*
 * Supplies System.Text.Json metadata and write handlers for Windows.Foundation.Size,
 * Windows.UI.Color, int, int?, string and uint, so the serializer can use this context as its type
 * resolver. Each public property caches a JsonTypeInfo fetched through Options, and each Create_
 * method builds that info. Every Create_ method first asks TryGetTypeInfoForRuntimeCustomConverter
 * whether a converter in options.Converters claims the type; only when none does does it fall back
 * to built-in metadata. For the two structs, a PropInit method describes each member for the
 * reading path, and a SerializeHandler writes the object directly for the fast writing path.
 */
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS8602
#pragma warning disable CS8604
#nullable disable warnings

namespace Obvoto.Prompter.Configuration;
    internal sealed partial class PrompterSettingsJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the member metadata that the serializer uses to read and write Size through
        /// options. The array index fixes the order of the members: Width, Height, IsEmpty, _width,
        /// _height.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SizePropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length of 5 must match the number of slots filled below, or the serializer would
            // receive a null entry.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] array = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double> info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                // Null Converter, IgnoreCondition and NumberHandling leave those choices to
                // options. A null JsonPropertyName means PropertyName is used as it stands,
                // subject to any naming policy.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.Foundation.Size),
                Converter = null,
                Getter = (object obj) => ((global::Windows.Foundation.Size)obj).Width,
                Setter = delegate(object obj, double value)
                {
                    // Size is a struct and arrives boxed as object. Unbox gives a reference into
                    // the box, so the write lands on the boxed value; a cast would set a copy and
                    // the value would be lost.
                    global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Windows.Foundation.Size>(obj).Width = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Width",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.Foundation.Size).GetProperty("Width", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Wraps the Width description in a JsonPropertyInfo that is tied to options and stores
            // it in slot 0.
            array[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info);
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double> info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.Foundation.Size),
                Converter = null,
                Getter = (object obj) => ((global::Windows.Foundation.Size)obj).Height,
                Setter = delegate(object obj, double value)
                {
                    // Writes into the boxed value in place, for the same reason as the Width
                    // setter.
                    global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Windows.Foundation.Size>(obj).Height = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Height",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.Foundation.Size).GetProperty("Height", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null)
            };
            array[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info2);
            // IsEmpty is a bool with a getter and no setter. It can be written out, but an
            // "IsEmpty" value in incoming JSON cannot be stored.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.Foundation.Size),
                Converter = null,
                Getter = (object obj) => ((global::Windows.Foundation.Size)obj).IsEmpty,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsEmpty",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.Foundation.Size).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            array[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);
            // _width and _height are described as public float fields rather than properties.
            // IsProperty is false, and the attribute lookup below uses GetField instead of
            // GetProperty.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float> info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.Foundation.Size),
                Converter = null,
                Getter = (object obj) => ((global::Windows.Foundation.Size)obj)._width,
                Setter = delegate(object obj, float value)
                {
                    // In-place write through Unbox, as with the properties above.
                    global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Windows.Foundation.Size>(obj)._width = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "_width",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.Foundation.Size).GetField("_width", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)
            };
            array[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info4);
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float> info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<float>
            {
                IsProperty = false,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.Foundation.Size),
                Converter = null,
                Getter = (object obj) => ((global::Windows.Foundation.Size)obj)._height,
                Setter = delegate(object obj, float value)
                {
                    // Sets the boxed Size's _height field in place, like the other setters.
                    global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Windows.Foundation.Size>(obj)._height = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "_height",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.Foundation.Size).GetField("_height", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic)
            };
            array[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<float>(options, info5);
            // All five slots (0 to 4) are filled at this point.
            return array;
        }

        /// <summary>
        /// Fast writing path for Size: it writes straight to the Utf8JsonWriter without going
        /// through the metadata above. It emits exactly three members, Width, Height and IsEmpty,
        /// in that order, using the PropName_ encoded names.
        /// </summary>
        private void SizeSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Windows.Foundation.Size value)
        {
            writer.WriteStartObject();
            writer.WriteNumber(PropName_Width, value.Width);
            writer.WriteNumber(PropName_Height, value.Height);
            // Only a getter result is written here. Because IsEmpty has no setter, reading this
            // output back does not set it.
            writer.WriteBoolean(PropName_IsEmpty, value.IsEmpty);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Resolves the Color metadata through Options on first access and keeps it in _Color. A
        /// null field means the metadata is not yet resolved, so later reads reuse the stored
        /// instance.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Windows.UI.Color> Color => _Color ?? (_Color = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Windows.UI.Color>)Options.GetTypeInfo(typeof(global::Windows.UI.Color)));

        /// <summary>
        /// Produces Color metadata. A runtime converter registered in options wins over the object
        /// description built here.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Windows.UI.Color> Create_Color(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Windows.UI.Color> jsonTypeInfo;
            // When a converter in options claims Color, jsonTypeInfo already holds value metadata
            // that uses it, and the object setup below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Windows.UI.Color>(options, out jsonTypeInfo))
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Windows.UI.Color>(options, new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Windows.UI.Color>
                {
                    // Reading starts from default(Color), with all four channels set to 0. Each
                    // JSON member then overwrites its channel through the Unbox setters. For
                    // example, input holding only R=200 yields A=0, R=200, G=0, B=0.
                    ObjectCreator = () => default(global::Windows.UI.Color),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ColorPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Windows.UI.Color).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = ColorSerializeHandler
                });
                // Null NumberHandling lets options decide how numbers are read and written for
                // Color. This is set only on the object path, not when a runtime converter was
                // chosen.
                jsonTypeInfo.NumberHandling = null;
            }
            // Both branches mark this context as the resolver that produced the metadata before
            // returning it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the four byte channels of Color, in slot order A, R, G, B. Reading a JSON
        /// number outside 0 to 255 into one of these byte members fails in the byte conversion.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ColorPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] array = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[4];
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte> info = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.UI.Color),
                Converter = null,
                Getter = (object obj) => ((global::Windows.UI.Color)obj).A,
                Setter = delegate(object obj, byte value)
                {
                    // Color is a struct, so the channel is written into the box through Unbox;
                    // writing to a cast copy would discard it.
                    global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Windows.UI.Color>(obj).A = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "A",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.UI.Color).GetProperty("A", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 0 holds A. Slots 1 to 3 follow for R, G and B.
            array[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte>(options, info);
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte> info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.UI.Color),
                Converter = null,
                Getter = (object obj) => ((global::Windows.UI.Color)obj).R,
                Setter = delegate(object obj, byte value)
                {
                    global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Windows.UI.Color>(obj).R = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "R",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.UI.Color).GetProperty("R", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null)
            };
            array[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte>(options, info2);
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte> info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.UI.Color),
                Converter = null,
                Getter = (object obj) => ((global::Windows.UI.Color)obj).G,
                Setter = delegate(object obj, byte value)
                {
                    global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Windows.UI.Color>(obj).G = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "G",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.UI.Color).GetProperty("G", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null)
            };
            array[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte>(options, info3);
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte> info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<byte>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Windows.UI.Color),
                Converter = null,
                Getter = (object obj) => ((global::Windows.UI.Color)obj).B,
                Setter = delegate(object obj, byte value)
                {
                    global::System.Runtime.CompilerServices.Unsafe.Unbox<global::Windows.UI.Color>(obj).B = value;
                },
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "B",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Windows.UI.Color).GetProperty("B", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(byte), global::System.Array.Empty<global::System.Type>(), null)
            };
            // The last of the four slots is filled, so the returned array has no null entries.
            array[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<byte>(options, info4);
            return array;
        }
        /// <summary>
        /// Fast writing path for Color: it writes one JSON object with the channels in the order A,
        /// R, G, B as numbers. For A=255, R=16, G=32, B=48, the values 255, 16, 32, 48 appear in
        /// that order.
        /// </summary>
        private void ColorSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Windows.UI.Color value)
        {
            writer.WriteStartObject();
            writer.WriteNumber(PropName_A, value.A);
            writer.WriteNumber(PropName_R, value.R);
            writer.WriteNumber(PropName_G, value.G);
            writer.WriteNumber(PropName_B, value.B);
            writer.WriteEndObject();
        }
        /// <summary>
        /// Lazily resolves and caches int metadata in _Int32, in the same way as Color.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Int32 => _Int32 ?? (_Int32 = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int)));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Create_Int32(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> jsonTypeInfo;
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out jsonTypeInfo))
            {
                // Without a custom runtime converter, int uses the library's built-in Int32
                // converter as plain value metadata, with no members.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Lazily resolves and caches int? metadata in _NullableInt32.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> NullableInt32 => _NullableInt32 ?? (_NullableInt32 = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?)));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> Create_NullableInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int?> jsonTypeInfo;
            if (!TryGetTypeInfoForRuntimeCustomConverter<int?>(options, out jsonTypeInfo))
            {
                // Wraps the int handling from options in a nullable converter, so a JSON null maps
                // to a null int? and a number maps to a value.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int?>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetNullableConverter<int>(options));
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Lazily resolves and caches string metadata in _String.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> String => _String ?? (_String = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string)));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> Create_String(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> jsonTypeInfo;
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out jsonTypeInfo))
            {
                // Falls back to the built-in string converter when options carries no converter
                // for string.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<string>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.StringConverter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Lazily resolves and caches uint metadata in _UInt32.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<uint> UInt32 => _UInt32 ?? (_UInt32 = (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<uint>)Options.GetTypeInfo(typeof(uint)));

        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<uint> Create_UInt32(global::System.Text.Json.JsonSerializerOptions options)
        {
            global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<uint> jsonTypeInfo;
            if (!TryGetTypeInfoForRuntimeCustomConverter<uint>(options, out jsonTypeInfo))
            {
                // Falls back to the built-in UInt32 converter when options carries no converter
                // for uint.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<uint>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.UInt32Converter);
            }
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Fixed from s_defaultOptions when the context is built. The base class compares the
        /// runtime Options against these to decide whether the SerializeHandler fast paths may be
        /// used.
        /// </summary>
        protected override global::System.Text.Json.JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Attaches no options instance at construction.
        /// </summary>
        public PrompterSettingsJsonContext() : base(null)
        {
        }

        /// <summary>
        /// Binds the context to the caller's options. The runtime converter checks in the Create_
        /// methods then look at that instance's Converters list.
        /// </summary>
        public PrompterSettingsJsonContext(global::System.Text.Json.JsonSerializerOptions options) : base(options)
        {
        }

        /// <summary>
        /// Returns true with value metadata when some converter in options handles
        /// TJsonMetadataType. Otherwise it returns false and sets jsonTypeInfo to null, which lets
        /// the caller build its default metadata.
        /// </summary>
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(global::System.Text.Json.JsonSerializerOptions options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            // A matching converter here replaces the entire member-based description, so a struct
            // like Color would be read and written only by that converter.
            global::System.Text.Json.Serialization.JsonConverter converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }
            jsonTypeInfo = null;
            return false;
        }

        /// <summary>
        /// Scans options.Converters in list order and returns the first converter that handles
        /// type, or null when none does. Null entries in the list are skipped.
        /// </summary>
        private static global::System.Text.Json.Serialization.JsonConverter GetRuntimeConverterForType(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                global::System.Text.Json.Serialization.JsonConverter converter = options.Converters[i];
                if (converter != null && converter.CanConvert(type))
                {
                    // CanConvert was just checked, so ExpandConverter is told not to check it
                    // again. Because the loop returns at the first match, earlier converters win
                    // over later ones.
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }
            return null;
        }

        /// <summary>
        /// Turns a converter into one that works directly on type. A JsonConverterFactory is asked
        /// to create the real converter; any other converter is returned unchanged.
        /// </summary>
        private static global::System.Text.Json.Serialization.JsonConverter ExpandConverter(global::System.Type type, global::System.Text.Json.Serialization.JsonConverter converter, global::System.Text.Json.JsonSerializerOptions options, bool validateCanConvert = true)
        {
            // This check runs only when validateCanConvert is true; in that case an incompatible
            // converter throws InvalidOperationException instead of being used.
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new global::System.InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }
            if (converter is global::System.Text.Json.Serialization.JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options);
                // A factory must return a concrete converter. A null result or another factory
                // cannot be used, so either one throws InvalidOperationException.
                if (converter == null || converter is global::System.Text.Json.Serialization.JsonConverterFactory)
                {
                    throw new global::System.InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }
            return converter;
        }

        /// <summary>
        /// Answers type lookups by delegating to Options.TryGetTypeInfo. The bool it returns is
        /// ignored, so a type that cannot be resolved yields null rather than an exception.
        /// </summary>
        public override global::System.Text.Json.Serialization.Metadata.JsonTypeInfo GetTypeInfo(global::System.Type type)
        {
            Options.TryGetTypeInfo(type, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo typeInfo);
            return typeInfo;
        }
    }
