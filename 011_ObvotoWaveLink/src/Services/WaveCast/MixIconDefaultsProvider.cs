/*
 * Gives app logic default icon identifiers for mixes and inputs by forwarding to the static
 * IconIds lookups.
 */
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Views.Resources.Icons;

namespace Obvoto.WaveLink.Services.WaveCast;

internal sealed class MixIconDefaultsProvider : IMixIconDefaultsProvider
{
    public Guid GetDefaultMixIconId(string mixId) => IconIds.GetDefaultMixIconId(mixId);

    public Guid DefaultInputIconId => IconIds.DefaultInputId;
}
