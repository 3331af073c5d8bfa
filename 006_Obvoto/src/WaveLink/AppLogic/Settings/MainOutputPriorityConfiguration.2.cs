/*
 * An init-only record with an auto-mode flag, off by default, and a read-only priority list that
 * starts as the shared empty array.
 */
#nullable disable
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Settings
{
    public record MainOutputPriorityConfiguration
    {
        public bool IsAutoModeEnabled { get; init; } = false;

        public IReadOnlyList<MainOutputPriorityEntrySettings> PriorityList { get; init; } =
            System.Array.Empty<MainOutputPriorityEntrySettings>();
    }
}
