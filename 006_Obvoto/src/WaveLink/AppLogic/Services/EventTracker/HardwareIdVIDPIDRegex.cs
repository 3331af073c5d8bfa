/*
 * Source-generated, case-insensitive regex capturing the four-hex-digit VID and PID values from a
 * hardware ID string.
 */
using System.Text.RegularExpressions;

namespace Obvoto.WaveLink.AppLogic.Services.EventTracker
{
    internal partial class HardwareIdVIDPIDRegex
    {
        [GeneratedRegex(@"VID_([0-9A-Fa-f]{4}).*PID_([0-9A-Fa-f]{4})", RegexOptions.IgnoreCase)]
        public static partial Regex VidPidRegex();
    }
}
