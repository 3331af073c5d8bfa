/*
 * Drives a render session on a prompter display, started either with a leased script plus the
 * display's resolution and scaling or with the display alone. Commands, chat commands, layout,
 * seeking and fade-out act on that session, and metrics snapshots are stored and read back.
 * Asynchronous events report mirrored actions, client log levels and client mode changes;
 * CurrentSession is null when no session exists.
 */
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Delegates;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Scripts;
using Obvoto.Prompter.Services.Statistics;
using Windows.Graphics;

namespace Obvoto.Prompter.Rendering;

internal interface IScriptPlaybackController
{
    event AsyncEventHandler<MirrorAction>? MirroredActionReceived;
    event AsyncEventHandler<PrompterLogLevel>? ClientLogReceived;
    event AsyncEventHandler<PrompterMode>? ClientModeChanged;
    
    IPrompterRenderSession? CurrentSession { get; }

    void StartSession(IPrompterDisplay prompterDisplay, IScriptDocumentLease scriptDocumentLease, SizeInt32 displayResolution, double displayScalingFactor);
    void StartSession(IPrompterDisplay prompterDisplay);
    PrompterSessionOptions ApplySettingsToSession();
    Task EndSession();
    void SendCommand(PrompterCommand command, object value);
    void SendChatCommand(PrompterChatCommand command, object value);
    void ResetChat();
    void SetLayout(SizeInt32? inputScreenSize, double? scalingFactor);
    void RequestSeekToWord(int wordIndex, bool startIfStopped);
    void SaveMetricsSnapshot(ReadingMetricsSnapshot snapshot, int wordOffset);
    ReadingMetricsSnapshot? GetLatestMetricsSnapshot();
    void FadeOutAndStop();
    void ResetFadeOut();
}
