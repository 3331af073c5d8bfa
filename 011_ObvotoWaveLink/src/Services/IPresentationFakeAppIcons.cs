using System.Threading.Tasks;


namespace Obvoto.WaveLink.Services
{
    /// <summary>
    /// Edits a fake app's display representation.
    /// </summary>
    public interface IPresentationFakeAppIcons
    {
        /// <summary>Opens a file picker, returning the stored icon path, or null when cancelled.</summary>
        Task<string> PickAndStoreAsync();

        /// <summary>Removes a stored icon file.</summary>
        void Delete(string iconPath);
    }
}
