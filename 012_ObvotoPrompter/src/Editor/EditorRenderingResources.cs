namespace Obvoto.Prompter.Editor;

/// <summary>
/// Static class providing access to the Rendering HTML files with display context.
/// </summary>
public static class EditorRenderingResources
{
    /// <summary>
    /// The root directory for HTML files in the prompter editor.
    /// </summary>
    public const string RootDirectory = "PrompterEditor";

    /// <summary>
    /// The content directory for prompter editor.
    /// </summary>
    public const string ContentDirectory = "prompter-editor";

    /// <summary>
    /// The entry point HTML file name.
    /// </summary>
    public const string EntryPoint = "index.html";

    /// <summary>
    /// The minimum zoom level.
    /// </summary>
    public const double ZoomMin = 1.0;

    /// <summary>
    /// The maximum zoom level.
    /// </summary>
    public const double ZoomMax = 3.0;

    /// <summary>
    /// The default zoom level.
    /// </summary>
    public const double ZoomDefault = 1.0;

    /// <summary>
    /// Gets the root path for Rendering HTML files.
    /// </summary>
    /// <param name="baseDirectory">The base directory (application data path).</param>
    /// <returns>The full path to the Rendering HTML directory.</returns>
    public static string GetRootPath(string baseDirectory) =>
        Path.Combine(baseDirectory, RootDirectory);

    /// <summary>
    /// Gets the content directory path for prompter editor.
    /// </summary>
    /// <param name="baseDirectory">The base directory (application data path).</param>
    /// <returns>The full path to the prompter editor content directory.</returns>
    public static string GetContentPath(string baseDirectory) =>
        Path.Combine(baseDirectory, RootDirectory, ContentDirectory);

    /// <summary>
    /// Gets the full entry point path for prompter editor.
    /// </summary>
    /// <param name="baseDirectory">The base directory (application data path).</param>
    /// <returns>The full path to the index.html file.</returns>
    public static string GetEntryPointPath(string baseDirectory) =>
        Path.Combine(baseDirectory, RootDirectory, ContentDirectory, EntryPoint);
}
