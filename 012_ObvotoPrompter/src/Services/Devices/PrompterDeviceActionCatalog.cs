using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.Common.Services.Devices;
using System.Text.Json.Nodes;

namespace Obvoto.Prompter.Services.Devices;

/// <summary>
/// Assembles the Virtual Prompter's device actions, which the device mirrors as buttons.
/// </summary>
internal static class PrompterDeviceActionCatalog
{
    /// <summary>
    /// The message returned to the device when playback is refused because the mode is
    /// locked.
    /// </summary>
    internal const string PlaybackLockedMessage = "Playback is locked: this Virtual Prompter's Floating mode needs a subscription or a connected Obvoto Prompter. Switch to Docked mode to keep prompting for free.";

    /// <summary>
    /// The message returned to the device when playback is refused while access to the
    /// mode is still being checked.
    /// </summary>
    internal const string PlaybackCheckingAccessMessage = "Playback can't start yet: Obvoto Studio is still checking access to this Virtual Prompter's mode. Try again in a few seconds.";

    /// <summary>
    /// Whether playback is locked and not already running.
    /// </summary>
    internal static bool IsPlaybackStartLocked(ScriptModeViewModel scriptMode) =>
        scriptMode.IsPlaybackLocked && !scriptMode.IsScrolling;

    /// <summary>
    /// Throws when playback cannot start because it is locked.
    /// </summary>
    internal static void ThrowIfPlaybackLocked(ScriptModeViewModel scriptMode)
    {
        // Running playback isn't blocked, so a locked mode can still be stopped or continued.
        if (IsPlaybackStartLocked(scriptMode))
        {
            // The checking-access message is chosen while the lock may still lift, so the device
            // can tell the user to retry.
            throw new DeviceInvalidStateException(
                scriptMode.IsCheckingAccess
                    ? PlaybackCheckingAccessMessage
                    : PlaybackLockedMessage
            );
        }
    }

    /// <summary>
    /// Starts scrolling for the playback actions, loading the speech model first when Voice
    /// Sync is the active mode, and fails rather than leaving the caller a silent no-op.
    /// </summary>
    internal static async Task StartPlaybackAsync(ScriptModeViewModel scriptMode)
    {
        // Checked before loading the model so a locked mode doesn't trigger a costly model load.
        ThrowIfPlaybackLocked(scriptMode);

        if (scriptMode.IsVoiceSyncMode)
        {
            await EnsureVoiceSyncModelLoadedAsync(scriptMode.VoiceSyncViewModel);

            // Scrolling or the lock can have changed while the model was loading.
            if (scriptMode.IsScrolling)
            {
                // Toggling again here would stop the scrolling that already started, so return as
                // a success.
                return;
            }

            ThrowIfPlaybackLocked(scriptMode);
        }

        // ToggleScrollCommand toggles, so this is only reached when scrolling is not already
        // running.
        await scriptMode.ToggleScrollCommand.ExecuteAsync(null);

        // The toggle may not have started scrolling, so report that instead of succeeding silently.
        if (!scriptMode.IsScrolling)
        {
            throw new DeviceInvalidStateException("The script couldn't start scrolling.");
        }
    }

    /// <summary>
    /// Makes sure the Voice Sync model is loaded, loading it when the setup is complete but
    /// no model is in memory.
    /// </summary>
    private static async Task EnsureVoiceSyncModelLoadedAsync(VoiceSyncViewModel voiceSync)
    {
        if (voiceSync.SetupState != VoiceSyncSetupState.Installed)
        {
            throw new DeviceInvalidStateException(
                "Voice Sync isn't set up. Finish its setup in Obvoto Studio, or switch to constant scrolling."
            );
        }

        if (voiceSync.IsModelLoaded)
        {
            return;
        }

        // Awaiting the running load instead of starting another avoids two concurrent loads of the
        // same model.
        if (voiceSync.LoadModelCommand.IsRunning && voiceSync.LoadModelCommand.ExecutionTask is { } pendingLoad)
        {
            await pendingLoad;
        }
        else
        {
            await voiceSync.LoadModelCommand.ExecuteAsync(null);
        }

        // The load command can finish without loading, for example after an error it handles
        // itself.
        if (!voiceSync.IsModelLoaded)
        {
            throw new DeviceInvalidStateException(
                "The Voice Sync speech model couldn't be loaded."
            );
        }
    }

    /// <summary>
    /// Wraps an execution so that it returns no result value, for the actions that finish
    /// with a null result.
    /// </summary>
    private static Func<JsonObject, Task<JsonNode?>> Parameterless(Func<Task> execute) =>
        async _ =>
        {
            await execute();
            return null;
        };

    /// <summary>
    /// Builds the actions exposed from this view model.
    /// </summary>
    public static IReadOnlyList<DeviceAction> GetDeviceActions(
        this BasePrompterViewModel viewModel,
        ILocalizationManager localization
    ) =>
        [
            viewModel.JumpToStartAction(localization),
            viewModel.JumpByLinesAction(localization),
            viewModel.JumpToNextParagraphAction(localization),
            viewModel.JumpToPreviousParagraphAction(localization),
        ];

    /// <summary>
    /// The action that jumps to the start.
    /// </summary>
    /// <param name="localization">Provides the action's localized name.</param>
    private static DeviceAction JumpToStartAction(
        this BasePrompterViewModel viewModel,
        ILocalizationManager localization
    ) =>
        new(
            "jumpToStart",
            localization.Get("Prompter_Action_JumpToStart"),
            Parameterless(viewModel.ResetScriptPositionAsync)
        )
        {
            CategoryId = "scrolling",
        };

    /// <summary>
    /// The action that jumps a number of lines.
    /// </summary>
    private static DeviceAction JumpByLinesAction(
        this BasePrompterViewModel viewModel,
        ILocalizationManager localization
    ) =>
        new(
            "jumpByLines",
            localization.Get("Prompter_Action_JumpByLines"),
            parameters =>
            {
                // A negative count jumps backward, as the parameter description states.
                var lines = DeviceActionParameters.GetInt32(parameters, "lines");

                // The jump result is dropped; ToJsonResult only waits for completion and returns
                // null.
                return ToJsonResult(viewModel.JumpByLinesAsync(lines));
            },
            "{ \"lines\": int (negative = backward) }"
        )
        {
            CategoryId = "scrolling",
        };

    /// <summary>
    /// The action that jumps to the next paragraph.
    /// </summary>
    private static DeviceAction JumpToNextParagraphAction(
        this BasePrompterViewModel viewModel,
        ILocalizationManager localization
    ) =>
        new(
            "jumpToNextParagraph",
            localization.Get("Prompter_Action_JumpToNextParagraph"),
            Parameterless(() => viewModel.ScriptMode.ScrollToNextParagraphCommand.ExecuteAsync(null))
        )
        {
            CategoryId = "scrolling",
        };

    /// <summary>
    /// The action that jumps to the previous paragraph.
    /// </summary>
    private static DeviceAction JumpToPreviousParagraphAction(
        this BasePrompterViewModel viewModel,
        ILocalizationManager localization
    ) =>
        new(
            "jumpToPreviousParagraph",
            localization.Get("Prompter_Action_JumpToPreviousParagraph"),
            Parameterless(() => viewModel.ScriptMode.ScrollToPreviousParagraphCommand.ExecuteAsync(null))
        )
        {
            CategoryId = "scrolling",
        };

    private static async Task<JsonNode?> ToJsonResult(Task execute)
    {
        await execute;

        return null;
    }
}
