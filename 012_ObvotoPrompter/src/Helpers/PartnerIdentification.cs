using System;
using Obvoto.BaseClasses.WinUI;
using Microsoft.Web.WebView2.Core;

namespace Obvoto.Prompter.Helpers;

/// <summary>
/// Identifies Obvoto Studio as the host product in the embedded WebView2's user agent.
/// The app version comes from the process binary.
/// </summary>
internal static class PartnerIdentification
{
    private const string UserAgentProduct = "ObvotoStudio";

    /// <summary>The app version (major.minor.patch) from the process binary.</summary>
    internal static string AppVersion(this IApplicationConfiguration configuration) => configuration.ExeVersion.ToString(3);

    /// <summary>
    /// <paramref name="userAgent"/> with the Studio product token appended (idempotent).
    /// </summary>
    internal static string WithStudioUserAgent(string userAgent, string appVersion)
    {
        // The leading space separates the token from the existing agent, e.g. "
        // ObvotoStudio/2.4.1".
        var token = " " + UserAgentProduct + "/" + appVersion;
        // Repeated calls with the same version change nothing. A different version is appended
        // after the old token.
        return userAgent.EndsWith(token, StringComparison.Ordinal) ? userAgent : userAgent + token;
    }

    /// <summary>
    /// Appends the Studio product token to the WebView2's user agent (the existing user
    /// agent is preserved).
    /// </summary>
    internal static void IdentifyStudio(this CoreWebView2 webView, string appVersion)
    {
        webView.Settings.UserAgent = WithStudioUserAgent(webView.Settings.UserAgent, appVersion);
    }
}
