using Obvoto.EventTracking;
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.Helpers;

/// <summary>
/// Helpers for converting prompter device info into event tracking device info.
/// </summary>
internal static class PrompterEventTracking
{
	public const string VirtualPrompterModel = "Virtual Prompter";

	/// <summary>
	/// Builds event tracking device info from EGAVDS prompter device information.
	/// </summary>
	public static DeviceInfo ToTrackingDeviceInfo(this PrompterDeviceInformation deviceInformation)
	{
		// Maps a physical prompter to tracking fields. The product name is used as the friendly
		// name.
		return new DeviceInfo
		{
			mFriendlyName = deviceInformation.GetProductName(),
			// Firmware serial uses u8 firmware types that always fit in int.
			mProductID = (int)deviceInformation.PrompterDeviceId.ProductId,
			mSerialNumber = deviceInformation.PrompterDeviceId.SerialNumber
		};
	}

	/// <summary>
	/// Builds event tracking display connection from prompter device information.
	/// </summary>
	public static PrompterDisplayConnection ToTrackingDisplayConnection(this PrompterDeviceInformation deviceInformation)
	{
		// Devices needing DisplayLink are reported that way; every other device counts as USB.
		return deviceInformation.RequiresDisplayLink ? PrompterDisplayConnection.Displaylink : PrompterDisplayConnection.Usb;
	}

	/// <summary>
	/// Virtual prompters have no product id, so only the fixed model name and the given id are set;
	/// mProductID keeps its default.
	/// </summary>
	public static DeviceInfo CreateVirtualPrompterDeviceInfo(string virtualPrompterId)
	{
		return new DeviceInfo
		{
			mFriendlyName = VirtualPrompterModel,
			mSerialNumber = virtualPrompterId
		};
	}
}
