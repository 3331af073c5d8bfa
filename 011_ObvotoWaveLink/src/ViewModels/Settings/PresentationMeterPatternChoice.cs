/*
 * Wraps an optional meter pattern as a read-only choice; the constructor accepts null, so a choice
 * may carry no pattern.
 */
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;
using Obvoto.WaveLink.Helpers;

namespace Obvoto.WaveLink.ViewModels.Settings;

internal sealed class PresentationMeterPatternChoice
{
    public PresentationMeterPatternChoice(PresentationMeterPattern? pattern)
    {
        Pattern = pattern;
    }

    public PresentationMeterPattern? Pattern { get; }
}
