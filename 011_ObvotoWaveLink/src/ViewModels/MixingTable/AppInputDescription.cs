/*
 * Wraps an audio app model as one mixing-table input entry, computing its name, presence, group
 * and WaveCast glyph data from the model on every read instead of caching them. The constructor
 * subscribes through weak event listeners to the model's PropertyChanged and, when one is given,
 * to the presentation-mode display's PropertyChanged. Because the listeners are weak, these
 * subscriptions do not keep this object alive. The handlers map source property names onto the
 * derived properties and raise the matching notifications through the dispatcher queue. The
 * WaveCast engine and the display are optional; when either is null, the source label is null and
 * presence depends only on the app state.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Windows.UI;
using CommunityToolkit.WinUI.Helpers;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.Views.Resources.Icons;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public class AppInputDescription : ObservableObject, IAppInputDescription
{
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly IWaveCastEngine _waveCastEngine;
    private readonly IPresentationModeDisplay _presentationModeDisplay;

    public IAsyncImageSource AsyncImage { get; }
    public string Name => AudioApp.AppInfo.DisplayName;
    /// <summary>
    /// True when the app state is active, or when the display is set to show inactive apps as
    /// active. A null display counts as false.
    /// </summary>
    public bool IsPresent => AudioApp.State.IsActive() || (_presentationModeDisplay?.ShowsInactiveAppsAsActive ?? false);

    /// <summary>
    /// The label of the remote PC that owns the source app. Null when the app is local (owned by this PC).
    /// </summary>
    public string? WaveCastSourceLabel
        => AudioApp.WaveCastBinding is { } binding
            ? _waveCastEngine?.GetPeerDisplayName(binding.SourceComputerName)
            : null;

    /// <summary>
    /// The icon to render as the trailing glyph in the channel/fader row. Returns the source
    /// PC's mix-master icon when paired, otherwise the fixed WaveCast globe icon
    /// (also used when the source-mix-master icon ID is unknown).
    /// </summary>
    public Guid GlyphIconId
    {
        get
        {
            // A local app has no binding and gets Guid.Empty. A bound app with an empty
            // SourceMixIconId falls back to the default WaveCast icon, and any other value is
            // passed through unchanged.
            var binding = AudioApp.WaveCastBinding;
            if (binding is null) return Guid.Empty;
            return binding.SourceMixIconId != Guid.Empty
                ? binding.SourceMixIconId
                : IconDefinitions.DefaultWaveCastIconId;
        }
    }

    /// <summary>
    /// True when this app arrived via WaveCast and its source mix icon is known.
    /// </summary>
    public bool ShowWaveCastBadge => AudioApp.WaveCastBinding is { } b && b.SourceMixIconId != Guid.Empty;

    public AudioAppModel AudioApp { get; }
    public InputGroupType GroupType { get; }

    public string GroupName => GroupType.ToString();
    public string GroupHeader => GroupName;

    public AppInputDescription(
        AudioAppModel audioAppModel,
        IAsyncImageSource asyncImage,
        IDispatcherQueueWrapper dispatcherQueue,
        InputGroupType groupType,
        IWaveCastEngine waveCastEngine = null,
        IPresentationModeDisplay presentationModeDisplay = null)
    {
        AudioApp = audioAppModel;
        _dispatcherQueue = dispatcherQueue;
        AsyncImage = asyncImage;
        GroupType = groupType;

        // The static lambda reaches this instance only through the weak listener, so the model
        // holds no strong reference back to it. OnDetachAction removes the handler from the model.
        audioAppModel.PropertyChanged += new WeakEventListener<AppInputDescription, object, PropertyChangedEventArgs>(this)
        {
            OnEventAction = static (instance, source, eventArgs) => instance.OnAudioAppModelPropertyChanged(source, eventArgs),
            OnDetachAction = (weakEventListener) => audioAppModel.PropertyChanged -= weakEventListener.OnEvent
        }.OnEvent;

        _presentationModeDisplay = presentationModeDisplay;
        if (presentationModeDisplay != null)
        {
            // Subscribed only when a display is supplied. Without one, IsPresent never changes
            // because of presentation mode.
            presentationModeDisplay.PropertyChanged += new WeakEventListener<AppInputDescription, object, PropertyChangedEventArgs>(this)
            {
                OnEventAction = static (instance, source, eventArgs) => instance.OnPresentationModeDisplayChanged(eventArgs),
                OnDetachAction = (weakEventListener) => presentationModeDisplay.PropertyChanged -= weakEventListener.OnEvent
            }.OnEvent;
        }

        // Read only by WaveCastSourceLabel, which yields null while this is null.
        _waveCastEngine = waveCastEngine;
    }

    [SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Invoked through weak event listener")]
    private void OnPresentationModeDisplayChanged(PropertyChangedEventArgs e)
    {
        // Notifies only while the app is inactive. An active app already reports present whatever
        // the flag says, so its IsPresent cannot change here.
        if (e.PropertyName == nameof(IPresentationModeDisplay.ShowsInactiveAppsAsActive)
            && !AudioApp.State.IsActive())
        {
            _dispatcherQueue.TryEnqueue((() => OnPropertyChanged(nameof(IsPresent))));
        }
    }

    [SuppressMessage("CodeQuality", "IDE0051:Remove unused private members", Justification = "Invoked through weak event listener")]
    private void OnAudioAppModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AudioAppModel.State))
        {
            // State drives IsPresent. Each notification is enqueued on the dispatcher queue rather
            // than raised on the model's calling thread.
            _dispatcherQueue.TryEnqueue(() => OnPropertyChanged(nameof(IsPresent)));
        }
        else if (e.PropertyName == nameof(AudioAppModel.AppInfo))
        {
            // AppInfo supplies DisplayName, so a new AppInfo changes Name.
            _dispatcherQueue.TryEnqueue(() => OnPropertyChanged(nameof(Name)));
        }
        else if (e.PropertyName == nameof(AudioAppModel.WaveCastBinding))
        {
            // A binding change affects both the glyph and the badge, so both notifications go into
            // one enqueued callback.
            _dispatcherQueue.TryEnqueue(() =>
            {
                OnPropertyChanged(nameof(GlyphIconId));
                OnPropertyChanged(nameof(ShowWaveCastBadge));
            });
        }
    }
}
