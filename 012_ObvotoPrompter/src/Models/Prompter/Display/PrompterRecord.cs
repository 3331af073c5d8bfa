/*
 * Immutable prompter description: id, display name, type and optional device model.
 */
namespace Obvoto.Prompter.Models.Prompter.Display;

using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;

public record PrompterRecord(string Id, string Name, PrompterType Type, PROMPTER_DEVICE_TYPE? Model = null);
