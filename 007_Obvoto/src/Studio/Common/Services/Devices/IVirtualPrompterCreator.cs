namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Host-side trigger for creating a virtual prompter device. Decoupled from
/// the provider that owns the device pool so the in-window "Create a virtual
/// prompter" link and the Add Device dialog can both raise creation without
/// taking a dependency on provider/registry internals.
/// </summary>
public interface IVirtualPrompterCreator
{
  /// <summary>
  /// Creates a virtual prompter and pairs it. Completes once the new device
  /// surface is registered, or with an exception if creation failed.
  /// </summary>
  Task CreateVirtualPrompterAsync();

  /// <summary>
  /// Creates a virtual prompter and brings its preview window forward (one-click
  /// setup). Completes once the device and its window are ready.
  /// </summary>
  Task ShowVirtualPrompterAsync();
}
