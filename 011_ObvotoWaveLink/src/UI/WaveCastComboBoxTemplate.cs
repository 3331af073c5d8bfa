using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;

namespace Obvoto.WaveLink.UI;

/// <summary>
/// ComboBox item wrapper for NetworkAdapterInfo that supports binding updates.
/// </summary>
public sealed partial class NetworkAdapterComboItem : ObservableObject, IComboNode
{
    public NetworkAdapterComboItem(IWaveCastEngine.NetworkAdapterInfo adapter)
    {
        NetworkAdapter = adapter;
    }

    /// <summary>
    /// Observable, so replacing the adapter info updates bound templates without swapping the list
    /// item.
    /// </summary>
    [ObservableProperty]
    private IWaveCastEngine.NetworkAdapterInfo _networkAdapter;

    public ComboNodeKind Kind => ComboNodeKind.Item;
    public bool IsPlaceholderItem => false;
}

/// <summary>
/// Extension methods for IWaveCastEngine.NetworkAdapterInfo
/// </summary>
public static class NetworkAdapterInfoExtensions
{
    /// <summary>
    /// Values below 1 are hidden. A value of 2 counts as both visible and recommended. Values above
    /// 2 are visible but not recommended.
    /// </summary>
    public static bool IsVisible(this IWaveCastEngine.NetworkAdapterInfo adapter) => adapter.AdapterVisibility >= 1;
    public static bool IsRecommended(this IWaveCastEngine.NetworkAdapterInfo adapter) => adapter.AdapterVisibility == 2;
}

/// <summary>
/// Converts a WaveCast license state to a localized error message.
/// </summary>
public sealed class WaveCastLicenseStateToErrorMessageConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    /// <summary>
    /// Converts a WaveCastLicenseState to an error message string.
    /// Returns non-empty for error states, empty for Unknown or valid states.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Values that are not a license state, including null, give an empty string, so no error
        // text shows.
        if (value is not AppLogic.Datatypes.Enums.WaveCastLicenseState state)
        {
            return string.Empty;
        }

        // States missing from GetMessage give an empty string, so an empty result means there is
        // no error to show.
        return GetMessage(state);
    }

    /// <summary>
    /// Gets the localized error message for the given license state.
    /// </summary>
    public static string GetMessage(AppLogic.Datatypes.Enums.WaveCastLicenseState state) => state switch
    {
        AppLogic.Datatypes.Enums.WaveCastLicenseState.InvalidKey => Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_WaveCastLicense_Error_InvalidKey"),
        AppLogic.Datatypes.Enums.WaveCastLicenseState.MaxDevices => Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("WaveCast_LicenseError_MaxDevicesReached"),
        AppLogic.Datatypes.Enums.WaveCastLicenseState.NetworkUnreachable => Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_WaveCastLicense_Error_ServerUnreachable"),
        AppLogic.Datatypes.Enums.WaveCastLicenseState.OfflineGracePeriod => Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_WaveCastLicense_Error_Offline"),
        AppLogic.Datatypes.Enums.WaveCastLicenseState.ServerError => Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_WaveCastLicense_Error_Server"),
        AppLogic.Datatypes.Enums.WaveCastLicenseState.StoredInvalid => Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("MixingTable_WaveCastLicense_Error_StoredInvalid"),
        _ => string.Empty
    };

    /// <summary>
    /// Not implemented for XAML-to-value binding.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // Bindings using this converter must be one-way. A two-way binding would throw here.
        throw new NotImplementedException();
    }
}

/// <summary>
/// IValueConverter that converts network adapter type to IFont icon glyph.
/// </summary>
public sealed class NetworkAdapterToIconConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    /// <summary>
    /// Converts a NetworkAdapterInfo adapter type to an IFont icon glyph character.
    /// </summary>
    /// <param name="value">The NetworkAdapterInfo.</param>
    /// <param name="targetType">Target type (ignored).</param>
    /// <param name="parameter">Parameter (ignored).</param>
    /// <param name="language">Target language (ignored).</param>
    /// <returns>The IFont icon glyph string for the adapter type.</returns>
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Anything other than an adapter, including null, gets no glyph.
        if (value is IWaveCastEngine.NetworkAdapterInfo adapter)
        {
            // Only AdapterType 1 and 2 have their own glyph. Any other number, including 0, uses
            // the fallback glyph.
            return adapter.AdapterType switch
            {
                1 => "\uEBC6",
                2 => "\uF0C1",
                _ => "\uEE9D"   // Other
            };
        }
        return string.Empty;
    }

    /// <summary>
    /// Converts an IFont icon glyph back to an adapter type integer (not supported).
    /// </summary>
    /// <param name="value">The icon glyph string (ignored).</param>
    /// <param name="targetType">Target type (ignored).</param>
    /// <param name="parameter">Parameter (ignored).</param>
    /// <param name="language">Target language (ignored).</param>
    /// <returns>Never returns.</returns>
    /// <exception cref="NotImplementedException">Always throws.</exception>
    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}

/// <summary>
/// Uses the enum's numeric value as the selected index, so the order of the choices must match the
/// enum values.
/// </summary>
public sealed class PeerTrustStateToIndexConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is ViewModels.Settings.PeerTrustState state)
        {
            return (int)state;
        }
        // Input that is not a trust state selects the first choice.
        return 0;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // An index with no matching state, such as -1 when nothing is selected, falls back to
        // AutoDetect.
        if (value is int index && Enum.IsDefined(typeof(ViewModels.Settings.PeerTrustState), index))
        {
            return (ViewModels.Settings.PeerTrustState)index;
        }

        return ViewModels.Settings.PeerTrustState.AutoConnect;
    }
}
