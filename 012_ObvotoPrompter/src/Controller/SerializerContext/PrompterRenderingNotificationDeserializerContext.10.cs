namespace Obvoto.Prompter.Controller.SerializerContext;

using Prompter.Rendering;
using System.Text.Json.Serialization;


[JsonSourceGenerationOptions(GenerationMode = JsonSourceGenerationMode.Metadata, NumberHandling = JsonNumberHandling.AllowReadingFromString, UseStringEnumConverter = true)]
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

internal partial class PrompterRenderingNotificationDeserializerContext : JsonSerializerContext;
