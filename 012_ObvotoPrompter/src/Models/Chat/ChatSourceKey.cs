/*
 * Names one chat read: its source id, chat session id and broadcaster id.
 */
#nullable enable

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Being a record, two keys are equal when all three strings match.
/// </summary>
internal record ChatSourceKey(string SourceId, string LiveChatId, string BroadcasterId);
