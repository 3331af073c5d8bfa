/*
 * Supplies System.Text.Json with serialization metadata for the prompter rendering notifications,
 * their nested chat, emote, viewer-count and line payloads, and the primitive and array types
 * those payloads use. A shared Default context is built from its own copy of a base options object
 * whose only setting lets numbers be read from JSON strings. Deserialization asks GetTypeInfo for
 * a type. GetTypeInfo checks that type against a fixed list of 49 entries and returns the matching
 * factory's result, or null for anything not listed. Extending the set of notifications therefore
 * means adding a branch and a matching factory together.
 */
#pragma warning disable
namespace Obvoto.Prompter.Controller.SerializerContext
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Text.Json;
    using global::System.Text.Json.Nodes;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;

    /// <summary>
    /// Source generated JsonSerializerContext for Prompter/Rendering NotificationDeserialization.
    /// </summary>
    internal partial class PrompterRenderingNotificationDeserializerContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field is set before the Default
        /// property below copies it. If Default were moved above it, the copy constructor would
        /// receive null and throw ArgumentNullException during type initialization. Default wraps a
        /// copy, so later changes to Default's options do not touch this instance.
        /// </summary>
        private static readonly global::System.Text.Json.JsonSerializerOptions s_defaultOptions = new global::System.Text.Json.JsonSerializerOptions()
        {
            // Only reading is relaxed. A JSON value such as "12" or "0.5" is accepted for an int
            // or double member, as is a plain 12. Because only this flag is set, writing through
            // these options still emits ordinary JSON numbers.
            NumberHandling = global::System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString
        };

        /// <summary>
        /// Gets the default instance of the JsonSerializerContext.
        /// </summary>
        public static PrompterRenderingNotificationDeserializerContext Default { get; } = new PrompterRenderingNotificationDeserializerContext(new JsonSerializerOptions(s_defaultOptions));

        /// <summary>
        /// Matching uses exact Type equality, not assignability. A subtype of a listed type, a
        /// different generic argument, or a List instead of an array gets no match. The options
        /// argument is passed unchanged to each factory, so the returned metadata belongs to
        /// whichever options instance asked, which need not be Default's.
        /// </summary>
        global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver.GetTypeInfo(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            // The checks run in sequence and the listed types are all distinct, so reordering them
            // changes how many comparisons a lookup makes but never which factory answers. Asking
            // for string[], the last entry, performs all 49 comparisons before it returns.
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }

            if (type == typeof(double))
            {
                return Create_Double(options);
            }

            // Only this closed generic form is recognized. A NotificationEnvelope with any other
            // type argument falls through every branch and ends at the final null.
            if (type == typeof(global::Obvoto.Prompter.Controller.NotificationEnvelope<global::Obvoto.Prompter.Rendering.PrompterNotification>))
            {
                return Create_NotificationEnvelopePrompterNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.AtStartChangedNotification))
            {
                return Create_AtStartChangedNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.ChatEmoteSetChangedNotification))
            {
                return Create_ChatEmoteSetChangedNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.ChatFakeViewerCountsNotification))
            {
                return Create_ChatFakeViewerCountsNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.ChatMessageGeneratedNotification))
            {
                return Create_ChatMessageGeneratedNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.ChatScrollStateNotification))
            {
                return Create_ChatScrollStateNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.CountdownStateNotification))
            {
                return Create_CountdownStateNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.LogNotification))
            {
                return Create_LogNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.MirrorActionNotification))
            {
                return Create_MirrorActionNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.OverlayStateNotification))
            {
                return Create_OverlayStateNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterChatCheermoteData))
            {
                return Create_PrompterChatCheermoteData(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterChatEmoteData))
            {
                return Create_PrompterChatEmoteData(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterChatFragment))
            {
                return Create_PrompterChatFragment(options);
            }

            // Array types are separate Type objects from their element types, so each one needs
            // its own entry. A request for PrompterChatFragment[] does not reach the
            // PrompterChatFragment branch above.
            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterChatFragment[]))
            {
                return Create_PrompterChatFragmentArray(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterChatFragmentType))
            {
                return Create_PrompterChatFragmentType(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterChatMentionData))
            {
                return Create_PrompterChatMentionData(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterChatProvider))
            {
                return Create_PrompterChatProvider(options);
            }

            // The nullable enum is a distinct type, Nullable of PrompterChatProvider, so it has
            // its own branch. The check at 171 only matches the non-nullable enum.
            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterChatProvider?))
            {
                return Create_NullablePrompterChatProvider(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterIncomingChatMessage))
            {
                return Create_PrompterIncomingChatMessage(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterKickChatMessage))
            {
                return Create_PrompterKickChatMessage(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterLogLevel))
            {
                return Create_PrompterLogLevel(options);
            }

            // This exact type is matched here independently of the envelope entry at 91. A request
            // for PrompterNotification itself is answered by this branch rather than by the
            // envelope's.
            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterNotification))
            {
                return Create_PrompterNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterOverlayPosition))
            {
                return Create_PrompterOverlayPosition(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount))
            {
                return Create_PrompterPlatformViewerCount(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterPlatformViewerCount[]))
            {
                return Create_PrompterPlatformViewerCountArray(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterScriptDirection))
            {
                return Create_PrompterScriptDirection(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterScrollPhase))
            {
                return Create_PrompterScrollPhase(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterSuperChatData))
            {
                return Create_PrompterSuperChatData(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterSuperStickerData))
            {
                return Create_PrompterSuperStickerData(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote))
            {
                return Create_PrompterThirdPartyEmote(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmote[]))
            {
                return Create_PrompterThirdPartyEmoteArray(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteProvider))
            {
                return Create_PrompterThirdPartyEmoteProvider(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterThirdPartyEmoteSet))
            {
                return Create_PrompterThirdPartyEmoteSet(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterTwitchChatMessage))
            {
                return Create_PrompterTwitchChatMessage(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterVisibleLine))
            {
                return Create_PrompterVisibleLine(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterVisibleLine[]))
            {
                return Create_PrompterVisibleLineArray(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.PrompterYouTubeChatMessage))
            {
                return Create_PrompterYouTubeChatMessage(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.ScriptReadyNotification))
            {
                return Create_ScriptReadyNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.ScrollStateNotification))
            {
                return Create_ScrollStateNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.StateChangedNotification))
            {
                return Create_StateChangedNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.VisibleTextChangedNotification))
            {
                return Create_VisibleTextChangedNotification(options);
            }

            if (type == typeof(global::Obvoto.Prompter.Rendering.WordChangedNotification))
            {
                return Create_WordChangedNotification(options);
            }

            // JsonElement is resolvable here, so a member of that type can be read as a raw JSON
            // value through this context instead of being rejected as unsupported.
            if (type == typeof(global::System.Text.Json.JsonElement))
            {
                return Create_JsonElement(options);
            }

            // The numeric entries for int, long and the double at 86 resolve under the same
            // options. The string-number rule set at 71 therefore applies to every numeric member
            // read through this context.
            if (type == typeof(int))
            {
                return Create_Int32(options);
            }

            if (type == typeof(long))
            {
                return Create_Int64(options);
            }

            if (type == typeof(string))
            {
                return Create_String(options);
            }

            // Only string[] is listed among string collections. A List of string or any other
            // string sequence is absent and falls through to null.
            if (type == typeof(string[]))
            {
                return Create_StringArray(options);
            }

            // Returning null tells the caller that this resolver has no metadata for the type.
            // When this context is combined with other resolvers, the next one can be tried. Used
            // on its own, any type missing from the list above cannot be handled by this context.
            return null;
        }
    }
}
#pragma warning restore
