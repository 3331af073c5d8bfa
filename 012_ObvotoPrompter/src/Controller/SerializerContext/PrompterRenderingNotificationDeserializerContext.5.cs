/*
 * Supplies compile-time System.Text.Json metadata for the notification envelope and the individual
 * rendering notification types, so they can be read without runtime reflection. The JSON source
 * generator fills in the empty partial class from the attributes below. Callers pass this context,
 * or one of its generated type-info properties, to JsonSerializer calls.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Controller.SerializerContext
{
    // Metadata mode generates only type descriptions, not fast-path writer code, so reading still
    // goes through the usual converters. AllowReadingFromString accepts quoted numbers, so "42"
    // fills a numeric property like 42 would. UseStringEnumConverter reads and writes enums by
    // member name rather than by integer. Each attribute registers one type; any type not listed
    // has no metadata in this context. The envelope is registered only as closed over
    // PrompterNotification.
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = JsonSourceGenerationMode.Metadata, NumberHandling = JsonNumberHandling.AllowReadingFromString, UseStringEnumConverter = true)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(NotificationEnvelope<global::Obvoto.Prompter.Rendering.PrompterNotification>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.WordChangedNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.VisibleTextChangedNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.LogNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.ScrollStateNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.ChatEmoteSetChangedNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.MirrorActionNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.AtStartChangedNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.CountdownStateNotification))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Prompter.Rendering.OverlayStateNotification))]
    internal partial class PrompterRenderingNotificationDeserializerContext : JsonSerializerContext
    {
    }
}
