using Windows.Devices.Enumeration;

namespace Obvoto.Studio.Common.Services;

/// <summary>
/// In order to multi-thread easily – simple type holding device information.
/// </summary>
public record Device(
	DeviceClass DeviceClass,
	string Id,
	string Name,
	Guid ContainerId,
	string InstanceId,
	string? ParentId)
{
	/// <summary>
	/// Best identity to match related devices against each other.
	/// Prefers `System.Devices.ContainerId` when the device has a container; otherwise
	/// audio capture devices fall back to `System.Devices.Parent` and all other devices
	/// to their instance id.
	/// </summary>
	public string? ParentMatchId { get; } = GetParentMatchId(DeviceClass, ContainerId, InstanceId, ParentId);

	/// <summary>
	/// Creates a device from its device information.
	/// </summary>
	/// <param name="deviceClass">Class the device was enumerated under.</param>
	/// <param name="information">Device information of the device.</param>
	/// <returns>The populated device.</returns>
	public static async Task<Device> CreateAsync(DeviceClass deviceClass, DeviceInformation information)
	{
		// Getting the parent queries the device again, so it is awaited before the record is
		// built. It throws if the instance id or parent is missing.
		string? parentId = await GetParentIdAsync(information);
		return new Device(deviceClass, information.Id, information.Name,
			GetContainerId(information), GetInstanceId(information), parentId);
	}

	/// <summary>
	/// Gets the container ID of a device.
	/// </summary>
	/// <param name="information">Device information of the device.</param>
	/// <returns>The container ID.</returns>
	private static Guid GetContainerId(DeviceInformation information)
		=> information.GetProperty<Guid>("System.Devices.ContainerId");

	/// <summary>
	/// Gets the device instance path ID of a device.
	/// </summary>
	/// <param name="information">Device information of the device.</param>
	/// <returns>The device instance path ID.</returns>
	private static string GetInstanceId(DeviceInformation information)
		=> information.GetProperty<string>("System.Devices.DeviceInstanceId")
			?? throw new InvalidOperationException("Instance ID not found");

	/// <summary>
	/// Gets the parent ID of a device.
	/// </summary>
	/// <param name="information">Device information of the device.</param>
	/// <returns>The parent ID.</returns>
	private static async Task<string> GetParentIdAsync(DeviceInformation information)
	{
		// The instance id is used as a device id here. A null result from the lookup makes
		// GetProperty return null, which leads to the exception below.
		DeviceInformation? parent = await DeviceInformation.CreateFromIdAsync(GetInstanceId(information),
			["System.Devices.Parent"],
			DeviceInformationKind.Device);

		return parent.GetProperty<string>("System.Devices.Parent")
			?? throw new InvalidOperationException("Parent ID not found");
	}

	/// <summary>
	/// Derives the identity to match against camera-class parent IDs for video and audio path enumeration.
	/// </summary>
	private static string? GetParentMatchId(DeviceClass deviceClass, Guid containerId, string instanceId, string? parentId)
	{
		// This all-ones GUID marks a device that has no real container; comparing with it stops
		// unrelated devices from being linked by one shared value.
		Guid noContainerId = new("00000000-0000-0000-ffff-ffffffffffff");
		if (containerId != noContainerId)
		{
			// A real container id links audio and video interfaces of the same physical unit,
			// whatever their class.
			return containerId.ToString();
		}

		// Without a container, audio capture devices match by their parent, which can line up with
		// a camera's parent. Other classes use their own instance id, so they match only
		// themselves.
		return deviceClass switch
		{
			DeviceClass.AudioCapture => parentId,
			_ => instanceId
		};
	}
}

/// <summary>
/// Extension methods for <see cref="DeviceInformation"/>.
/// </summary>
public static class DeviceInformationExtensions
{
	/// <summary>
	/// Gets a property value of a device.
	/// </summary>
	/// <typeparam name="T">Type of the result.</typeparam>
	/// <param name="deviceInformation">Device information of the device.</param>
	/// <param name="propertyName">Name of the property to query.</param>
	/// <returns>The obtained property value.</returns>
	public static T? GetProperty<T>(this DeviceInformation deviceInformation, string propertyName)
		=> deviceInformation != null
			&& deviceInformation.Properties.TryGetValue(propertyName, out object? value)
			&& value is T result
				? result
				: default;
}
