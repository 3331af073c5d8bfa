namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// A script prompting time, keyed by the script that accrued it (null for transient scripts).
/// </summary>
public sealed record ScriptTime(string? Id, string Title, TimeSpan Time);
