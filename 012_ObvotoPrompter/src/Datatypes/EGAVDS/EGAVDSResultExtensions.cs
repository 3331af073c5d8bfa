using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Prompter.Datatypes.EGAVDS;

internal static class EGAVDSResultExtensions
{
    extension(EGAVDSResult result)
    {
        // Only EGAVDSResult.OK counts as success; every other result is a failure.
        internal bool IsSuccess => result == EGAVDSResult.OK;
    }
}
