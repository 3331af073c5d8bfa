namespace Obvoto.Studio.Models;

/// <summary>
/// Defines the suffix appended to recording file names.
/// </summary>
public enum FileNameSuffix
{
    /// <summary>
    /// How each new recording file name is made unique.
    /// </summary>
    DateAndTime,
    /// <summary>
    /// Appends an increasing number instead of a timestamp.
    /// </summary>
    SequentialNumber
}
