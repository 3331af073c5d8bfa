using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.ViewModels.WaveCast;


/// <summary>
/// Localized title and message resolvers for WaveCast errors. Centralizes the per-code string-id
/// mapping. All methods are stateless and only depend on the localize delegate plus the input values.
/// </summary>
internal static class WaveCastErrorText
{
    /// <summary>
    /// Returns the localized title for the given <paramref name="code"/>. Falls back to the
    /// generic title when the code has no map.
    /// </summary>
    public static string Title(Func<string, string> localize, WaveCastErrorCode code)
    {
        // The switch picks only the resource key, so every branch, including the fallback, goes
        // through one localize call. A code with no entry here, such as a warning code, gets the
        // generic title rather than an empty string.
        return localize(code switch
        {
            WaveCastErrorCode.ConnectionLostPingTimeout => "WaveCast_Error_ConnectionLost_Title",
            WaveCastErrorCode.ConnectionFailed => "WaveCast_Error_ConnectionFailed_Title",
            WaveCastErrorCode.ConnectionDeclined => "WaveCast_Error_ConnectionDeclined_Title",
            WaveCastErrorCode.CurrentNetworkAdapterRemoved => "WaveCast_Error_AdapterRemoved_Title",
            WaveCastErrorCode.FirewallBlockingApp => "WaveCast_Error_Firewall_Title",
            _ => "WaveCast_Error_Generic_Title"
        });
    }

    /// <summary>
    /// Returns the localized message for <paramref name="code"/>, including <paramref name="peerName"/>
    /// for variants that interpolate a peer name. Falls back to the generic message when the code
    /// has no map.
    /// </summary>
    public static string Message(
        Func<string, string> localize,
        WaveCastErrorCode code,
        string peerName)
    {
        // Only the three receiver-connection variants pass the peer name to string.Format. The
        // adapter, firewall and generic messages never see it, so their resources must not contain
        // a {0} placeholder. An empty or null peer name formats as an empty string.
        return code switch
        {
            WaveCastErrorCode.ConnectionLostPingTimeout =>
                string.Format(localize("WaveCast_Error_ConnectionLost_Message"), peerName),
            WaveCastErrorCode.ConnectionFailed =>
                string.Format(localize("WaveCast_Error_ConnectionFailed_Message"), peerName),
            WaveCastErrorCode.ConnectionDeclined =>
                string.Format(localize("WaveCast_Error_ConnectionDeclined_Message"), peerName),
            WaveCastErrorCode.CurrentNetworkAdapterRemoved =>
                localize("WaveCast_Error_AdapterRemoved_Message"),
            WaveCastErrorCode.FirewallBlockingApp =>
                localize("WaveCast_Error_Firewall_Message"),
            _ => localize("WaveCast_Error_Generic_Message")
        };
    }
}
