using System;
using System.Collections.Generic;
using System.Threading;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.ViewModels.Content.Script;

namespace Obvoto.Prompter.Services.Tracking
{
   /// <summary>
   /// The publishable state of the prompter app around one session.
   /// </summary>
   /// <param name="IsOn">Whether the prompter window is showing.</param>
   /// <param name="ContentMode">The current content mode.</param>
   /// <param name="IsScrolling">Whether auto-scrolling is active.</param>
   /// <param name="ScrollPhase">The current scroll phase.</param>
   /// <param name="ScrollingMode">The active scrolling mode.</param>
   /// <param name="IsVoiceSyncRunning">Whether voice sync is processing audio.</param>
   /// <param name="VoiceSyncLanguage">The voice-sync language, or an empty string when unknown.</param>
   /// <param name="WindowMode">The prompter window mode.</param>
   internal readonly record struct PrompterUsageState(bool IsOn, PrompterContentMode ContentMode, bool IsScrolling, PrompterScrollPhase ScrollPhase, ScrollingMode ScrollingMode, bool IsVoiceSyncRunning, string VoiceSyncLanguage, PrompterWindowMode WindowMode);

   /// <summary>
   /// Accumulates a prompter session from sparse state changes and measures the time between them with the given time provider. The
   /// accumulator is disconnected from the app: it takes the initial state at construction and the publisher pushes changes through
   /// <see cref="Update"/>.
   ///
   /// A session runs while the prompter is showing and either shows chat content or has started scrolling since it appeared, and ends when
   /// that no longer holds or <see cref="End"/> is called.
   /// </summary>
   internal sealed class PrompterSessionAccumulator
   {
      #region Fields

      private readonly bool _isVirtualPrompter;
      private readonly TimeProvider _timeProvider;
      private readonly Action<PrompterSessionTotals> _sessionEnded;
      private readonly Lock _lock = new();

      private PrompterUsageState _state;
      private long _lastTimestamp;
      private bool _isScrollRunActive;
      private SessionTimes? _session;
      private bool _isEnded;
      #endregion

      #region Constructors

      /// <summary>
      /// Initializes a new instance of the <see cref="PrompterSessionAccumulator"/> class.
      /// </summary>
      /// <param name="initialState">The state the publisher reports at the time of wiring.</param>
      /// <param name="isVirtualPrompter">Whether this device is the app's virtual prompter.</param>
      /// <param name="timeProvider">The time provider used for sampling time.</param>
      /// <param name="sessionEnded">Called with the accumulated totals when a session ends.</param>
      public PrompterSessionAccumulator(PrompterUsageState initialState, bool isVirtualPrompter, TimeProvider timeProvider, Action<PrompterSessionTotals> sessionEnded)
      {
         _isVirtualPrompter = isVirtualPrompter;
         _timeProvider = timeProvider;
         _sessionEnded = sessionEnded;
         // The clock starts here, so the first interval is measured from construction, when no
         // session exists yet.
         _lastTimestamp = timeProvider.GetTimestamp();

         lock (_lock)
            Apply(initialState, wasScrolling: false, isScrollingStopped: false);
      }
      #endregion

      #region Methods

      /// <summary>
      /// Applies a change to the state and accumulates the time since the previous sample against the state it covered.
      /// </summary>
      /// <param name="change">Produces the new state from the current one.</param>
      public void Update(Func<PrompterUsageState, PrompterUsageState> change)
      {
         lock (_lock)
         {
            if (!_isEnded)
               Apply(change(_state), wasScrolling: _state.IsScrolling, isScrollingStopped: false);
         }
      }

      /// <summary>
      /// Stops the current scroll run.
      /// </summary>
      public void ScrollingStopped()
      {
         lock (_lock)
         {
            if (!_isEnded)
               Apply(_state, wasScrolling: _state.IsScrolling, isScrollingStopped: true);
         }
      }

      /// <summary>
      /// Stops accumulating and ends the session in progress.
      /// </summary>
      public void End()
      {
         lock (_lock)
         {
            // End is idempotent, and once ended, Update and ScrollingStopped are ignored, so no
            // new session can open afterwards.
            if (_isEnded)
               return;

            _isEnded = true;
            AddElapsedTime();
            EndSession();
         }
      }

      private void Apply(PrompterUsageState newState, bool wasScrolling, bool isScrollingStopped)
      {
         // Attribute the elapsed interval to the state it covered, then switch; <see cref="AddElapsedTime"/> samples the clock.
         AddElapsedTime();

         _state = newState;

         // Hiding the window or an explicit stop ends the run; a run only starts on a
         // false-to-true edge of IsScrolling, so a state that is still scrolling after a stop does
         // not restart it.
         if (!newState.IsOn || isScrollingStopped)
            _isScrollRunActive = false;
         else if (newState.IsScrolling && !wasScrolling)
            _isScrollRunActive = true;

         // Chat content counts on its own, while script or display content needs an active scroll
         // run to keep a session open.
         bool hasScriptContent = newState.IsOn && (newState.ContentMode is PrompterContentMode.Chat || _isScrollRunActive);
         if (hasScriptContent)
         {
            // An existing session is kept, so consecutive qualifying updates extend one session
            // instead of starting a new one.
            _session ??= new SessionTimes();
         }
         else
         {
            EndSession();
         }
      }

      private void AddElapsedTime()
      {
         long timestamp = _timeProvider.GetTimestamp();
         _session?.Add(_state, _timeProvider.GetElapsedTime(_lastTimestamp, timestamp), _isVirtualPrompter);
         _lastTimestamp = timestamp;
      }

      private void EndSession()
      {
         if (_session is null)
            return;

         PrompterSessionTotals totals = _session.ToTotals(_isVirtualPrompter);
         // _session is cleared before the callback, so a callback that reenters this accumulator
         // cannot report the same totals twice.
         _session = null;
         _sessionEnded(totals);
      }
      #endregion

      #region Helpers

      /// <summary>
      /// The time accumulated in the session that is currently in progress.
      /// </summary>
      private sealed class SessionTimes
      {
         private TimeSpan _duration;
         private TimeSpan _voiceSync;
         private TimeSpan _timeScript;
         private TimeSpan _timeChat;
         private TimeSpan _timeDisplay;
         private TimeSpan _scrollingConstant;
         private TimeSpan _scrollingVoiceSync;
         private TimeSpan _timeFloating;
         private TimeSpan _timeFullscreen;
         private TimeSpan _timeNotch;
         private readonly Dictionary<string, TimeSpan> _voiceSyncLanguages = new();

         /// <summary>
         /// Accumulates an elapsed interval against the state that the interval covered.
         /// </summary>
         public void Add(PrompterUsageState state, TimeSpan elapsed, bool isVirtualPrompter)
         {
            _duration += elapsed;

            switch (state.ContentMode)
            {
               case PrompterContentMode.Script:
                  _timeScript += elapsed;
                  break;
               case PrompterContentMode.Chat:
                  _timeChat += elapsed;
                  break;
               case PrompterContentMode.Display:
                  _timeDisplay += elapsed;
                  break;
            }

            // Voice-sync scrolling is counted only while IsScrolling is true, and constant
            // scrolling only in the Scrolling phase, so each interval lands in at most one
            // scrolling bucket.
            if (state.ScrollingMode is ScrollingMode.VoiceSync)
            {
               if (state.IsScrolling)
                  _scrollingVoiceSync += elapsed;
            }
            else if (state.ScrollPhase is PrompterScrollPhase.Scrolling)
            {
               _scrollingConstant += elapsed;
            }

            if (state.IsVoiceSyncRunning)
            {
               _voiceSync += elapsed;

               // Time with an empty language counts toward total voice-sync time but toward no
               // language entry, so the per-language sum can fall short of VoiceSync.
               if (!string.IsNullOrEmpty(state.VoiceSyncLanguage))
                  _voiceSyncLanguages[state.VoiceSyncLanguage] = _voiceSyncLanguages.GetValueOrDefault(state.VoiceSyncLanguage) + elapsed;
            }

            // Window-mode time is recorded only for the virtual prompter, so these buckets stay
            // zero for any other device.
            if (!isVirtualPrompter)
               return;

            switch (state.WindowMode)
            {
               case PrompterWindowMode.Floating:
                  _timeFloating += elapsed;
                  break;
               case PrompterWindowMode.Fullscreen:
                  _timeFullscreen += elapsed;
                  break;
               case PrompterWindowMode.Notch:
                  _timeNotch += elapsed;
                  break;
            }
         }

         /// <summary>
         /// Converts the accumulated time to a single session's totals.
         /// </summary>
         public PrompterSessionTotals ToTotals(bool isVirtualPrompter)
         {
            return new PrompterSessionTotals
            {
               Sessions = 1,
               SessionDuration = _duration,
               VoiceSync = _voiceSync,
               TimeScript = _timeScript,
               TimeChat = _timeChat,
               TimeDisplay = _timeDisplay,
               ScrollingConstant = _scrollingConstant,
               ScrollingVoiceSync = _scrollingVoiceSync,
               VirtualPrompterSessions = isVirtualPrompter ? 1 : 0,
               VirtualPrompterDuration = isVirtualPrompter ? _duration : TimeSpan.Zero,
               TimeFloating = _timeFloating,
               TimeFullscreen = _timeFullscreen,
               TimeNotch = _timeNotch,
               VoiceSyncLanguages = new Dictionary<string, TimeSpan>(_voiceSyncLanguages)
            };
         }
      }
      #endregion
   }
}
