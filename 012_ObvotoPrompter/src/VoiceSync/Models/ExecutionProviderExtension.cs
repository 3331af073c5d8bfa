namespace Obvoto.Prompter.VoiceSync.Models;

/// <summary>
/// Maps <see cref="ExecutionProvider"/> named symbols onto their canonical
/// execution-provider names.
/// </summary>
internal static class ExecutionProviderExtension
{
    /// <returns>
    /// The canonical execution-provider name, or <see cref="string.Empty"/>
    /// when the provider does not correspond to a named OrtEP plugin.
    /// </returns>
    internal static string ToEpName(this ExecutionProvider provider) => provider switch
    {
        ExecutionProvider.Nvidia => "NvTensorRTRTXExecutionProvider",
        _ => string.Empty
    };
}
