/*
 * Pairs a camera UVC property id with two integer values, Value and DefaultValue.
 */
namespace Obvoto.Studio.Models.VideoDevice;

readonly record struct CameraPropertyDefaultState(Obvoto.EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID Id, int Value, int DefaultValue);
