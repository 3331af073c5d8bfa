/*
 * Holds, under camelCase JSON names, the id, author login, author name and body of the message a
 * chat reply answers.
 */
namespace Obvoto.Prompter.Rendering;

using System.Text.Json.Serialization;

public record PrompterChatReplyData(
    [property: JsonPropertyName("parentMessageId")] string ParentMessageId,
    [property: JsonPropertyName("parentUserLogin")] string ParentUserLogin,
    [property: JsonPropertyName("parentUserName")] string ParentUserName,
    [property: JsonPropertyName("parentMessageBody")] string ParentMessageBody);
