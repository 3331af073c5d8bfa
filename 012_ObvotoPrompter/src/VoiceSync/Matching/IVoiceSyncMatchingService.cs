using Obvoto.Prompter.Rendering;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.Prompter.VoiceSync.Matching;

internal interface IVoiceSyncMatchingService : System.IDisposable
{
    double Sensitivity { get; set; }

    /// <summary>
    /// The spoken language (a tag such as "en" or "ja"); it selects the matcher's threshold set
    /// and language-specific tokenization.
    /// </summary>
    string Language { get; set; }

    Task SetVisibleTextAsync(PrompterVisibleText visibleText);

    Task SetWordsAsync(IList<string> words);

    Task SetCurrentWordIndexAsync(int currentWordIndex);

    /// <summary>
    /// Match runs synchronously, while the Set methods return tasks that should complete before
    /// matching.
    /// </summary>
    VoiceSyncMatchResult Match(string transcriptionText);

    void Reset();
}
