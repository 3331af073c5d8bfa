namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
///     A presentation fake app: a chosen name, an optional chosen icon path, and optionally the id of the live input
///     linked to it, which is cleared once that input is removed.
/// </summary>
public sealed record PresentationFakeApp
{
    /// <summary>
    /// Set by the store as a 32-digit hex Guid; Update and Remove match on it by exact string
    /// equality.
    /// </summary>
    public string Id
    {
        get;

        init;
    } = string.Empty;

    public string Name
    {
        get;

        init;
    } = string.Empty;

    public string IconPath
    {
        get;

        init;
    } = string.Empty;

    /// <summary>
    /// Null when no input is linked; the store resets it to null once the linked input is removed.
    /// </summary>
    public string? InputId
    {
        get;

        init;
    }
}
