namespace Obvoto.Prompter.Services.Editor;

/// <summary>
/// Watches editor zoom factor changes.
/// </summary>
internal interface IEditorZoomWatcher : IDisposable
{
    /// <summary>
    /// Raised with the new zoom factor.
    /// </summary>
    event EventHandler<double> ZoomFactorChanged;

    double ZoomFactor { get; set; }
}
