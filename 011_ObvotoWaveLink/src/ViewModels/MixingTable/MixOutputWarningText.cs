using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

/// <summary>
/// The text a mix shows for the state of its outputs; empty when nothing needs attention.
/// </summary>
internal static class MixOutputWarningText
{
    public static string Get(MixOutputWarning warning, ILocalizationManager localizationManager) => warning switch
    {
        MixOutputWarning.None => string.Empty,
        _ => localizationManager.Get($"MixOutput_Warning_{warning}"),
    };
}
