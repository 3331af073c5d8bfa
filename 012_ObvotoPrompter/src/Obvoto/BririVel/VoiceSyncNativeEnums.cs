namespace Obvoto.BririVel;

public enum tallarex_matching_type
{
    Token,
    Line
}

/// <summary>
/// Implicit values: TALLAREX_OK is 0 and the two errors are 1 and 2.
/// </summary>
public enum tallarex_result
{
    TALLAREX_OK,
    TALLAREX_ERROR_INVALID_ARGUMENT,
    TALLAREX_ERROR_INTERNAL,
    TALLAREX_RESULT_SUCCESS = TALLAREX_OK
}

public enum tallarex_token_type
{
    Word,
    Delimiter
}
