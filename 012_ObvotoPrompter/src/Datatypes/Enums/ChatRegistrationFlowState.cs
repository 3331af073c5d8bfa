namespace Obvoto.Prompter.Datatypes.Enums;

/// <summary>
/// Represents the high-level UI state for chat registration flows.
/// </summary>
internal enum ChatRegistrationFlowState
{
    /// <summary>
    /// No flow is active.
    /// </summary>
    Idle,

    /// <summary>
    /// The flow is preparing (requesting device/user code).
    /// </summary>
    Preparing,

    /// <summary>
    /// The flow is waiting for the user to authorize in the browser.
    /// </summary>
    Waiting,

    /// <summary>
    /// The flow completed successfully.
    /// </summary>
    Completed
}
