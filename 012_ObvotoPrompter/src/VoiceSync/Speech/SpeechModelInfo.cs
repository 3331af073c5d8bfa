/*
 * Describes a speech model: its id, display name, language, version, directory and execution
 * provider.
 */
using Obvoto.Prompter.VoiceSync.Models;

namespace Obvoto.Prompter.VoiceSync.Speech;

internal record SpeechModelInfo(string ModelId, string DisplayName, string Language, string Version, string ModelDirectory, ModelExecutionProvider ModelExecutionProvider);
