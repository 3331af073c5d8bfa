/*
 * Tracks, per prompter device id, whether the device is still being created and a display
 * attachment stored for later. All six public methods run under one shared lock, so calls from
 * different threads see consistent state. A caller can mark a device as creating, store an
 * attachment for it, and later take that attachment. Clear drops both kinds of state for a device.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter;

/// <summary>
/// Pairs device information with its display area so both can be stored and returned as one value.
/// </summary>
internal readonly record struct DeferredPrompterDisplayAttachment(PrompterDeviceInformation DeviceInformation, Services.DisplayAreaInfo DisplayAreaInfo);

internal sealed class PrompterDeferredAttachmentStore
{
	/// <summary>
	/// This one lock guards both collections, and every public method holds it for its whole body.
	/// </summary>
	private readonly Lock _lock = new();
	private readonly HashSet<PrompterDeviceId>                                        _creatingDevices       = [];
	private readonly Dictionary<PrompterDeviceId, DeferredPrompterDisplayAttachment> _deferredAttachments = [];

	public void MarkCreating(PrompterDeviceId deviceId)
	{
		using Lock.Scope _ = _lock.EnterScope();
		_creatingDevices.Add(deviceId);
	}

	public void MarkCreated(PrompterDeviceId deviceId)
	{
		using Lock.Scope _ = _lock.EnterScope();
		_creatingDevices.Remove(deviceId);
	}

	public bool IsCreating(PrompterDeviceId deviceId)
	{
		using Lock.Scope _ = _lock.EnterScope();
		return _creatingDevices.Contains(deviceId);
	}

	public void Remember(PrompterDeviceId deviceId, DeferredPrompterDisplayAttachment attachment)
	{
		using Lock.Scope _ = _lock.EnterScope();
		// Indexer assignment replaces any earlier attachment for the same id, so only the latest
		// one is kept.
		_deferredAttachments[deviceId] = attachment;
	}

	public bool TryTake(PrompterDeviceId deviceId, out DeferredPrompterDisplayAttachment attachment)
	{
		using Lock.Scope _ = _lock.EnterScope();
		// Remove with an out value reads and deletes in one step, so a stored attachment can be
		// taken at most once.
		if (_deferredAttachments.Remove(deviceId, out attachment))
		{
			return true;
		}

		attachment = default;
		return false;
	}

	public void Clear(PrompterDeviceId deviceId)
	{
		using Lock.Scope _ = _lock.EnterScope();
		// Removing an id that is absent from either collection is a no-op.
		_creatingDevices.Remove(deviceId);
		_deferredAttachments.Remove(deviceId);
	}
}
