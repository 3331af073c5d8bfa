using Obvoto.BaseClasses.WinUI;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// Wave Link reads its launch line through CommandlineParser: App.ShouldShowMainWindowOnStartup looks for
// /S (start in the tray), DriverUpdateService.InitializeAsync for NoDriverUpdate, in any letter case.
public class LaunchArgumentsTests
{
    [Fact]
    public void LaunchLine_SplitsIntoSwitchesAndTheirParameters()
    {
        var options = CommandlineParser.Parse("""/s -NoDriverUpdate /Run:"Sound Check" /profile Studio stray""");

        Assert.Equal([("s", ""), ("NoDriverUpdate", ""), ("Run", "Sound Check"), ("profile", "Studio")], options);
        Assert.Empty(CommandlineParser.Parse(""));
    }
}
