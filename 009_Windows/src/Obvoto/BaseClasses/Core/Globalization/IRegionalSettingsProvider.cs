namespace Obvoto.BaseClasses.Core.Globalization;

/// <summary>
/// Provides access to a few regional settings. These can be cached to ensure
/// a reasonably consistent user experience if the user has changed their settings between sessions.
/// And because in the core app, we're not monitoring these settings,
/// Because the entitlement tier is checked each session, it can change.
/// </summary>
public interface IRegionalSettingsProvider
{
    /// <summary>Returns the selected home region provided by Marketplace when the app launched.</summary>
    /// <remarks>For now, this is hard coded.</remarks>
    string GetHomeRegion();

    /// <summary>Returns true if the app is displaying information with imperial (feet, Fahrenheit, ounces).</summary>
    /// <remarks>This is only relevant for the following countries: US, LR, and MM</remarks>
    bool UsesImperialUnits();
}
