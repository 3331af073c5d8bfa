/*
 * Holds image-name constants for capture devices, cameras and prompters, and turns a name into a
 * URI for a PNG packaged with the app.
 */
using System;

namespace Obvoto.Studio.Common.Ui;

public static class DeviceImages
{
	public const String Placeholder = "placeholder";

	public const String GameCaptureHD60SPlus = "game-capture-hd60-s+";
	public const String GameCaptureHD60X4KX = "game-capture-hd60-x-4k-x";
	public const String GameCaptureNeo = $"game-capture-neo";
	public const String GameCapture4K60Pro = "game-capture-4k60-pro";
	public const String GameCapture4KPro = "game-capture-4k-pro";

	public const String Facecam = "Facecam";
	public const String FacecamPro = "FacecamPro";
	public const String FacecamMK2 = "FacecamMK2";
	public const String FacecamNeo = "FacecamNeo";
	public const String Facecam4K = "Facecam4K";

	public const String CamLink4K = "CamLink4K";
	public const String CamLink4KMK2 = "CamLink4KMK2";

	public const String Prompter = "prompter";
	public const String PrompterXL = "prompter-xl";

	public static Uri ToUri(String imageName)
		=> new($"ms-appx:///Assets/Devices/{imageName}.png");
}
