namespace Obvoto.BaseClasses.Core.Extensions;

public enum VideoSubtype
{
	/// <summary>
	/// Other is zero, so an unset VideoSubtype reads as Other.
	/// </summary>
	Other,

	NV12,

	NV12Decoded,

	YUY2,

	H264,

	MJPG,

	P010,

	UYVY,

	I420,

	ARGB32,

	RGB24,

	RGB32
}
