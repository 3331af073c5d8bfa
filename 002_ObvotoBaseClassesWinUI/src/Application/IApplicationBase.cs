namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// The running application as the shared code sees it: its services and its main window.
/// </summary>
public interface IApplicationBase
{
    IServiceProvider Services { get; }

    IWindowBase? MainWindow { get; }

    void ShowMainWindow();
}
