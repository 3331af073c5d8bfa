/*
 * Ways of numbering files: by date and time, or by increasing numbers.
 */
namespace Obvoto.EventTracking;

public enum FileNumbering
{
    Invalid = -1,
    DateAndTime = 0,
    IncreasedNumbers = 1
}
