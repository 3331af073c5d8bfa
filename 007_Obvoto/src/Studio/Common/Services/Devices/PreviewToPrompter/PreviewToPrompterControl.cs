namespace Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

/// <summary>
/// Turns the Preview-to-Prompter service into the control surfaces drive: check the request
/// against the service, then start or stop. Kept apart from the service itself so the
/// toggles and the menu actions share one definition of the rule.
/// </summary>
public static class PreviewToPrompterControl
{
    /// <summary>Shown while a start or stop is still settling.</summary>
    public const string BusyMessage = "Preview to Prompter is still starting or stopping. Try again in a moment.";

    /// <summary>Shown when the Prompter refused the shared-preview start.</summary>
    public const string StartFailedMessage = "The camera preview couldn't be moved to the Prompter.";

    /// <summary>Shown when the service cannot decide on a named reason.</summary>
    public const string UnavailableMessage = "Preview to Prompter isn't available right now.";

    /// <summary>The sentence a surface shows for an eligibility reason, for a refused start.</summary>
    public static string DescribeRefusal(PreviewToPrompterBlocker blocker) => blocker switch
    {
        PreviewToPrompterBlocker.NoCamera => "No camera is connected.",
        PreviewToPrompterBlocker.NoPrompter => "No Prompter can show a camera preview.",
        PreviewToPrompterBlocker.CameraInUse => "The camera is in use by another app.",
        PreviewToPrompterBlocker.CameraUnavailable => "The camera couldn't be started.",
        PreviewToPrompterBlocker.NoPreview => "The camera shows no live picture.",
        PreviewToPrompterBlocker.PrompterUnavailable => "The Prompter's display isn't available.",
        _ => UnavailableMessage,
    };

    /// <summary>
    /// Set or clear a Prompter's mirrored preview. Setting re-checks eligibility; clearing only
    /// stops.
    /// </summary>
    /// <exception cref="DeviceInvalidStateException">Busy, refused, or the start was not taken.</exception>
    public static async Task SetOnPrompterAsync(IPreviewToPrompterService service, string prompterId, bool isOn)
    {
        // The busy check runs before the no-op check, so even a request that matches the current
        // state throws while a start or stop is settling.
        ThrowIfBusy(service);

        // A request that matches the current state returns without calling the service, so
        // clearing an already-off Prompter does nothing.
        if (service.IsActiveOn(prompterId) == isOn)
        {
            return;
        }

        if (!isOn)
        {
            // Stop takes no Prompter id. It ends the service's active mirror, which the check
            // above found running on this Prompter.
            await service.StopAsync();
            return;
        }

        // Eligibility is checked only when starting. A blocker other than None throws with its
        // sentence, and unlisted blocker values fall back to the generic unavailable message.
        ThrowIfBlocked(service.GetBlockerOnPrompter(prompterId));

        // The service can still decline after eligibility passed. That case gets its own message,
        // distinct from any named reason.
        if (!await service.StartOnPrompterAsync(prompterId))
        {
            throw new DeviceInvalidStateException(StartFailedMessage);
        }
    }

    /// <summary>
    /// Set or clear the mirrored preview for a camera. See <see cref="SetOnPrompterAsync"/> for the
    /// start-versus-stop rule.
    /// </summary>
    /// <exception cref="DeviceInvalidStateException">Busy, refused, or the start was not taken.</exception>
    public static async Task SetForCameraAsync(IPreviewToPrompterService service, string cameraId, bool isOn)
    {
        ThrowIfBusy(service);

        if (service.IsActiveFor(cameraId) == isOn)
        {
            return;
        }

        if (!isOn)
        {
            // As with the Prompter path, stopping ends the active mirror found for this camera.
            await service.StopAsync();
            return;
        }

        ThrowIfBlocked(service.GetBlockerForCamera(cameraId));

        if (!await service.StartCameraAsync(cameraId))
        {
            throw new DeviceInvalidStateException(StartFailedMessage);
        }
    }

    /// <summary>Throws while a start or stop is still settling.</summary>
    private static void ThrowIfBusy(IPreviewToPrompterService service)
    {
        if (service.IsBusy)
        {
            throw new DeviceInvalidStateException(BusyMessage);
        }
    }

    /// <summary>Throws with the reason when the request cannot be honoured.</summary>
    private static void ThrowIfBlocked(PreviewToPrompterBlocker blocker)
    {
        // None is the only value treated as eligible.
        if (blocker != PreviewToPrompterBlocker.None)
        {
            throw new DeviceInvalidStateException(DescribeRefusal(blocker));
        }
    }
}
