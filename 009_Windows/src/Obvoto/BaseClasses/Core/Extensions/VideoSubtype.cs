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

	RGB32,

	P210,

	Y010,

	Y416,

	/// <summary>A camera's own preview stream type (MF subtype "Preview").</summary>
	Preview,

	/// <summary>The short name of <see cref="Preview"/> some cameras report.</summary>
	Prev,

	/// <summary>Media Foundation's other name for <see cref="I420"/>.</summary>
	IYUV = I420,

	/// <summary>The name Studio's capture formats use for <see cref="MJPG"/>.</summary>
	MJPEG = MJPG,

	/// <summary>The name Studio's colour-space mapping uses for <see cref="Other"/>.</summary>
	Unknown = Other
}
