/*
 * An immutable record that bundles a prompter's name, type, identity, device ID and state.
 * ProductName and ModelName default to empty.
 */
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Prompter.Models.Prompter.EGAVDS;

internal record PrompterDeviceInformation(
  string Name,
  bool RequiresDisplayLink,
  PROMPTER_DEVICE_TYPE PrompterDeviceType,
  PrompterIdentity PrompterIdentity,
  PrompterDeviceId PrompterDeviceId,
  PrompterState PrompterState,
  string ProductName = "",
  string ModelName = "");
