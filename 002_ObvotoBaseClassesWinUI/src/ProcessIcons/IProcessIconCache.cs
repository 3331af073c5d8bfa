using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.WinUI.DataTypes;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.WinUI.ProcessIcons;

/// <summary>
/// Caches process icon images in a plugin-owned LocalAppData directory under
/// <c>AppInfoIconCache/process-icons/</c>.
/// </summary>
public interface IProcessIconCache
{
    /// <summary>
    /// Gets an image source that either points at the cached PNG or resolves asynchronously from the executable.
    /// </summary>
    IAsyncImageSource GetAsyncImageSource(AppInfo appInfo);

    /// <summary>
    /// Resolves the best available icon PNG path for the app info, writing it to the
    /// cache if necessary. Returns <see langword="null"/> when falling back to the executable's icon failed too.
    /// </summary>
    Task<string?> GetIconPathWithFallbackAsync(AppInfo appInfo);

    /// <summary>
    /// Clears the cache.
    /// </summary>
    void Clear();
}
