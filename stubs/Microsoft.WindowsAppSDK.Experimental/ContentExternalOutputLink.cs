// Stand-in for Microsoft.UI.Content.ContentExternalOutputLink, an experimental Windows App SDK API that the
// served 1.8 packages do not include. The system compositor link behind it is not rebuilt: the link
// reports itself unsupported, and its placement visual is a plain container visual of the caller's
// compositor.
using Microsoft.UI.Composition;

namespace Microsoft.UI.Content;

public sealed class ContentExternalOutputLink : IDisposable
{
    private ContentExternalOutputLink(Compositor compositor)
    {
        PlacementVisual = compositor.CreateContainerVisual();
    }

    /// <summary>Whether the system can link external output into app content; the stand-in cannot.</summary>
    public static bool IsSupported() => false;

    public static ContentExternalOutputLink Create(Compositor compositor) => new(compositor);

    /// <summary>Whether the external output is drawn above the app's content.</summary>
    public bool IsAboveContent { get; set; }

    /// <summary>The visual the app places into its tree to show the external output.</summary>
    public Visual PlacementVisual { get; }

    public void Dispose() => PlacementVisual.Dispose();
}
