/*
 * Result codes with explicit values, where 0 is OK and 1 and 2 are errors.
 */
namespace Obvoto.BririVel;

public enum tallarex_result
{
    TALLAREX_OK = 0,
    TALLAREX_ERROR_INVALID_ARGUMENT = 1,
    TALLAREX_ERROR_INTERNAL = 2,
}
