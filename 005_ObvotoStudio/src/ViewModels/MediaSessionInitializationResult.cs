namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Represents the result of attempting to initialize a media session for a video device.
/// </summary>
/// <remarks>
/// The three outcome states are mutually exclusive and are modeled through the three
/// factory methods on this type:
/// <list type="bullet">
///   <item><description>
///     A successful session (play requested or already active) returns
///     <see cref="Success()"/>.
///   </description></item>
///   <item><description>
///     A genuine failure (pipeline init error or play start error) returns
///     <see cref="Failed(string?)"/>. The caller can show a toast notification.
///   </description></item>
///   <item><description>
///     A transient state where the session was not initialized because the signal has
///     been lost or evictions are disabled returns <see cref="Skipped(string?)"/>.
///     The caller can re-arm the initialization attempt so pending settings retry when
///     the signal returns, and should not show a toast notification.
///   </description></item>
/// </list>
/// The state is modeled with two init-only flags (<see cref="Succeeded"/>,
/// <see cref="WasSkipped"/>) and an optional <see cref="Reason"/>, kept mutually exclusive
/// through the factory methods. Record semantics provide structural equality, so two
/// results with the same flags and reason compare equal.
/// </remarks>
internal sealed record MediaSessionInitializationResult(
    bool Succeeded,
    bool WasSkipped,
    string? Reason)
{
    /// <summary>
    /// Creates a successful initialization result — the session is ready to play.
    /// </summary>
    public static MediaSessionInitializationResult Success() =>
        new(Succeeded: true, WasSkipped: false, Reason: null);

    /// <summary>
    /// Creates a failure result, used for genuine pipeline or play-start errors.
    /// </summary>
    /// <param name="reason">Optional diagnostic detail of the failure.</param>
    public static MediaSessionInitializationResult Failed(string? reason) =>
        new(Succeeded: false, WasSkipped: false, Reason: reason);

    /// <summary>
    /// Creates a result for a transient state where the session was not initialized
    /// because the signal has been lost or evictions are disabled. The caller can
    /// re-arm the initialization attempt and should not show a toast notification.
    /// </summary>
    /// <param name="reason">Optional diagnostic detail of why the init was skipped.</param>
    public static MediaSessionInitializationResult Skipped(string? reason) =>
        new(Succeeded: false, WasSkipped: true, Reason: reason);
}
