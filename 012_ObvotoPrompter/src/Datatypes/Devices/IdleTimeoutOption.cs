/*
 * Pairs a timeout duration with a label; ToString returns that label.
 */
namespace Obvoto.Prompter.Datatypes.Devices;

internal sealed record IdleTimeoutOption(TimeSpan Duration, string DisplayName)
{
    public override string ToString() => DisplayName;
}
