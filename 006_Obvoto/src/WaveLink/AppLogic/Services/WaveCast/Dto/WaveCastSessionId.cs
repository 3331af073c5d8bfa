using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// Stable identity for WaveCast monitor mirror sessions in routing snapshots. Uses
/// source + remote mix lineage when present; display/AUMID fallbacks stay best-effort.
/// </summary>
internal static class WaveCastSessionId
{
    private const string Prefix = "wavecast:";
    private const char Separator = ':';

    /// <summary>
    /// A mirror binding always wins, so the id follows the source computer and remote mix even if
    /// the display name changes. Example: "wavecast:" + computer + ':' + mix id.
    /// </summary>
    public static string ForSession(AudioAppModel session)
    {
        var binding = session.WaveCastBinding;
        if (binding is not null)
        {
            return Format(binding.SourceComputerName, binding.SourceRemoteMixId);
        }

        if (!string.IsNullOrWhiteSpace(session.AppInfo.DisplayName))
        {
            return session.AppInfo.DisplayName!;
        }

        var aumid = session.AppInfo.Aumid;
        if (!string.IsNullOrWhiteSpace(aumid))
        {
            return aumid;
        }

        // Returns empty when neither a binding nor a non-blank name or AUMID exists.
        return string.Empty;
    }

    private static string Format(string sourceComputerName, string sourceRemoteMixId) =>
        $"{Prefix}{sourceComputerName}{Separator}{sourceRemoteMixId}";
}
