using System.Threading.Tasks;
using Windows.Storage;

namespace Obvoto.BaseClasses.Core.WindowsShell
{
    /// <summary>
    /// Shell launching for folders and browser URLs. The two-argument overload also selects a file
    /// in the opened folder.
    /// </summary>
    public interface ILauncherWrapper
    {
        /// <summary>
        /// Launches the folder given.
        /// </summary>
        Task LaunchFolderAsync(string folder);
        /// <summary>
        /// Launches the folder given and focuses on the file name given.
        /// </summary>
        Task LaunchFolderAsync(string folder, string selectedFileName);
        Task LaunchInBrowserAsync(System.Uri url);
    }
}
