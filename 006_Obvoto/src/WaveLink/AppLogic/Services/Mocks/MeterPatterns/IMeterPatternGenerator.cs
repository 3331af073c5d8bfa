using Obvoto.WaveLink.AppLogic.Datatypes;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// Makes the next level of a simulated meter from the previous one; a muted channel falls silent.
/// </summary>
internal interface IMeterPatternGenerator
{
    AudioLevel Next(AudioLevel previous, bool isMuted);
}
