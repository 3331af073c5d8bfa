using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;
using Windows.Foundation;

namespace Obvoto.BaseClasses.WinUI.Extensions;

/// <summary>
/// What a <see cref="WebView2"/> may do beyond showing its page.
/// </summary>
public sealed class WebView2RestrictSettings
{
    /// <summary>When true, the page first navigated to is the only one: later navigations are cancelled.</summary>
    public bool OnlyAllowFirstNavigation { get; init; }

    /// <summary>When true, the page keeps the browser's own context menus (cut, copy, paste...); they are off otherwise.</summary>
    public bool AreDefaultContextMenusEnabled { get; init; }
}

public static class WebView2Extensions
{
    /// <summary>
    /// Applies <paramref name="settings"/> to the web view, now or once its core is created.
    /// </summary>
    public static void Restrict(this WebView2 webView, WebView2RestrictSettings settings)
    {
        var hasNavigated = false;
        void Apply(CoreWebView2 core)
        {
            core.Settings.AreDefaultContextMenusEnabled = settings.AreDefaultContextMenusEnabled;
            if (!settings.OnlyAllowFirstNavigation)
            {
                return;
            }
            core.NavigationStarting += (_, args) =>
            {
                // The first navigation loads the page itself; everything after it is refused.
                args.Cancel = hasNavigated;
                hasNavigated = true;
            };
        }
        if (webView.CoreWebView2 is { } core)
        {
            Apply(core);
            return;
        }
        webView.CoreWebView2Initialized += (sender, _) => Apply(sender.CoreWebView2);
    }

    /// <summary>
    /// Keeps the page's preferred color scheme (prefers-color-scheme) at the web view's actual theme until the
    /// returned object is disposed.
    /// </summary>
    public static IDisposable SynchronizeWithActualTheme(this WebView2 webView)
    {
        void Apply()
        {
            if (webView.CoreWebView2 is { } core)
            {
                core.Profile.PreferredColorScheme = webView.ActualTheme == ElementTheme.Dark
                    ? CoreWebView2PreferredColorScheme.Dark
                    : CoreWebView2PreferredColorScheme.Light;
            }
        }
        TypedEventHandler<FrameworkElement, object> onThemeChanged = (_, _) => Apply();
        TypedEventHandler<WebView2, CoreWebView2InitializedEventArgs> onInitialized = (_, _) => Apply();
        webView.ActualThemeChanged += onThemeChanged;
        webView.CoreWebView2Initialized += onInitialized;
        Apply();
        return new Subscription(() =>
        {
            webView.ActualThemeChanged -= onThemeChanged;
            webView.CoreWebView2Initialized -= onInitialized;
        });
    }

    private sealed class Subscription(Action unsubscribe) : IDisposable
    {
        private Action? _unsubscribe = unsubscribe;

        public void Dispose()
        {
            _unsubscribe?.Invoke();
            _unsubscribe = null;
        }
    }
}
