/*
 * Builds file-system paths and an app-package URI for the bundled prompter rendering content from
 * fixed directory and file names. Every path starts at a base directory supplied by the caller,
 * then adds RootDirectory and then ContentDirectory, so the entry page and the font both sit
 * inside the content folder. Changing one of the constants moves every path and the URI that use
 * it.
 */
using System.IO;

namespace Obvoto.Prompter.Rendering;

public static class PrompterRenderingResources
{
    public const string RootDirectory = "PrompterRendering";
    public const string EntryPoint = "index.html";
    public const string OpenDyslexicFontPath = "assets/OpenDyslexic3-Regular.ttf";
    public const string OpenDyslexicFontFamily = "OpenDyslexic 3";
    public const string ContentDirectory = "prompter-rendering";

    public static string GetRootPath(string baseDirectory) =>
        Path.Combine(baseDirectory, RootDirectory);

    public static string GetContentPath(string baseDirectory) =>
        Path.Combine(baseDirectory, RootDirectory, ContentDirectory);

    public static string GetEntryPointPath(string baseDirectory) =>
        Path.Combine(baseDirectory, RootDirectory, ContentDirectory, EntryPoint);

    /// <summary>
    /// The font constant uses forward slashes, so they are swapped for the platform separator
    /// before joining. On Windows this ends in
    /// PrompterRendering\prompter-rendering\assets\OpenDyslexic3-Regular.ttf.
    /// </summary>
    public static string GetOpenDyslexicFontPath(string baseDirectory) =>
        Path.Combine(baseDirectory,
                     RootDirectory,
                     ContentDirectory,
                     OpenDyslexicFontPath.Replace('/', Path.DirectorySeparatorChar));

    public static string GetOpenDyslexicFontUri()
    {
        return $"ms-appx:///{RootDirectory}/" +
               $"{ContentDirectory}/" +
               $"{OpenDyslexicFontPath.Replace(Path.DirectorySeparatorChar, '/')}" +
               $"#{OpenDyslexicFontFamily}";
    }
}
