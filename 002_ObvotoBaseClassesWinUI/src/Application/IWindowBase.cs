using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Windows.Win32.Foundation;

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

    HWND Hwnd { get; }

    double DpiScale { get; }

    bool Visible { get; }

    void Activate();

    void Close();
}
