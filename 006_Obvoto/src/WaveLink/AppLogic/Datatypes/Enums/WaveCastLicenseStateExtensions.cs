namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Convenient extensions to help for evaluating the current state of the WaveCast license.
/// </summary>
public static class WaveCastLicenseStateExtensions
{
    /// <summary> Determines if the license state indicates a license is present.. </summary>
    /// <param name="state"> The state to evaluate. </param>
    /// <returns> Indicates if the state means we have a valid license. </returns>
    public static bool IsLicensed(this WaveCastLicenseState state)
    {
        // A stored license that still validates counts as licensed, the same as a live Valid
        // state.
        bool result = state == WaveCastLicenseState.Valid || state == WaveCastLicenseState.StoredLicenseValid;
        return result;
    }

    /// <summary> Determines if the current license state means we are waiting on information to come in.. </summary>
    /// <param name="state"> The state to evaluate. </param>
    /// <returns> Indicates if the state means we are waiting. </returns>
    public static bool IsPending(this WaveCastLicenseState state)
    {
        // NotInitialized counts as pending. No state is both licensed and pending.
        bool result = state == WaveCastLicenseState.Pending || state == WaveCastLicenseState.NotInitialized;
        return result;
    }
}
