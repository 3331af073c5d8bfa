using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.AppLogic.Settings;

/// <summary>
/// One-shot transfer of presentation-mode settings stored under the "General" category into their
/// current categories. Values are only copied when the target has no value, and an old key that holds
/// a value is cleared either way so the move can never fire twice.
/// </summary>
public static class PresentationModeSettingsMigration
{
    /// <summary>
    /// The moves are independent of one another, so their order only affects which keys are already
    /// reset if a call part way through throws.
    /// </summary>
    public static void Run(Obvoto.BaseClasses.Core.Settings.ISettingsService settings)
    {
        MoveValue(settings, AppLogicSettings.IsInPresentationMode);
        MoveValue(settings, AppLogicSettings.PresentationSimulateLevelMeters);
        MoveObject(settings, AppLogicSettings.PresentationMeterPatterns);
        MoveObject(settings, AppLogicSettings.PresentationDefaultMeterPattern);
        MoveValue(settings, AppLogicSettings.PresentationShowInactiveAppsAsActive);
        MoveValue(settings, AppLogicSettings.PresentationHideReleaseChannelBadge);
        MoveObject(settings, AppLogicSettings.PresentationFakeApps);
        MoveObject(settings, AppLogicSettings.PresentationFakeDevices);
    }

    private static void MoveValue<T>(Obvoto.BaseClasses.Core.Settings.ISettingsService settings, Obvoto.BaseClasses.Core.Settings.Setting<T> target) where T : struct
    {
        // Reading through a nullable setting with a null default tells "never stored" apart from a
        // stored value equal to the struct's default, such as false or zero.
        var oldKey = new Obvoto.BaseClasses.Core.Settings.Setting<T?>("General", target.Name, null);
        var oldValue = settings.Get(oldKey);
        if (oldValue == null)
        {
            return;
        }

        // The target is probed the same nullable way, so a stored false or zero there still counts
        // as a value and is not overwritten.
        var targetHasValue = settings.Get(new Obvoto.BaseClasses.Core.Settings.Setting<T?>(target.Category, target.Name, null)) != null;
        if (!targetHasValue)
        {
            settings.Set(target, oldValue.Value);
        }

        // The old key is reset whether or not it was copied, so an existing target value wins and
        // the old one is dropped.
        settings.Reset(oldKey);
    }

    private static void MoveObject<T>(Obvoto.BaseClasses.Core.Settings.ISettingsService settings, Obvoto.BaseClasses.Core.Settings.Setting<T> target) where T : class
    {
        // A null default means a null result stands for "no value stored" under the old key.
        var oldKey = new Obvoto.BaseClasses.Core.Settings.Setting<T>("General", target.Name, default(T)!);
        var oldValue = settings.Get(oldKey);
        if (oldValue == null)
        {
            return;
        }

        var targetHasValue = settings.Get(new Obvoto.BaseClasses.Core.Settings.Setting<T>(target.Category, target.Name, default(T)!)) != null;
        if (!targetHasValue)
        {
            settings.Set(target, oldValue);
        }

        settings.Reset(oldKey);
    }
}
