/*
 * Carries both the new and the previous XLRProInitState for subscribers of an init-state change
 * event.
 */
namespace Obvoto.WaveLink.Services;

internal class XLRProInitStateChangedEventArgs : EventArgs
{
    public XLRProInitState NewState { get; }
    public XLRProInitState OldState { get; }

    public XLRProInitStateChangedEventArgs(XLRProInitState newState, XLRProInitState oldState)
    {
        NewState = newState;
        OldState = oldState;
    }
}
