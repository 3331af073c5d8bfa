namespace Obvoto.Prompter.Controller.SerializerContext;

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Obvoto.Prompter.Rendering;

/// <summary>
/// JSON source generation context for deserializing chat-notifier messages received from the chat
/// renderer window's JavaScript.
/// </summary>
[JsonSourceGenerationOptions(
  UseStringEnumConverter = true,
  NumberHandling = JsonNumberHandling.AllowReadingFromString,
  GenerationMode = JsonSourceGenerationMode.Metadata
)]
[JsonSerializable(typeof(PrompterChatFragment))]
[JsonSerializable(typeof(PrompterChatFragmentType))]
[JsonSerializable(typeof(PrompterChatEmoteData))]
[JsonSerializable(typeof(PrompterChatCheermoteData))]
[JsonSerializable(typeof(PrompterChatMentionData))]
[JsonSerializable(typeof(List<PrompterChatFragment>))]
internal partial class PrompterChatNotificationDeserializerContext : JsonSerializerContext { }
