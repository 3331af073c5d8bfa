/*
 * Holds the set of resource-file key names that a driver-update page looks up for each state's
 * titles, descriptions and buttons. It is an immutable sealed record with init-only properties, so
 * a caller can copy a preset with a `with` expression and change a few keys, and two sets are
 * equal only when every key matches. Keys reach callers in three ways: direct property reads, the
 * bool-driven selector methods that pick an installed or not-installed variant, and GetKey, which
 * maps a suffix string to a property. The two static presets give every key, each built as a fixed
 * prefix plus the GetKey suffix.
 */
using System;

namespace Obvoto.BaseClasses.WinUI.DriverUpdate
{
    // Complete set of every UI localization key a driver-update page surface can reference.
    // Consumers supply their own keys in their resource files.
    /// <summary>
    /// Defines a set of localized string keys for driver update notifications based on the driver's installation and update availability state.
    /// Provides tailored messages for different outcomes.
    /// </summary>
    public sealed record DriverUpdateLabelSet
    {
        /// <summary>
        /// Any property not set in an object initializer stays an empty string, so a partly filled
        /// set hands out empty keys instead of failing. Adding a key means adding the property, a
        /// GetKey arm and an entry in both presets; without the arm, GetKey throws for the new
        /// suffix. This key has no selector method and is reached only by property or by
        /// GetKey("NoDriverInstalled").
        /// </summary>
        public string NoDriverInstalledKey { get; init; } = string.Empty;
        /// <summary>
        /// The InstallRequired pair serves the not-installed case and the UpdateAvailable pair
        /// below serves the installed case; GetInfoBarTitleKey and GetInfoBarTextKey choose between
        /// them from one bool.
        /// </summary>
        public string InstallRequiredTitleKey { get; init; } = string.Empty;
        public string InstallRequiredTextKey { get; init; } = string.Empty;
        public string UpdateAvailableTitleKey { get; init; } = string.Empty;
        public string UpdateAvailableTextKey { get; init; } = string.Empty;
        /// <summary>
        /// These three button keys are chosen by GetActionButtonKey: the first two only when an
        /// update is available, the third otherwise.
        /// </summary>
        public string UpdateDriverButtonKey { get; init; } = string.Empty;
        public string InstallButtonKey { get; init; } = string.Empty;
        public string CheckForUpdatesButtonKey { get; init; } = string.Empty;
        /// <summary>
        /// ConfirmingTitleKey and ConfirmingUpdateButtonKey are the installed-driver variants, and
        /// the two Install keys are the not-installed variants, picked by GetConfirmingTitleKey and
        /// GetConfirmingButtonKey.
        /// </summary>
        public string ConfirmingTitleKey { get; init; } = string.Empty;
        public string ConfirmingInstallTitleKey { get; init; } = string.Empty;
        public string ConfirmingUpdateButtonKey { get; init; } = string.Empty;
        public string ConfirmingInstallButtonKey { get; init; } = string.Empty;
        /// <summary>
        /// For the description keys, the GetKey suffix shortens Description to Desc and puts an
        /// underscore after the state name, so this property is fetched with
        /// "Confirming_InstallDesc", not "ConfirmingInstallDescription", which throws.
        /// </summary>
        public string ConfirmingInstallDescriptionKey { get; init; } = string.Empty;
        public string ConfirmingUpdateAvailableDescriptionKey { get; init; } = string.Empty;
        public string ConfirmingAdminRightsDescriptionKey { get; init; } = string.Empty;
        public string ConfirmingRestartRequiredDescriptionKey { get; init; } = string.Empty;
        /// <summary>
        /// No selector picks between the two UpToDate descriptions; the caller reads NoDriver or
        /// the general one directly or through GetKey.
        /// </summary>
        public string UpToDateTitleKey { get; init; } = string.Empty;
        public string UpToDateNoDriverDescriptionKey { get; init; } = string.Empty;
        public string UpToDateDescriptionKey { get; init; } = string.Empty;
        public string DownloadingTitleKey { get; init; } = string.Empty;
        public string DownloadingDescriptionKey { get; init; } = string.Empty;
        public string ExecutingTitleKey { get; init; } = string.Empty;
        /// <summary>
        /// The only button key in the Executing state; its GetKey suffix is
        /// "Executing_AbortButton".
        /// </summary>
        public string ExecutingAbortButtonKey { get; init; } = string.Empty;
        public string ExecutingDescriptionKey { get; init; } = string.Empty;
        public string SucceededTitleKey { get; init; } = string.Empty;
        public string SucceededDescriptionKey { get; init; } = string.Empty;
        /// <summary>
        /// SucceededRestartDescriptionKey is the restart variant of the success text, and
        /// RestartPcButtonKey below is its matching button, whose suffix "RestartPcButton" carries
        /// no state prefix or underscore.
        /// </summary>
        public string SucceededRestartDescriptionKey { get; init; } = string.Empty;
        public string RestartPcButtonKey { get; init; } = string.Empty;
        /// <summary>
        /// The Failed keys close the list; like every state-scoped key their suffixes use the
        /// underscore form, "Failed_Title" and "Failed_Desc".
        /// </summary>
        public string FailedTitleKey { get; init; } = string.Empty;
        public string FailedDescriptionKey { get; init; } = string.Empty;

        // Look up a key by its semantic suffix (e.g. "InstallRequiredTitle", "RestartPcButton").
        /// <summary>
        /// Retrieves the localization key corresponding to the specified logical suffix.
        /// Throws an ArgumentOutOfRangeException if the provided suffix does not correspond to a known key type in this label set.
        /// </summary>
        /// <param name="suffix">The logical name of the key to retrieve. Must match one of the supported suffix values, such as "NoDriverInstalled",
        /// "InstallRequiredTitle", or "RestartPcButton".</param>
        /// <returns>The localization key associated with the specified suffix.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Thrown if the specified suffix does not correspond to a known key type.</exception>
        public string GetKey(string suffix) => suffix switch
        {
            "NoDriverInstalled" => NoDriverInstalledKey,
            "InstallRequiredTitle" => InstallRequiredTitleKey,
            "InstallRequiredText" => InstallRequiredTextKey,
            "UpdateAvailableTitle" => UpdateAvailableTitleKey,
            "UpdateAvailableText" => UpdateAvailableTextKey,
            "UpdateDriverButton" => UpdateDriverButtonKey,
            "InstallButton" => InstallButtonKey,
            "CheckForUpdatesButton" => CheckForUpdatesButtonKey,
            "Confirming_Title" => ConfirmingTitleKey,
            "Confirming_InstallTitle" => ConfirmingInstallTitleKey,
            "Confirming_UpdateButton" => ConfirmingUpdateButtonKey,
            "Confirming_InstallButton" => ConfirmingInstallButtonKey,
            "Confirming_InstallDesc" => ConfirmingInstallDescriptionKey,
            "Confirming_UpdateAvailableDesc" => ConfirmingUpdateAvailableDescriptionKey,
            "Confirming_AdminRightsDesc" => ConfirmingAdminRightsDescriptionKey,
            "Confirming_RestartRequiredDesc" => ConfirmingRestartRequiredDescriptionKey,
            "UpToDate_Title" => UpToDateTitleKey,
            "UpToDate_NoDriverDesc" => UpToDateNoDriverDescriptionKey,
            "UpToDate_Desc" => UpToDateDescriptionKey,
            "Downloading_Title" => DownloadingTitleKey,
            "Downloading_Desc" => DownloadingDescriptionKey,
            "Executing_Title" => ExecutingTitleKey,
            "Executing_AbortButton" => ExecutingAbortButtonKey,
            "Executing_Desc" => ExecutingDescriptionKey,
            "Succeeded_Title" => SucceededTitleKey,
            "Succeeded_Desc" => SucceededDescriptionKey,
            "Succeeded_RestartDesc" => SucceededRestartDescriptionKey,
            "RestartPcButton" => RestartPcButtonKey,
            "Failed_Title" => FailedTitleKey,
            "Failed_Desc" => FailedDescriptionKey,
            _ => throw new ArgumentOutOfRangeException(nameof(suffix), suffix, "Unknown driver update localization key suffix"),
        };

        /// <summary>
        /// Picks the info-bar title: true gives UpdateAvailableTitleKey, false gives
        /// InstallRequiredTitleKey; with the Driver preset, false returns
        /// "DriverUpdate_InstallRequiredTitle".
        /// </summary>
        public string GetInfoBarTitleKey(bool isInstalled)
            => isInstalled ? UpdateAvailableTitleKey : InstallRequiredTitleKey;

        /// <summary>
        /// Uses the same split as GetInfoBarTitleKey, so calling both with one bool always yields a
        /// matching title and text pair.
        /// </summary>
        public string GetInfoBarTextKey(bool isInstalled)
            => isInstalled ? UpdateAvailableTextKey : InstallRequiredTextKey;

        /// <summary>
        /// isUpdateAvailable is tested first, so isInstalled only matters when it is true: (true,
        /// true) gives UpdateDriverButtonKey, (false, true) gives InstallButtonKey, and (either,
        /// false) gives CheckForUpdatesButtonKey. With the Driver preset, (false, true) returns
        /// "DriverUpdate_InstallButton".
        /// </summary>
        public string GetActionButtonKey(bool isInstalled, bool isUpdateAvailable)
            => isUpdateAvailable
                ? (isInstalled ? UpdateDriverButtonKey : InstallButtonKey)
                : CheckForUpdatesButtonKey;

        /// <summary>
        /// true returns the plain ConfirmingTitleKey, false the install variant; "Confirming_Title"
        /// through GetKey is therefore the same as calling this with true.
        /// </summary>
        public string GetConfirmingTitleKey(bool isInstalled)
            => isInstalled ? ConfirmingTitleKey : ConfirmingInstallTitleKey;

        /// <summary>
        /// Mirrors GetConfirmingTitleKey with the same bool, so a title and button fetched with one
        /// value belong to the same update or install confirmation.
        /// </summary>
        public string GetConfirmingButtonKey(bool isInstalled)
            => isInstalled ? ConfirmingUpdateButtonKey : ConfirmingInstallButtonKey;

        /// <summary>
        /// Represents a static set of driver update labels, including keys for driver installation, update status, confirmation, download, execution, and success outcomes.
        /// </summary>
        public static DriverUpdateLabelSet Driver { get; } = new()
        {
            NoDriverInstalledKey = "DriverUpdate_NoDriverInstalled",
            InstallRequiredTitleKey = "DriverUpdate_InstallRequiredTitle",
            InstallRequiredTextKey = "DriverUpdate_InstallRequiredText",
            UpdateAvailableTitleKey = "DriverUpdate_UpdateAvailableTitle",
            UpdateAvailableTextKey = "DriverUpdate_UpdateAvailableText",
            UpdateDriverButtonKey = "DriverUpdate_UpdateDriverButton",
            InstallButtonKey = "DriverUpdate_InstallButton",
            CheckForUpdatesButtonKey = "DriverUpdate_CheckForUpdatesButton",
            ConfirmingTitleKey = "DriverUpdate_Confirming_Title",
            ConfirmingInstallTitleKey = "DriverUpdate_Confirming_InstallTitle",
            ConfirmingUpdateButtonKey = "DriverUpdate_Confirming_UpdateButton",
            ConfirmingInstallButtonKey = "DriverUpdate_Confirming_InstallButton",
            ConfirmingInstallDescriptionKey = "DriverUpdate_Confirming_InstallDesc",
            ConfirmingUpdateAvailableDescriptionKey = "DriverUpdate_Confirming_UpdateAvailableDesc",
            ConfirmingAdminRightsDescriptionKey = "DriverUpdate_Confirming_AdminRightsDesc",
            ConfirmingRestartRequiredDescriptionKey = "DriverUpdate_Confirming_RestartRequiredDesc",
            UpToDateTitleKey = "DriverUpdate_UpToDate_Title",
            UpToDateNoDriverDescriptionKey = "DriverUpdate_UpToDate_NoDriverDesc",
            UpToDateDescriptionKey = "DriverUpdate_UpToDate_Desc",
            DownloadingTitleKey = "DriverUpdate_Downloading_Title",
            DownloadingDescriptionKey = "DriverUpdate_Downloading_Desc",
            ExecutingTitleKey = "DriverUpdate_Executing_Title",
            ExecutingAbortButtonKey = "DriverUpdate_Executing_AbortButton",
            ExecutingDescriptionKey = "DriverUpdate_Executing_Desc",
            SucceededTitleKey = "DriverUpdate_Succeeded_Title",
            SucceededDescriptionKey = "DriverUpdate_Succeeded_Desc",
            SucceededRestartDescriptionKey = "DriverUpdate_Succeeded_RestartDesc",
            RestartPcButtonKey = "DriverUpdate_RestartPcButton",
            FailedTitleKey = "DriverUpdate_Failed_Title",
            FailedDescriptionKey = "DriverUpdate_Failed_Desc",
        };

        /// <summary>
        /// Represents the default label set for DisplayLink update workflows.
        /// Use this static instance to access localized labels throughout the DisplayLink update process, including messages for driver installation, update notifications, restart prompts, and action buttons.
        /// </summary>
        public static DriverUpdateLabelSet DisplayLink { get; } = new()
        {
            NoDriverInstalledKey = "DisplayLinkUpdate_NoDriverInstalled",
            InstallRequiredTitleKey = "DisplayLinkUpdate_InstallRequiredTitle",
            InstallRequiredTextKey = "DisplayLinkUpdate_InstallRequiredText",
            UpdateAvailableTitleKey = "DisplayLinkUpdate_UpdateAvailableTitle",
            UpdateAvailableTextKey = "DisplayLinkUpdate_UpdateAvailableText",
            UpdateDriverButtonKey = "DisplayLinkUpdate_UpdateDriverButton",
            InstallButtonKey = "DisplayLinkUpdate_InstallButton",
            CheckForUpdatesButtonKey = "DisplayLinkUpdate_CheckForUpdatesButton",
            ConfirmingTitleKey = "DisplayLinkUpdate_Confirming_Title",
            ConfirmingInstallTitleKey = "DisplayLinkUpdate_Confirming_InstallTitle",
            ConfirmingUpdateButtonKey = "DisplayLinkUpdate_Confirming_UpdateButton",
            ConfirmingInstallButtonKey = "DisplayLinkUpdate_Confirming_InstallButton",
            ConfirmingInstallDescriptionKey = "DisplayLinkUpdate_Confirming_InstallDesc",
            ConfirmingUpdateAvailableDescriptionKey = "DisplayLinkUpdate_Confirming_UpdateAvailableDesc",
            ConfirmingAdminRightsDescriptionKey = "DisplayLinkUpdate_Confirming_AdminRightsDesc",
            ConfirmingRestartRequiredDescriptionKey = "DisplayLinkUpdate_Confirming_RestartRequiredDesc",
            UpToDateTitleKey = "DisplayLinkUpdate_UpToDate_Title",
            UpToDateNoDriverDescriptionKey = "DisplayLinkUpdate_UpToDate_NoDriverDesc",
            UpToDateDescriptionKey = "DisplayLinkUpdate_UpToDate_Desc",
            DownloadingTitleKey = "DisplayLinkUpdate_Downloading_Title",
            DownloadingDescriptionKey = "DisplayLinkUpdate_Downloading_Desc",
            ExecutingTitleKey = "DisplayLinkUpdate_Executing_Title",
            ExecutingAbortButtonKey = "DisplayLinkUpdate_Executing_AbortButton",
            ExecutingDescriptionKey = "DisplayLinkUpdate_Executing_Desc",
            SucceededTitleKey = "DisplayLinkUpdate_Succeeded_Title",
            SucceededDescriptionKey = "DisplayLinkUpdate_Succeeded_Desc",
            SucceededRestartDescriptionKey = "DisplayLinkUpdate_Succeeded_RestartDesc",
            RestartPcButtonKey = "DisplayLinkUpdate_RestartPcButton",
            FailedTitleKey = "DisplayLinkUpdate_Failed_Title",
            FailedDescriptionKey = "DisplayLinkUpdate_Failed_Desc",
        };
    }
}
