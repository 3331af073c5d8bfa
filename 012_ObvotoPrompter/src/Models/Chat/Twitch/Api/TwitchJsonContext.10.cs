using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
///     Source generation context for Twitch API JSON deserialization.
/// </summary>
/// <remarks>
///     <para>
///         This context is essential for trimmed builds. When .NET publishes with ReadyToRun
///         and trimming enabled, it removes unused code and metadata to reduce binary size.
///         However, JSON deserialization uses reflection at runtime to determine which types
///         to instantiate and which properties to populate. The trimmer cannot detect this
///         dynamic type usage, so it removes the necessary type metadata, causing deserialization
///         to fail silently or throw exceptions.
///     </para>
///     <para>
///         Source generation solves this by creating compile-time type metadata that the
///         serializer can access directly without runtime reflection. The generated code
///         is then preserved during trimming because it's referenced by our code.
///     </para>
///     <para>
///         List each Twitch API response type that needs to be deserialized. Properties
///         use PascalCase in C#, but Twitch's API returns snake_case JSON. The
///         JsonPropertyName attributes on each property map the names.
///     </para>
/// </remarks>
[JsonSourceGenerationOptions(JsonSerializerDefaults.Web)]
[JsonSerializable(typeof(EventSubEnvelope))]
[JsonSerializable(typeof(EventSubSessionPayload))]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatMessageEvent>), TypeInfoPropertyName = "ChatMessageNotification")]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatMessageDeleteEvent>), TypeInfoPropertyName = "ChatMessageDeleteNotification")]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatClearUserMessagesEvent>), TypeInfoPropertyName = "ChatClearUserMessagesNotification")]
[JsonSerializable(typeof(EventSubSubscriptionRequest))]
[JsonSerializable(typeof(TwitchUsersResponse))]
[JsonSerializable(typeof(TwitchStreamsResponse))]
[JsonSerializable(typeof(TwitchChatBadgeSetsResponse))]
internal partial class TwitchJsonContext : JsonSerializerContext;
