namespace Obvoto.Prompter.Controller.SerializerContext;

using System.Text.Json.Serialization;
using Obvoto.Prompter.Rendering;

/// <summary>
/// JSON source generation context for deserializing notification messages from the renderer JavaScript.
/// </summary>
[JsonSourceGenerationOptions(
  UseStringEnumConverter = true,
  NumberHandling = JsonNumberHandling.AllowReadingFromString,
  GenerationMode = JsonSourceGenerationMode.Metadata
)]
[JsonSerializable(typeof(NotificationEnvelope<PrompterNotification>))]
[JsonSerializable(typeof(WordChangedNotification))]
[JsonSerializable(typeof(VisibleTextChangedNotification))]
[JsonSerializable(typeof(StateChangedNotification))]
[JsonSerializable(typeof(ScriptReadyNotification))]
[JsonSerializable(typeof(LogNotification))]
[JsonSerializable(typeof(ScrollStateNotification))]
[JsonSerializable(typeof(ChatScrollStateNotification))]
[JsonSerializable(typeof(ChatMessageGeneratedNotification))]
[JsonSerializable(typeof(ChatFakeViewerCountsNotification))]
[JsonSerializable(typeof(ChatEmoteSetChangedNotification))]
[JsonSerializable(typeof(MirrorActionNotification))]
[JsonSerializable(typeof(AtStartChangedNotification))]
[JsonSerializable(typeof(CountdownStateNotification))]
[JsonSerializable(typeof(OverlayStateNotification))]
internal partial class PrompterRenderingNotificationDeserializerContext : JsonSerializerContext { }
