using System.Threading.Tasks;

namespace Obvoto.WaveLink.Services
{
    /// <summary>
    /// Interface that describes how to check for the installation and running state of the Wavelink Stream Deck integration service.
    /// </summary>
    public interface IWavelinkSEServiceChecker
    {
        /// <summary>
        /// Returns if Wavelink Stream Deck integration service is running or not.
        /// </summary>
        bool IsServiceRunning();

        /// <summary>
        /// Tries to start the Wavelink Stream Deck integration service.
        /// </summary>
        Task<ServiceStartResult> TryStartServiceAsync();
    }    
}
