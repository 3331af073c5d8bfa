/*
 * Description attributes supply display labels. Constant is 0, so it is the default mode.
 */
using System.ComponentModel;

namespace Obvoto.Prompter.ViewModels.Content.Script;

public enum ScrollingMode
{
    [Description("Constant")]
    Constant,
    [Description("Voice Sync")]
    VoiceSync
}
