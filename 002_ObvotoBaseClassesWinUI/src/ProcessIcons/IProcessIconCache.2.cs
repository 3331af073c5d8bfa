using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.BaseClasses.WinUI.ProcessIcons;

/// <summary>
/// Provides cached access to process icons with proper lifecycle management.
/// </summary>
public interface IProcessIconCache
{
    /// <summary>
    /// Gets or creates an async image source for an application's icon.
    /// </summary>
    IAsyncImageSource GetAsyncImageSource(AppInfo appInfo);

    /// <summary>
    /// Gets the icon path for the given application information, falling back to a generic icon if not found.
    /// </summary>
    Task<string> GetIconPathWithFallbackAsync(AppInfo appInfo);

    /// <summary>
    /// Clears all cached icons.
    /// </summary>
    void Clear();
}
