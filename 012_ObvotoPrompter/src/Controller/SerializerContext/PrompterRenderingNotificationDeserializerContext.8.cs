namespace Obvoto.Prompter.Controller.SerializerContext;

using System.Text.Json.Serialization;
using Obvoto.Prompter.Rendering;

// Base (abstract) types
[JsonSerializable(typeof(NotificationEnvelope<PrompterNotification>))]
// Concrete notification types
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
[JsonSourceGenerationOptions(
    NumberHandling = JsonNumberHandling.AllowReadingFromString,
    UseStringEnumConverter = true,
    GenerationMode = JsonSourceGenerationMode.Metadata)]
internal partial class PrompterRenderingNotificationDeserializerContext : JsonSerializerContext;
