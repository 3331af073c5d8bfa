/*
 * Raises Updated to tell listeners that the object has changed.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Configuration
{
    public interface INotifyUpdated
    {
        event EventHandler<EventArgs> Updated;
    }
}
