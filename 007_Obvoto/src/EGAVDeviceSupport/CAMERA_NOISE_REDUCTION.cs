/*
 * Noise reduction settings; after -1 for invalid, off is 0, on is 1, and light, medium, high are 2
 * to 4.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_NOISE_REDUCTION
    {
        CAMERA_NOISE_REDUCTION_INVALID = -1,
        CAMERA_NOISE_REDUCTION_OFF,
        CAMERA_NOISE_REDUCTION_ON,
        CAMERA_NOISE_REDUCTION_LIGHT,
        CAMERA_NOISE_REDUCTION_MEDIUM,
        CAMERA_NOISE_REDUCTION_HIGH
    }
}
