using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Services.WebSocket;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Obvoto.WaveLink.Views.Resources.Converters;

namespace Obvoto.WaveLink.Services.WaveCast.StreamDeck;

/// <summary>
/// Builds the remote (Obvoto StreamDeck) WebSocket DTOs for a single WaveCast HD mixer (channels,
/// mixes and effects) from view-models, without any protocol state.
/// </summary>
internal sealed class RemoteMixerDtoBuilder
{
    /// <summary>
    /// Effect id used for the WaveCast channel-boost (Boost +9dB) add-on effect.
    /// </summary>
    internal const string ChannelBoostEffectId = "channelBoost";

    /// <summary>
    /// Describes one entry in the device-effects wire dictionary for the remote-mixer protocol:
    /// the wire id (the effect's GUID's default string form, or ChannelBoostEffectId for the
    /// WaveCast channel-boost add-on), whether the effect is present for the current device type,
    /// its localization key, and its getter/setter accessors on RemoteChannelEffectsViewModel.
    /// </summary>
    private sealed record EffectRow(
        string Id,
        Func<RemoteChannelEffectsViewModel, bool> IsShown,
        Func<RemoteChannelEffectsViewModel, string> NameKey,
        Func<RemoteChannelEffectsViewModel, bool> Get,
        Action<RemoteChannelEffectsViewModel, bool> Set);

    /// <summary>
    /// Registry backing the remote-mixer protocol's device effects dictionary (channel.device.effects).
    /// Adding a new effect to the protocol is exactly one new entry here; the dictionary build and
    /// update both walk this table rather than enumerating effects individually. Order is the wire order.
    /// </summary>
    private static readonly EffectRow[] EffectRows =
    [
        new EffectRow(WebSocketDtoBuilder._voiceFocusGuid.ToString(), e => e.ShowVoiceFocus, _ => "ObvotoDevice_VoiceFocus_Title", e => e.IsVoiceFocusOn, (e, on) => e.IsVoiceFocusOn = on),
        new EffectRow("lowcut", e => e.ShowLowcutXLR || e.ShowLowcutOnOff, e => e.ShowLowcutXLR ? "ObvotoDevice_LowcutXLR_Title" : Converters.GetLowcutFilterLabelKey(e.WaveDeviceType), e => e.ShowLowcutXLR ? e.IsLowcutXlrOn : e.IsLowcutOn, (e, on) => { if (e.ShowLowcutXLR) e.IsLowcutXlrOn = on; else e.IsLowcutOn = on; }),
        new EffectRow("expander", e => e.ShowExpander, _ => "ObvotoDevice_Expander_Title", e => e.IsExpanderOn, (e, on) => e.IsExpanderOn = on),
        new EffectRow("compressor", e => e.ShowCompressor, _ => "ObvotoDevice_Compressor_Title", e => e.IsCompressorOn, (e, on) => e.IsCompressorOn = on),
        new EffectRow("fourBandEqualizer", e => e.ShowFourBandEqualizer, _ => "ObvotoDevice_Equalizer_Title", e => e.IsFourBandEqualizerOn, (e, on) => e.IsFourBandEqualizerOn = on),
        new EffectRow("bettermaker", e => e.ShowBetterMaker, _ => "ObvotoDevice_BetterMaker_Title", e => e.IsBetterMakerOn, (e, on) => e.IsBetterMakerOn = on),
        new EffectRow(ChannelBoostEffectId, e => e.ShowChannelBoost, _ => "ChannelBoost_Title", e => e.IsChannelBoostOn, (e, on) => e.IsChannelBoostOn = on),
    ];

    private readonly ILocalizationManager localizationManager;
    private readonly Func<IMixingTableOutputMixViewModel, MixImage> createMixImage;

    /// <summary>
    /// createMixImage is used only when the Image part is requested, so images are produced just
    /// for updates that carry them.
    /// </summary>
    public RemoteMixerDtoBuilder(
        ILocalizationManager localizationManager,
        Func<IMixingTableOutputMixViewModel, MixImage> createMixImage)
    {
        this.localizationManager = localizationManager;
        this.createMixImage = createMixImage;
    }

    /// <summary>
    /// Builds the full remote-mixer DTO tree for a single mixer, stamping every entity id with the
    /// given computer name so ids stay unique across computers. The order of the input channels
    /// and mixes is preserved as emitted here.
    /// </summary>
    public RemoteMixerConfig BuildMixer(string computerName, string name, IReadOnlyList<RemoteMixerChannelViewModel> channels, IReadOnlyList<RemoteMixerMixViewModel> mixes)
    {
        // Every channel and mix is built with all parts, which gives a full snapshot; partial
        // updates go through BuildChannel and BuildMix with a narrower parts set.
        return new RemoteMixerConfig
        {
            Id = RemoteMixerEntityId.FormatMixer(computerName),
            Name = name,
            Channels = channels.Select(channel => BuildChannel(computerName, channel, mixes, RemoteChannelParts.All)).ToArray(),
            Mixes = mixes.Select(mix => BuildMix(computerName, mix, RemoteMixParts.All)).ToArray(),
        };
    }

    /// <summary>
    /// Builds a single channel subset, for an update: only the parts named in `parts` are populated
    /// (fields outside the set are emitted as nulls and omitted from the JSON). Id, name and type
    /// are always set; the type is read from whether the channel is an app channel.
    /// </summary>
    public ChannelConfig BuildChannel(string computerName, RemoteMixerChannelViewModel channel, IReadOnlyList<RemoteMixerMixViewModel> mixes, RemoteChannelParts parts)
    {
        // Only app channels count as Software, and Apps is filled only for Software channels, so a
        // hardware channel never carries Apps even when the Apps part is requested.
        ChannelType channelType = channel.IsAppChannel ? ChannelType.Software : ChannelType.Hardware;

        return new ChannelConfig
        {
            Id = RemoteMixerEntityId.Format(computerName, channel.Id),
            Name = channel.Name,
            Type = channelType,
            Mixes = parts.HasFlag(RemoteChannelParts.Mixes) ? BuildMixRefs(computerName, channel, mixes) : null,
            Level = parts.HasFlag(RemoteChannelParts.Level) ? channel.InputChannelVolume : null,
            IsMuted = parts.HasFlag(RemoteChannelParts.Muted) ? channel.IsMuted : null,
            Apps = parts.HasFlag(RemoteChannelParts.Apps) && channelType == ChannelType.Software
                ? channel.InputChannels.Select(input => new WebSocket.Dto.App { Id = input.Name, Name = input.Name }).ToArray()
                : null,
            Effects = parts.HasFlag(RemoteChannelParts.Effects) ? BuildEffects(channel.Effects) : null,
        };
    }

    /// <summary>
    /// Builds a single mix subset, for an update: only the parts named in `parts` are populated
    /// (fields outside the set are emitted as nulls and omitted from the JSON).
    /// </summary>
    public MixConfig BuildMix(string computerName, RemoteMixerMixViewModel mix, RemoteMixParts parts)
    {
        // Id and Name are filled whatever the parts, so each partial update still names the mix it
        // applies to.
        return new MixConfig
        {
            Id = RemoteMixerEntityId.Format(computerName, mix.Id),
            Name = mix.Name,
            Level = parts.HasFlag(RemoteMixParts.Level) ? mix.Volume : null,
            IsMuted = parts.HasFlag(RemoteMixParts.Muted) ? mix.IsMuted : null,
            Image = parts.HasFlag(RemoteMixParts.Image) ? createMixImage(mix) : null,
        };
    }

    /// <summary>
    /// Whether the device effect named by the given wire id (found via EffectRows) is present for
    /// this mixer's device type and therefore settable.
    /// </summary>
    public static bool CanSetEffect(RemoteChannelEffectsViewModel effects, string effectId)
    {
        return FindEffectRow(effects, effectId) is not null;
    }

    /// <summary>
    /// Sets the device effect named by the given wire id (resolving it via EffectRows) to the
    /// given state. A no-op if the effect isn't shown for this mixer's device type — callers
    /// should check CanSetEffect first, since the set says nothing on both its success and no-op
    /// paths.
    /// </summary>
    public static void SetEffect(RemoteChannelEffectsViewModel effects, string effectId, bool isEnabled)
    {
        // When no row matches, the null-conditional skips the call, so an unknown or hidden effect
        // id quietly does nothing and raises no error.
        FindEffectRow(effects, effectId)?.Set(effects, isEnabled);
    }

    /// <summary>
    /// Membership refs for the output mixes this channel is in; mixes whose element for the
    /// channel is missing or not in the mix are skipped.
    /// </summary>
    private static MixRef[] BuildMixRefs(string computerName, RemoteMixerChannelViewModel channel, IReadOnlyList<RemoteMixerMixViewModel> mixes)
    {
        // The capacity is the upper bound, one ref per mix; skipped mixes only leave it partly
        // filled.
        List<MixRef> refs = new(mixes.Count);
        foreach (RemoteMixerMixViewModel mix in mixes)
        {
            // A mix with no element for this channel gives null here, and that mix is then left
            // out of the refs instead of causing a failure.
            RemoteMixerElementViewModel? cell = mix.Elements.FirstOrDefault(e => e.ChannelId == channel.Id);
            if (cell is null || !cell.IsInMix)
            {
                continue;
            }

            refs.Add(new MixRef
            {
                Id = RemoteMixerEntityId.Format(computerName, mix.Id),
                Level = cell.VolumeLevel,
                IsMuted = cell.IsMuted,
            });
        }

        return refs.ToArray();
    }

    private Effect[] BuildEffects(RemoteChannelEffectsViewModel effects)
    {
        // Filtering on IsShown keeps the wire list matched to what the device type offers, and
        // walking EffectRows keeps the registry order on the wire. Names are localized at build
        // time, so a change of language appears only in the next build.
        return EffectRows
            .Where(row => row.IsShown(effects))
            .Select(row => new Effect { Id = row.Id, Name = localizationManager.Get(row.NameKey(effects)), IsEnabled = row.Get(effects) })
            .ToArray();
    }

    private static EffectRow? FindEffectRow(RemoteChannelEffectsViewModel effects, string effectId)
    {
        // An id matches only while its effect is shown for the current device type, so a hidden
        // effect is neither found nor settable even when the id is valid; CanSetEffect and
        // SetEffect both depend on this.
        return EffectRows.FirstOrDefault(row => row.Id == effectId && row.IsShown(effects));
    }
}
