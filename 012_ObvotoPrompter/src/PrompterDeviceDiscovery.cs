/*
 * Resolves a prompter device id to device information. It first searches the list returned by the
 * supplied enumeration callback for a matching id. If nothing matches, it builds placeholder
 * information from the id's product id. A placeholder is made only when the mapped type passes
 * IsSupportedPrompterType; otherwise the result is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter;

internal static class PrompterDeviceDiscovery
{
	public static PrompterDeviceInformation ResolveAddedDevice(PrompterDeviceId deviceId, Func<IList<PrompterDeviceInformation>> enumerateDevices)
	{
		ArgumentNullException.ThrowIfNull(enumerateDevices);

		// The callback is invoked once per call. If several entries share the id, the first one in
		// the list wins.
		PrompterDeviceInformation device = enumerateDevices().FirstOrDefault(d => d.PrompterDeviceId == deviceId);
		if (device is not null)
		{
			return device;
		}

		return TryCreatePlaceholderDevice(deviceId);
	}

	public static PrompterDeviceInformation TryCreatePlaceholderDevice(PrompterDeviceId deviceId)
	{
		// For example, product id 0xFF1A maps to the plain PROMPTER type; an unlisted id maps to
		// the invalid type before the support check.
		PROMPTER_DEVICE_TYPE type = ResolveDeviceType(deviceId.ProductId);
		if (!type.IsSupportedPrompterType())
		{
			return null;
		}

		// The placeholder has a name and display-link flag derived from the type, empty identity
		// strings, a zero rectangle, both numeric settings at 50.0, every boolean false and the
		// default rotation.
		return new PrompterDeviceInformation(type.ToDeviceName(),
		                                     type.RequiresDisplayLink(),
		                                     type,
		                                     new PrompterIdentity(String.Empty, String.Empty),
		                                     deviceId,
		                                     new PrompterState(new Windows.Foundation.Rect(0, 0, 0, 0), false, 50.0, 50.0, false, false, false, default(PROMPTER_ROTATION_STATE)),
		                                     "",
		                                     "");
	}

	/// <summary>
	/// Two product ids, 0xFF00 and 0xFF20, map to the same XL type; any unlisted id yields the
	/// invalid type.
	/// </summary>
	internal static PROMPTER_DEVICE_TYPE ResolveDeviceType(UInt16 productId)
	{
		return productId switch
		{
			0xFF00 => PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL,
			0xFF1A => PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER,
			0xFF20 => PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL,
			_ => PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_INVALID
		};
	}
}
