using System.Collections.Generic;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// What the teleprompters were used for, kept per year.
/// </summary>
public sealed class PrompterStatistics
{
    /// <summary>The <see cref="SecByContentMode"/> key for the script.</summary>
    public const string ScriptContentMode = "script";

    /// <summary>The <see cref="SecByContentMode"/> key for the chat.</summary>
    public const string ChatContentMode = "chat";

    /// <summary>The <see cref="SecByScrollingMode"/> key for a constant scroll speed.</summary>
    public const string ConstantScrollingMode = "constant";

    /// <summary>The <see cref="SecByScrollingMode"/> key for voice sync.</summary>
    public const string VoiceSyncScrollingMode = "voiceSync";

    /// <summary>The <see cref="SecByPrompter"/> key for the virtual prompter.</summary>
    public const string VirtualPrompterKey = "virtual";

    /// <summary>The <see cref="SecByPlacement"/> key for the docked prompter.</summary>
    public const string DockedPlacement = "docked";

    /// <summary>The <see cref="SecByPlacement"/> key for the floating prompter.</summary>
    public const string FloatingPlacement = "floating";

    /// <summary>Times a prompter was run.</summary>
    public int Runs { get; set; }

    /// <summary>
    /// Prompting time. May exceed the year&apos;s elapsed seconds when two prompters were shown at
    /// once.
    /// </summary>
    public long PromptingSec { get; set; }

    /// <summary>The single longest prompting.</summary>
    public DurationRecord LongestRun { get; set; }

    /// <summary>Prompting time in fullscreen.</summary>
    public long FullscreenSec { get; set; }

    /// <summary>Words shown while the script was being read.</summary>
    public long WordsRead { get; set; }

    /// <summary>Scripts created.</summary>
    public int ScriptsCreated { get; set; }

    /// <summary>Scripts imported from a file.</summary>
    public int ScriptsImported { get; set; }

    /// <summary>Scripts linked to a file.</summary>
    public int ScriptsLinked { get; set; }

    /// <summary><see cref="PromptingSec"/> by whether the script or the chat was shown.</summary>
    public SortedDictionary<string, long> SecByContentMode { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary><see cref="PromptingSec"/> by how the text was scrolled.</summary>
    public SortedDictionary<string, long> SecByScrollingMode { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary><see cref="PromptingSec"/> by the prompter the app prompted through.</summary>
    public SortedDictionary<string, long> SecByPrompter { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary><see cref="PromptingSec"/> by whether the prompter was docked or floating.</summary>
    public SortedDictionary<string, long> SecByPlacement { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>Voice sync time by language.</summary>
    public SortedDictionary<string, long> VoiceSyncSecByLanguage { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>The scripts shown, keyed by script id.</summary>
    public Dictionary<string, ScriptStatistics> Scripts { get; set; } = new(System.StringComparer.Ordinal);

    /// <summary>The chat source, whatever its platform is.</summary>
    public ChatStatistics Chat { get; set; } = new();

    /// <summary>
    /// Brings a prompter document back to the sorted form writing it out would leave it in.
    /// </summary>
    internal void Normalize()
    {
        // Keys compare ordinally and case-sensitively, so only the exact constants above match.
        // For example, "voiceSync" matches but "VoiceSync" starts a separate entry.
        SecByContentMode = SortedMap.Ordinal(SecByContentMode);
        SecByScrollingMode = SortedMap.Ordinal(SecByScrollingMode);
        SecByPrompter = SortedMap.Ordinal(SecByPrompter);
        SecByPlacement = SortedMap.Ordinal(SecByPlacement);
        VoiceSyncSecByLanguage = SortedMap.Ordinal(VoiceSyncSecByLanguage);
        // Scripts is an unsorted Dictionary, so it is only recreated when null, not re-sorted.
        Scripts ??= new Dictionary<string, ScriptStatistics>(System.StringComparer.Ordinal);
        Chat ??= new ChatStatistics();
        // Chat has no Normalize of its own, so its one map is sorted here. This must come after
        // the line above, which makes Chat non-null.
        Chat.SecByPlatform = SortedMap.Ordinal(Chat.SecByPlatform);
    }
}

/// <summary>
/// One script&apos;s prompting time, kept per year and keyed by script id.
/// </summary>
public sealed class ScriptStatistics
{
    /// <summary>
    /// This is the seconds this script was prompted, added up over the year under its script id.
    /// </summary>
    public long PromptingSec { get; set; }

    /// <summary>The title at the time.</summary>
    public string Title { get; set; } = string.Empty;
}

/// <summary>
/// What a chat shown in a teleprompter was used for, kept per year.
/// </summary>
public sealed class ChatStatistics
{
    /// <summary>The <see cref="SecByPlatform"/> key for Twitch.</summary>
    public const string Twitch = "twitch";

    /// <summary>The <see cref="SecByPlatform"/> key for YouTube.</summary>
    public const string YouTube = "youtube";

    /// <summary>The <see cref="SecByPlatform"/> key for Kick.</summary>
    public const string Kick = "kick";

    /// <summary>Messages shown, whatever the platform is.</summary>
    public long MessagesShown { get; set; }

    /// <summary>Time the chat was live.</summary>
    public long LiveSec { get; set; }

    /// <summary><see cref="LiveSec"/> by platform.</summary>
    public SortedDictionary<string, long> SecByPlatform { get; set; } = new(System.StringComparer.Ordinal);
}
