/*
 * Builds file-system paths and an app-package URI for the bundled prompter web content and the
 * OpenDyslexic font. Every file path nests as
 * baseDirectory/PrompterRendering/prompter-rendering/...
 */
using System;

namespace Obvoto.Prompter.Rendering;

public static class PrompterRenderingResources
{
    public const string RootDirectory = "PrompterRendering";
    public const string EntryPoint = "index.html";
    public const string OpenDyslexicFontPath = "assets/OpenDyslexic3-Regular.ttf";
    public const string ContentDirectory = "prompter-rendering";
    public const string OpenDyslexicFontFamily = "OpenDyslexic 3";

    public static string GetRootPath(string baseDirectory)
        => System.IO.Path.Combine(baseDirectory, RootDirectory);

    public static string GetContentPath(string baseDirectory)
        => System.IO.Path.Combine(baseDirectory, RootDirectory, ContentDirectory);

    public static string GetEntryPointPath(string baseDirectory)
        => System.IO.Path.Combine(baseDirectory, RootDirectory, ContentDirectory, EntryPoint);

    /// <summary>
    /// The font path is stored with forward slashes for the URI, so it is switched to the platform
    /// separator before Path.Combine joins it.
    /// </summary>
    public static string GetOpenDyslexicFontPath(string baseDirectory)
        => System.IO.Path.Combine(
            baseDirectory,
            RootDirectory,
            ContentDirectory,
            OpenDyslexicFontPath.Replace('/', System.IO.Path.DirectorySeparatorChar));

    public static string GetOpenDyslexicFontUri()
        => $"ms-appx:///{RootDirectory}/{ContentDirectory}/{OpenDyslexicFontPath}#{OpenDyslexicFontFamily}";
}
