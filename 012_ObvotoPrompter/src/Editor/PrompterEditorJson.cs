using System;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Obvoto.Prompter.Editor
{
	/// <summary>
	/// A set of methods to serialize and deserialize data exchanged with
	/// the prompter editor.
	/// </summary>
	public static class PrompterEditorJson
	{
		/// <summary>
		/// Returns the serializer type information for the specified type by checking
		/// if it's registered in <see cref="PrompterEditorJsonContext"/>.
		/// </summary>
		/// <typeparam name="T">Type that needs to be serialized/deserialized.</typeparam>
		/// <returns>Serializer type information for the specified type.</returns>
		/// <exception cref="NotSupportedException">Type is unknown and not registered in <see cref="PrompterEditorJsonContext"/>.</exception>
		public static JsonTypeInfo<T> GetTypeInfo<T>()
		{
			// The generated context returns null for unregistered types. Any message type added
			// later must be listed there, or every method below throws NotSupportedException
			// before touching the JSON.
			return (PrompterEditorJsonContext.Default.GetTypeInfo(typeof(T)) as JsonTypeInfo<T>) ?? throw new NotSupportedException($"{typeof(T)} is not registered in {nameof(PrompterEditorJsonContext)}.");
		}

		/// <summary>
		/// Returns the JSON representation of the specified type.
		/// </summary>
		/// <typeparam name="T">Type that needs to be serialized.</typeparam>
		/// <param name="value">Instance of the type that needs to be serialized to json.</param>
		/// <returns>Serialized json data of the specified type.</returns>
		/// <exception cref="NotSupportedException">Type is unknown and not registered in <see cref="PrompterEditorJsonContext"/>.</exception>
		public static string Serialize<T>(T value)
		{
			// A null reference value is written as the JSON literal null rather than rejected.
			return JsonSerializer.Serialize(value, GetTypeInfo<T>());
		}

		/// <summary>
		/// Deserializes the specified type from json text.
		/// </summary>
		/// <typeparam name="T">Type that needs to be deserialized.</typeparam>
		/// <param name="json">JSON text.</param>
		/// <returns>Deserialized instance of the specified type.</returns>
		/// <exception cref="NotSupportedException">Type is unknown and not registered in <see cref="PrompterEditorJsonContext"/>.</exception>
		public static T? Deserialize<T>(string json)
		{
			// Returns null for the JSON literal null. Malformed text throws JsonException, and a
			// null string throws ArgumentNullException.
			return JsonSerializer.Deserialize(json, GetTypeInfo<T>());
		}

		/// <summary>
		/// Deserializes the specified type from a json element.
		/// </summary>
		/// <typeparam name="T">Type that needs to be deserialized.</typeparam>
		/// <param name="json">JSON element.</param>
		/// <returns>Deserialized instance of the specified type.</returns>
		/// <exception cref="NotSupportedException">Type is unknown and not registered in <see cref="PrompterEditorJsonContext"/>.</exception>
		public static T? Deserialize<[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)] T>(JsonElement json)
		{
			// Follows the same rules as the string overload, but reads an already parsed element
			// instead of raw text.
			return JsonSerializer.Deserialize(json, GetTypeInfo<T>());
		}
	}
}
