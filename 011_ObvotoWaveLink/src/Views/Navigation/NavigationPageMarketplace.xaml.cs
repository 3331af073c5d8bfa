/*
 * Hosts a WebView2 that shows marketplace website pages. The first page comes from a pending
 * request, taken once from a shared service, and from whether a user is logged in. Navigations to
 * download-scheme or OAuth-response URLs are cancelled in the WebView and handed to
 * MarketplaceHelper as deep links. When an OAuth response leaves the user logged in, the page
 * reloads with the request saved before sign-in and runs that request's callback. A website logout
 * URL signs the app user out as well.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using CommunityToolkit.WinUI.Extensions;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.Core.Marketplace;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Services.Marketplace;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Navigation;

public sealed partial class NavigationPageMarketplace : Page
{
    private readonly IBasicMarketplace _basicMarketplace;
    
    private readonly ILogger<NavigationPageMarketplace> _log;
    
    /// <summary>
    /// Set from MarketplacePageSource.Resolve on every source change, so it always reflects the
    /// latest resolve.
    /// </summary>
    private MarketplacePageRequest? _requestAfterSignIn;

    public NavigationPageMarketplace()
    {
        InitializeComponent();
        
        // Turning off OnlyAllowFirstNavigation lets later navigations, such as sign-in redirects
        // and page switches, pass the restriction.
        MarketplaceWebView.Restrict(new WebView2RestrictSettings
        {
            OnlyAllowFirstNavigation = false
        });

        // Subscribed before Source is set, so the very first navigation also goes through the
        // interception.
        MarketplaceWebView.NavigationStarting += MarketplaceWebView_NavigationStarting;
        
        _basicMarketplace = App.Current.Services.GetRequiredService<IBasicMarketplace>();
        _log = Log.LoggerFactory.CreateLogger<NavigationPageMarketplace>();
        
        // The pending request may be null; Resolve then picks the page from login state alone.
        var pendingRequest = App.Current.Services.GetRequiredService<IMarketplacePendingRequest>().TakePendingRequest();
        SetMarketplaceWebViewSource(pendingRequest);
    }
    
    private async Task EnableResponseAndHeaderLogging()
    {
        // CoreWebView2 is not usable until this initialization completes, so the filter and
        // handler are attached only after the await.
        await MarketplaceWebView.EnsureCoreWebView2Async();
        // The "*" filter with the Document context covers top-level document loads only, not
        // scripts or images.
        MarketplaceWebView.CoreWebView2.AddWebResourceRequestedFilter("*", Microsoft.Web.WebView2.Core.CoreWebView2WebResourceContext.Document);
        MarketplaceWebView.CoreWebView2.WebResourceResponseReceived += MarketplaceWebView_WebResourceResponseReceived;
    }
    
    private async void MarketplaceWebView_WebResourceResponseReceived(object sender, Microsoft.Web.WebView2.Core.CoreWebView2WebResourceResponseReceivedEventArgs args)
    {
        // An unparsable request URI ends the handler before any header or body logging.
        if (!Uri.TryCreate(args.Request.Uri, UriKind.Absolute, out Uri? responseUrl))
        {
            _log?.LogError("Failed to parse response URL");
            return;
        }

        if (args.Response?.Headers != null)
        {
            foreach (var header in args.Response.Headers)
            {
                _log?.LogDebug("Response header for {responseUrl}: {headerName}={headerValue}", responseUrl, header.Key, header.Value);
            }
        }

        var stream = await args.Response?.GetContentAsync();

        if (stream != null)
        {
            using var responseStream = stream.AsStreamForRead();
            using var streamReader = new StreamReader(responseStream);
            // The whole body is read into one string and logged at debug level.
            var responseBody = await streamReader.ReadToEndAsync();
            _log?.LogDebug("Response for {responseUrl}: {responseBody}", responseUrl, responseBody);
        }
    }

    private void SetMarketplaceWebViewSource(MarketplacePageRequest? request)
    {
        var result = MarketplacePageSource.Resolve(_basicMarketplace.Users.IsLogged(), request, _basicMarketplace.WebsiteLinks, _basicMarketplace.OAuth);
        // Stored even when Source is null.
        _requestAfterSignIn = result.RequestAfterSignIn;

        if (result.Source != null)
        {
            MarketplaceWebView.Source = result.Source;
        }
        else
        {
            _log?.LogError("Failed to build the Marketplace page URL");
        }
    }

    public void MarketplaceWebView_NavigationStarting(WebView2 sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs args)
    {
        _log?.LogDebug("Received Url: {receivedUrl}", args.Uri);
        if (!Uri.TryCreate(args.Uri, UriKind.Absolute, out Uri? receivedUrl))
        {
            _log?.LogError("Failed to parse received URL");
            return;
        }

        // Both kinds of link are cancelled so the WebView does not try to load an app-specific URL
        // itself.
        if (_basicMarketplace.DownloadManager.IsDownloadSchemeLink(receivedUrl))
        {
            _log?.LogDebug("Intercept download request");
            args.Cancel = true;
        } else if (_basicMarketplace.OAuth.IsOAuthResponse(receivedUrl))
        {
            _log?.LogDebug("Intercept OAuth response");
            args.Cancel = true;
        }
        
        // Runs for every parsed URL, cancelled or not; HandleWebviewResponse repeats the checks to
        // decide what to do.
        HandleWebviewResponse(receivedUrl);
    }

    private async Task SignOutAfterWebsiteSignOutAsync()
    {
        // Returning early when nobody is logged in keeps repeated website logout responses from
        // logging out twice.
        if (!_basicMarketplace.Users.IsLogged())
        {
            return;
        }

        _log?.LogInformation("Website signed out, signing Wave Link out too");

        try
        {
            await _basicMarketplace.Users.LogoutAsync();
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Signing Wave Link out after the website sign-out failed");
        }
    }

    public async void HandleWebviewResponse(Uri inReceivedUrl)
    {
        if (_basicMarketplace.OAuth.IsOAuthResponse(inReceivedUrl) || _basicMarketplace.DownloadManager.IsDownloadSchemeLink(inReceivedUrl))
        {
            // The deep link is handled first, so the login check below sees the state after the
            // OAuth response has been processed.
            await App.Current.Services.GetRequiredService<MarketplaceHelper>().HandleDeepLinkAsync(inReceivedUrl);

            if (_basicMarketplace.OAuth.IsOAuthResponse(inReceivedUrl) && _basicMarketplace.Users.IsLogged())
            {
                _log?.LogDebug("Login complete, switching WebView source to the requested or default page");
                // Copied before SetMarketplaceWebViewSource overwrites the field, so the callback
                // of the original request is the one invoked.
                var requestAfterSignIn = _requestAfterSignIn;
                SetMarketplaceWebViewSource(requestAfterSignIn);
                requestAfterSignIn?.AfterSignIn?.Invoke();
            }
        }
        else if (_basicMarketplace.OAuth.IsWebviewLogoutResponse(inReceivedUrl.AbsoluteUri))
        {
            await SignOutAfterWebsiteSignOutAsync();
        }
    }
}
