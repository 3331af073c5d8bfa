/*
 * Three bulk routing choices; UseLocal is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.WaveCast;

internal enum WaveCastRoutingBulkChoice
{
    UseLocal,
    UsePeer,
    UseNewest,
}
