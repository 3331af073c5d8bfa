/*
 * Defines groups of app identifiers, each a main app with child apps. The built-in default is a
 * single group whose main app has one child, both identified by AUMID.
 */
namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog;

public record AppGroup
{
    public required AppIdentifier MainApp { get; init; }

    public IReadOnlyList<AppIdentifier> Children { get; init; } = [];
}

public record AppGroupingConfig
{
    public IReadOnlyList<AppGroup> Groups { get; init; } = [];

    /// <summary>
    /// Builds a new config on every read, so no caller shares a default instance with another.
    /// </summary>
    internal static AppGroupingConfig Default =>
        new AppGroupingConfig()
        {
            Groups =
            [
                new AppGroup
                {
                    MainApp = AppIdentifier.FromAumid("AppleInc.AppleMusicWin_nzyj5cx40ttqa!App"),
                    Children = [ AppIdentifier.FromAumid("AppleInc.AppleMusicWin_nzyj5cx40ttqa!LibraryServer") ]
                }
            ]
        };
}
