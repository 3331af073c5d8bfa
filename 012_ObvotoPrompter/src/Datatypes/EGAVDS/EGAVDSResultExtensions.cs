using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Prompter.Datatypes.EGAVDS;

internal static class EGAVDSResultExtensions
{
    extension(EGAVDSResult result)
    {
        // Only EGAVDSResult.EGAVDS_OK counts as success; every other result is a failure.
        internal bool IsSuccess => result == EGAVDSResult.EGAVDS_OK;
    }
}
