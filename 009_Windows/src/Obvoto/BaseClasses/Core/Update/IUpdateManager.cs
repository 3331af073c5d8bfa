using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.BaseClasses.Core.Update;

public interface IUpdateManager
{
    /// <summary>
    /// Progress is reported as an unsigned value, so it cannot be negative; the event name gives it
    /// as a percentage.
    /// </summary>
    event EventHandler<uint> UpdateProgressPercentageChanged;
    
    /// <summary>
    /// Controls how updates are initiated and handled by this <see cref="IUpdateManager" />.
    /// </summary>
    /// <value>
    /// One of the <see cref="UpdateMode" /> enumeration values. Defaults to
    /// <see cref="UpdateMode.Manual" />.
    /// </value>
    UpdateMode Mode { get; set; }

    /// <summary>
    /// Controls which release channel ("Alpha", "Beta", "Production") is used to check for
    /// updates. The value is forwarded to the underlying web client on each update check and
    /// is ignored entirely when <see cref="Mode" /> is <see cref="UpdateMode.None" />.
    /// </summary>
    /// <value>
    /// One of the <see cref="ReleaseChannel" /> enumeration values. Defaults to
    /// <see cref="ReleaseChannel.Production" />.
    /// </value>
    ReleaseChannel ReleaseChannel { get; set; }

    /// <summary>
    ///     Performs a check for updates by communicating with the Mac App Update Service.
    ///     This method is used to determine if the current version of the application can be updated to a newer version.
    ///     Depending on the current update mode (<see cref="UpdateMode.Automatic"/>, <see cref="UpdateMode.Testing"/>, <see cref="UpdateMode.Manual"/>, or <see cref="UpdateMode.None"/>), the behavior may vary:
    ///     - <see cref="UpdateMode.Automatic"/>, <see cref="UpdateMode.Testing"/> and <see cref="UpdateMode.Manual"/>: Executes the full update check and processes the response (e.g., reinstalling the application if an update is available).
    ///     - <see cref="UpdateMode.None"/>: Simulates an update check without contacting the Mac App Update Service and treats the application version as up-to-date regardless of the actual current version.
    /// </summary>
    /// <param name="configuration"> The <see cref="UpdateCheckConfiguration"/> containing configuration information about the application to be checked for updates.</param>
    /// <returns> <see cref="UpdateCheckResult"/> Returns the result of the update check.</returns>
    Task<UpdateCheckResult> CheckForUpdatesAsync(UpdateCheckConfiguration configuration);
    /// <summary>
    /// Unlike CheckForUpdatesAsync, installation takes a CancellationToken, so a caller can stop it
    /// partway.
    /// </summary>
    Task<UpdateInstallOutcome> InstallUpdateAsync(UpdateInstallConfiguration configuration, CancellationToken cancellationToken);
    /// <summary>
    /// Returns void despite the Async suffix, so callers cannot await its completion or observe its
    /// exceptions through a task.
    /// </summary>
    void EnsureBackgroundUpdateTaskIsRegisteredAsync();
    
    /// <summary>
    ///     Sets the specified update version as skipped.  This updates the persistent storage for the SkippedUpdate property of this update manager.
    /// </summary>
    /// <param name="version">The <see cref="Version"/> to set as skipped."/>.</param>
    void SetUpdateAsSkipped(Version version);

    /// <summary>
    ///     Sets the target version as not skipped.
    /// </summary>
    void ResetUpdateAsSkipped();
    /// <summary>
    /// Takes the version being acknowledged; this is separate from the skip methods above, which
    /// change the persisted skipped update.
    /// </summary>
    void SetUpdateAsAcknowledged(Version version);
    /// <summary>
    /// Synchronous and parameterless, unlike the check and install calls.
    /// </summary>
    bool IsUpdateStaged();

    /// <summary>
    ///     Analyzes an <see cref="UpdateCheckResult"/> and returns a recommendation whether to display the update check result.
    ///     To make the application as user-friendly as possible we call the update service more often then show notifications.
    ///     This method will determine what to display based on how often it should be presented to the user.
    /// </summary>
    /// <param name="updateCheckResult">The <see cref="UpdateCheckResult"/> to analyze.</param>
    UpdateCheckRecommendation GetUpdateCheckRecommendation(UpdateCheckResult updateCheckResult);
    /// <summary>
    /// Declared with an explicit public modifier, which interface members allow. Its keyword
    /// parameter corresponds to the one in IUpdateUrlProvider.TrySetAlphaKeywordAsync, whose
    /// contract rejects null, empty or whitespace values with ArgumentException.
    /// </summary>
    public Task<bool> TrySetAlphaUpdateKeywordAsync(string newAlphaKeyword, CancellationToken cancellationToken);

}
