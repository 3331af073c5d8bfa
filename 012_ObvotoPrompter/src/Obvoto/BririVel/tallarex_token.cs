/*
 * Two enums, one for token kinds (word or delimiter) and one for matching granularity.
 */
namespace Obvoto.BririVel;

public enum tallarex_token_type
{
    Word,
    Delimiter,
}

public enum tallarex_matching_type
{
    Token,
    Line
}
