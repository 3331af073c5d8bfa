/*
 * Exposes one read-only flag about the count of non-XLR Pro channels.
 */
namespace Obvoto.WaveLink.ViewModels.Navigation;

internal interface IXlrProChannelOverflowState
{
    bool HasTooManyNonXlrProChannels { get; }
}
