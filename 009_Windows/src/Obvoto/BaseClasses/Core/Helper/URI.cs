using System;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>
/// Well-known addresses. <see cref="Blank"/> stands for "no image" (an avatar or app icon that
/// could not be found): image sources given it show nothing, and code that receives an icon path
/// compares it with <see cref="BlankUriPath"/> to learn there is none.
/// </summary>
public static class URI
{
    public const string BlankUriPath = "about:blank";

    public static Uri Blank { get; } = new(BlankUriPath);

    public static bool IsBlank(Uri? uri) => uri is null || uri.OriginalString == BlankUriPath;

    public static bool IsBlank(string? path) => string.IsNullOrEmpty(path) || path == BlankUriPath;
}
