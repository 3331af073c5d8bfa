/*
 * Execution providers a model can be pinned to; All sits apart at -1.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.VoiceSync.Models;

internal enum ExecutionProvider
{
    Nvidia,
    All = -1
}
