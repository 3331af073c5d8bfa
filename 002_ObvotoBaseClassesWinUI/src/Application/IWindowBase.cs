using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;

namespace Obvoto.BaseClasses.WinUI;

/// <summary>
/// A window of the application, as dialogs and services that need an owner window see it.
/// </summary>
public interface IWindowBase
{
    AppWindow AppWindow { get; }

    XamlRoot? XamlRoot { get; }

    UIElement Content { get; set; }

    DispatcherQueue DispatcherQueue { get; }

    nint Hwnd { get; }

    double DpiScale { get; }

    bool Visible { get; }

    void Activate();

    void Close();
}
