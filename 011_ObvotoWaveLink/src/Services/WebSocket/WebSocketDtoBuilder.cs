/*
 * Turns device, mixing-table channel and output-mix view models into the DTO records sent over the
 * WebSocket connection: input and output device configs, channel configs and mix configs. Each
 * kind has a "Complete" entry point that sets every include flag and delegates to a flag-taking
 * builder; any flag left false leaves its DTO field null. Reads of mixing-table collections,
 * effect lists and output properties are wrapped in the dispatcher's EnqueueAsync. Static internal
 * overloads take a resolver as a parameter, and instance overloads pass the resolvers built in the
 * constructor. Channel images come from icon glyphs rendered by the owned IconGenerator or from
 * PNG thumbnails, and Dispose releases that generator.
 */
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.Services.WebSocket.Dto;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.Resources.Converters;
using Obvoto.WaveLink.Views.Resources.Icons;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using ObvotoApplication = Microsoft.UI.Xaml.Application;

namespace Obvoto.WaveLink.Services.WebSocket
{
    /// <summary>
    /// Builds WebSocket DTOs from Obvoto view models.
    /// This class is specifically scoped to building WebSocket-compatible data structures
    /// by constructing DTOs directly from source view models.
    /// </summary>
    internal sealed partial class WebSocketDtoBuilder : IDisposable
    {
        /// <summary>
        /// Queue that runs view-model reads; several builders await EnqueueAsync on it and return
        /// what the queued delegate produces.
        /// </summary>
        private readonly IDispatcherQueueWrapper _dispatcher;
        private readonly Obvoto.BaseClasses.Core.WindowsShell.IThumbnailProvider _thumbnailProvider;
        private readonly ILocalizationManager _localizationManager;
        private readonly MixingTableViewModel _mixingTableVm;
        /// <summary>
        /// Created per builder with a logger from the static logger factory; this instance owns it
        /// and disposes it in Dispose, even though the IconGenerator property hands the same object
        /// out.
        /// </summary>
        private readonly IconGenerator _iconGenerator = new IconGenerator(Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<IconGenerator>());
        /// <summary>
        /// Filled once in the constructor from application resources; GetBase64IconAsync scales
        /// every value except the font name by a ratio to RequestedIconSize.
        /// </summary>
        private readonly (float size, float cornerRadius, float fontSize, string fontName) _iconSettings;
        private readonly DeviceListViewModel _deviceListViewModel;
        /// <summary>
        /// Maps output endpoints to WebSocket ids through the output identity store; the generic
        /// and Obvoto output paths both use it.
        /// </summary>
        private readonly WebSocketOutputDeviceResolver _outputDeviceResolver;
        private readonly WebSocketInputDeviceResolver _inputDeviceResolver;

        internal IconGenerator IconGenerator => _iconGenerator;
        /// <summary>
        /// Requested width and height for both rendered glyph icons and scaled thumbnails, so both
        /// kinds of channel image come out the same size.
        /// </summary>
        private const uint RequestedIconSize = 72;
        internal static readonly Guid _voiceFocusGuid = new Guid("f27d5675-119f-4cdf-a7ad-514c0b588cc3");

        /// <summary>
        /// Both XLR Pro variants share "waveXLRPro", NoWaveDevice maps to "thirdParty", and every
        /// other value, Voxara included, falls through to "commonWave".
        /// </summary>
        private static string GetDeviceType(WaveDeviceType waveDeviceType) => waveDeviceType switch
        {
            WaveDeviceType.WaveXLRPro => "waveXLRPro",
            WaveDeviceType.WaveXLRServer => "waveXLRPro",
            WaveDeviceType.NoWaveDevice => "thirdParty",
            _ => "commonWave"
        };

        /// <summary>
        /// Voxara devices get three special cases in this class: a fixed percent gain range, a 0.1
        /// mic/PC mix step size and SupportsMute set to false.
        /// </summary>
        private static bool IsVoxaraDevice(ObvotoDeviceViewModel deviceVm) =>
            deviceVm.WaveDeviceType == WaveDeviceType.ElmetecVoxara;

        /// <summary>
        /// Voxara gain is sent as a plain 0 to 100 percent range with no lookup table. Every other
        /// device takes Min from the first row and Max from the last row of its input table's dB
        /// column, so the result depends on the table's order. For rows [(0.0, -60), (1.0, 0)] it
        /// yields Min -60 and Max 0. The int cast truncates toward zero, so -59.5 becomes -59, and
        /// an empty table makes the index throw.
        /// </summary>
        private Gain BuildObvotoGain(ObvotoDeviceViewModel deviceVm, float value)
        {
            if (IsVoxaraDevice(deviceVm))
            {
                return new Gain
                {
                    Value = value,
                    Min = 0,
                    Max = 100,
                    Unit = "percent"
                };
            }

            // Rows are [amp, dB] pairs, so index 1 below reads the dB column.
            var lookUpTable = GetObvotoDeviceGainLookupTable(deviceVm);
            return new Gain
            {
                Value = value,
                Min = (int)lookUpTable[0][1],
                Max = (int)lookUpTable[lookUpTable.Count - 1][1],
                LookUpTable = lookUpTable
            };
        }

        /// <summary>
        /// Null for other devices, so their MicPcMix carries no step size.
        /// </summary>
        private static float? GetMicPcMixStepSize(ObvotoDeviceViewModel deviceVm) =>
            IsVoxaraDevice(deviceVm) ? 0.1f : null;

        /// <summary>
        /// Null rather than true for non-Voxara devices, so the output DTO leaves the field unset.
        /// </summary>
        private static bool? GetOutputSupportsMute(ObvotoDeviceViewModel deviceVm) =>
            IsVoxaraDevice(deviceVm) ? false : null;

        /// <summary>
        /// The two resolvers share the device list but keep separate identity stores for outputs
        /// and inputs.
        /// </summary>
        public WebSocketDtoBuilder(IDispatcherQueueWrapper dispatcher, Obvoto.BaseClasses.Core.WindowsShell.IThumbnailProvider thumbnailProvider, ILocalizationManager localizationManager, MixingTableViewModel mixingTableViewModel, DeviceListViewModel deviceListViewModel, WebSocketDeviceIdentityStore outputDeviceIdentityStore, WebSocketDeviceIdentityStore inputDeviceIdentityStore)
        {
            _dispatcher = dispatcher;
            _thumbnailProvider = thumbnailProvider;
            _localizationManager = localizationManager;
            _mixingTableVm = mixingTableViewModel;
            _deviceListViewModel = deviceListViewModel;
            _outputDeviceResolver = new WebSocketOutputDeviceResolver(outputDeviceIdentityStore, deviceListViewModel);
            _inputDeviceResolver = new WebSocketInputDeviceResolver(inputDeviceIdentityStore, deviceListViewModel);

            // Needs Application.Current and all four resource keys. Each value is unboxed or cast
            // to its exact type: a double for the two sizes, a CornerRadius and a FontFamily, so a
            // resource of any other type makes construction throw.
            var appResources = ObvotoApplication.Current.Resources;
            // Only the TopLeft corner of the CornerRadius is used, so one radius applies to all
            // corners of generated icons.
            _iconSettings = (size: (float)(double)appResources["MixingTableChannelIconSize"],
                             cornerRadius: (float)((Microsoft.UI.Xaml.CornerRadius)appResources["MixingTableChannelMixIconCornerRadius"]).TopLeft,
                             fontSize: (float)(double)appResources["MixingTableChannelIconGlyphFontSize"],
                             fontName: ((Microsoft.UI.Xaml.Media.FontFamily)appResources["Obvoto-Icons"]).Source);

            var allIcons = Enumerable.ToArray<IIconDescription>(IconDefinitions.AllIcons);
        }

        /// <summary>
        /// Turns on all six include flags, MicPcMix included, for a single-input device.
        /// </summary>
        public async Task<InputDeviceConfig> BuildCompleteObvotoInputDeviceConfigAsync(ObvotoDeviceViewModel deviceVm)
        {
            return await BuildObvotoInputDeviceConfigAsync(deviceVm, includeMute: true, includeGain: true, includeGainLock: true, includeMicPcMix: true, includeEffects: true, includeDspEffects: true);
        }

        /// <summary>
        /// Sub-devices are sorted by XLRProSubType, which fixes the order of the Inputs array and
        /// makes the first sorted device supply the aggregate Id. Name and DeviceType are fixed
        /// strings rather than read from the devices. Inputs are built one at a time, each awaited
        /// in turn. This path has no MicPcMix option.
        /// </summary>
        public async Task<InputDeviceConfig> BuildAggregatedXlrProInputDeviceConfigAsync(IEnumerable<ObvotoDeviceViewModel> xlrProSubDevices, bool includeMute = false, bool includeGain = false, bool includeGainLock = false, bool includeEffects = false, bool includeDspEffects = false)
        {
            // ToList enumerates the source once, so the emptiness check and the loop see the same
            // devices.
            var devices = xlrProSubDevices.OrderBy(d => d.XLRProSubType).ToList();
            // An empty sequence is rejected, because the aggregate Id comes from the first device.
            if (devices.Count == 0)
                throw new ArgumentException("At least one XLR Pro sub-device is required", nameof(xlrProSubDevices));

            var firstDevice = devices[0];
            var inputs = new List<InputConfig>();

            foreach (var deviceVm in devices)
            {
                var input = await BuildXlrProInputConfigAsync(deviceVm,
                    includeMute, includeGain, includeGainLock, includeEffects, includeDspEffects);
                inputs.Add(input);
            }

            return new InputDeviceConfig
            {
                Id = firstDevice.WebSocketDeviceId,
                Name = "Wave XLR Pro",
                DeviceType = "waveXLRPro",
                Inputs = inputs.ToArray()
            };
        }

        public async Task<InputDeviceConfig> BuildCompleteAggregatedXlrProInputDeviceConfigAsync(IEnumerable<ObvotoDeviceViewModel> xlrProSubDevices)
        {
            // Sets every flag the aggregated builder accepts; MicPcMix is absent because that
            // builder has no such option.
            return await BuildAggregatedXlrProInputDeviceConfigAsync(xlrProSubDevices, includeMute: true, includeGain: true, includeGainLock: true, includeEffects: true, includeDspEffects: true);
        }

        /// <summary>
        /// Builds one XLR Pro sub-device input with the same field rules as the single-device
        /// builder, minus MicPcMix.
        /// </summary>
        private async Task<InputConfig> BuildXlrProInputConfigAsync(ObvotoDeviceViewModel deviceVm,
            bool includeMute, bool includeGain, bool includeGainLock, bool includeEffects, bool includeDspEffects)
        {
            var props = deviceVm.ObvotoDevicePropertiesViewModel;

            Gain? gain = null;
            if (includeGain)
            {
                gain = BuildObvotoGain(deviceVm, props.Gain);
            }

            Effect[]? effects = null;
            if (includeEffects)
            {
                effects = await MapObvotoEffectsAsync(deviceVm);
            }

            DspEffect[]? dspEffects = null;
            if (includeDspEffects)
            {
                dspEffects = MapDspEffects(deviceVm);
            }

            return new InputConfig
            {
                Id = deviceVm.WebSocketInputSubId ?? deviceVm.WebSocketDeviceId,
                Name = deviceVm.Name,
                Gain = gain,
                IsMuted = includeMute ? props.IsInputMuted : null,
                IsGainLockOn = includeGainLock ? props.IsGainLockOn : null,
                Effects = effects,
                DspEffects = dspEffects
            };
        }

        /// <summary>
        /// Wraps one InputConfig in a device config. The outer Id is always the device id and the
        /// outer Name comes from AudioInputModel, while the inner input uses the sub-id fallback
        /// and the view model's own Name.
        /// </summary>
        public async Task<InputDeviceConfig> BuildObvotoInputDeviceConfigAsync(ObvotoDeviceViewModel deviceVm, bool includeMute = false, bool includeGain = false, bool includeGainLock = false, bool includeMicPcMix = false, bool includeEffects = false, bool includeDspEffects = false)
        {
            var props = deviceVm.ObvotoDevicePropertiesViewModel;

            Gain? gain = null;
            if (includeGain)
            {
                gain = BuildObvotoGain(deviceVm, props.Gain);
            }

            MicPcMix? micPcMix = null;
            if (includeMicPcMix)
            {
                // The MicPcMix value is the direct monitor volume, and whether its scale is
                // inverted is decided by a device-type extension method.
                micPcMix = new MicPcMix
                {
                    Value = props.DirectMonitorVolume,
                    IsInverted = deviceVm.WaveDeviceType.IsMicPcMixInverted(),
                    StepSize = GetMicPcMixStepSize(deviceVm)
                };
            }

            Effect[]? effects = null;
            if (includeEffects)
            {
                effects = await MapObvotoEffectsAsync(deviceVm);
            }

            DspEffect[]? dspEffects = null;
            if (includeDspEffects)
            {
                dspEffects = MapDspEffects(deviceVm);
            }

            // These devices always report exactly one input.
            var inputs = new InputConfig[1];
            inputs[0] = new InputConfig
            {
                Id = deviceVm.WebSocketInputSubId ?? deviceVm.WebSocketDeviceId,
                Name = deviceVm.Name,
                Gain = gain,
                IsMuted = includeMute ? props.IsInputMuted : null,
                IsGainLockOn = includeGainLock ? props.IsGainLockOn : null,
                MicPcMix = includeMicPcMix ? micPcMix : null,
                Effects = effects,
                DspEffects = dspEffects
            };

            return new InputDeviceConfig
            {
                Id = deviceVm.WebSocketDeviceId,
                Name = deviceVm.AudioInputModel.Name,
                DeviceType = GetDeviceType(deviceVm.WaveDeviceType),
                Inputs = inputs
            };
        }

        public InputDeviceConfig BuildCompleteGenericInputDeviceConfig(GenericInputDeviceViewModel deviceVm)
        {
            return BuildGenericInputDeviceConfig(deviceVm, includeMute: true, includeGain: true);
        }

        public InputDeviceConfig BuildGenericInputDeviceConfig(GenericInputDeviceViewModel deviceVm, bool includeMute = false, bool includeGain = false)
        {
            // Passes this instance's input resolver to the static overload, which callers that
            // hold their own resolver can use directly.
            return BuildGenericInputDeviceConfig(deviceVm, _inputDeviceResolver, includeMute, includeGain);
        }

        /// <summary>
        /// The resolved id is computed once and shared by the device and its single input. Generic
        /// gain is the device volume on a 0 to 1 scale with an empty, non-null lookup table, so the
        /// DTO carries an empty table rather than none.
        /// </summary>
        internal static InputDeviceConfig BuildGenericInputDeviceConfig(GenericInputDeviceViewModel deviceVm, WebSocketInputDeviceResolver inputDeviceResolver, bool includeMute = false, bool includeGain = false)
        {
            var inputDeviceId = inputDeviceResolver.GetId(deviceVm);

            Gain? gain = null;
            if (includeGain)
            {
                gain = new Gain
                {
                    Value = deviceVm.Volume,
                    Min = 0,
                    Max = 1,
                    LookUpTable = new List<float[]>()
                };
            }

            return new InputDeviceConfig
            {
                Id = inputDeviceId,
                Name = deviceVm.FriendlyName,
                DeviceType = GetDeviceType(deviceVm.WaveDeviceType),
                Inputs = new[]
                {
                    new InputConfig
                    {
                        Id = inputDeviceId,
                        Name = deviceVm.FriendlyName,
                        Gain = gain,
                        IsMuted = includeMute ? deviceVm.IsMuted : null
                    }
                }
            };
        }


        /// <summary>
        /// Reads the input dB table. BuildObvotoGain depends on this table, and an empty one breaks
        /// it.
        /// </summary>
        private List<float[]> GetObvotoDeviceGainLookupTable(ObvotoDeviceViewModel device)
        {
            return GetLookupTable(device.ObvotoDevicePropertiesViewModel.InputDecibelLookupTable);
        }

        private List<float[]> GetObvotoDeviceOutputLookupTable(ObvotoDeviceViewModel device)
        {
            return GetLookupTable(device.ObvotoDevicePropertiesViewModel.OutputDecibelLookupTable);
        }

        /// <summary>
        /// Converts each (amp, db) tuple of doubles into a two-element float array, keeping row
        /// order; for example (0.5, -6.02) becomes [0.5f, -6.02f].
        /// </summary>
        private List<float[]> GetLookupTable(IReadOnlyList<(double amp, double db)> table)
        {
            return table
                .Select(tuple => new[] { (float)tuple.amp, (float)tuple.db })
                .ToList();
        }

        public async Task<OutputDeviceConfig> BuildCompleteObvotoOutputDeviceConfigAsync(ObvotoDeviceViewModel deviceVm)
        {
            // The positional true values turn on mute, volume and mix id, in that order.
            return await BuildObvotoOutputDeviceConfigAsync(deviceVm, true, true, true);
        }

        /// <summary>
        /// All the work runs inside one queued delegate. With includeMixId set, the mix id is that
        /// of the first output mix listing an output whose DeviceId equals the hardware endpoint
        /// id. An empty string means no mix matched, while null means the id was not requested.
        /// </summary>
        public async Task<OutputDeviceConfig> BuildObvotoOutputDeviceConfigAsync(ObvotoDeviceViewModel deviceVm, bool includeMute = false, bool includeVolume = false, bool includeMixId = false)
        {
            return await _dispatcher.EnqueueAsync(() =>
            {
                var props = deviceVm.ObvotoDevicePropertiesViewModel;
                // Checked here as well as in the static builder, because the mix lookup needs
                // EndpointId before that builder runs.
                var outputModel = props.ObvotoHardwareOutputDeviceModel
                    ?? throw new InvalidOperationException($"Obvoto device {deviceVm.ID} does not have an output component.");

                string? mixId = null;
                if (includeMixId)
                {
                    var mixVm = _mixingTableVm.OutputMixList.FirstOrDefault(m =>
                        m.OutputDevices.Any(o => o.DeviceId == outputModel.EndpointId));
                    mixId = mixVm?.Id ?? string.Empty;
                }

                return BuildObvotoOutputDeviceConfig(deviceVm, _outputDeviceResolver, includeMute, includeVolume, mixId);
            });
        }

        /// <summary>
        /// The resolver gets the hardware endpoint id plus the view model's WebSocket output id as
        /// a fallback. The resolved id is used for both the device and its single output, and
        /// deviceVm.Name names both.
        /// </summary>
        internal static OutputDeviceConfig BuildObvotoOutputDeviceConfig(ObvotoDeviceViewModel deviceVm, WebSocketOutputDeviceResolver resolver, bool includeMute = false, bool includeVolume = false, string? mixId = null)
        {
            var props = deviceVm.ObvotoDevicePropertiesViewModel;
            var outputModel = props.ObvotoHardwareOutputDeviceModel
                ?? throw new InvalidOperationException($"Obvoto device {deviceVm.ID} does not have an output component.");

            var outputId = resolver.GetId(outputModel.EndpointId, deviceVm.WebSocketOutputDeviceId);

            var outputs = new OutputConfig[1];
            outputs[0] = new OutputConfig
            {
                Id = outputId,
                Name = deviceVm.Name,
                IsMuted = includeMute ? props.IsOutputMuted : null,
                Level = includeVolume ? props.OutputVolume : null,
                MixId = mixId,
                SupportsMute = GetOutputSupportsMute(deviceVm)
            };

            return new OutputDeviceConfig
            {
                Id = outputId,
                Name = deviceVm.Name,
                DeviceType = GetDeviceType(deviceVm.WaveDeviceType),
                Outputs = outputs
            };
        }

        /// <summary>
        /// Produces one device config from a single XLR Pro view model, with one output per entry
        /// in AudioOutputModelsForXLRPro. OrderBy is stable, so endpoints with an unknown id (rank
        /// 4) keep their source order after the four ranked ones. No outputs give an empty array
        /// and, unlike the input aggregate, nothing is thrown.
        /// </summary>
        public async Task<OutputDeviceConfig> BuildAggregatedXlrProOutputDeviceConfigAsync(ObvotoDeviceViewModel xlrProSubDevice, bool includeMute = false, bool includeVolume = false, bool includeMixId = false)
        {
            var outputs = new List<OutputConfig>();

            foreach (var outputDevice in xlrProSubDevice.AudioOutputModelsForXLRPro.OrderBy(GetXlrProOutputSortOrder))
            {
                var output = await BuildXlrProOutputConfigAsync(xlrProSubDevice, outputDevice, includeMute, includeVolume, includeMixId);
                if (output != null)
                {
                    outputs.Add(output);
                }
            }

            return new OutputDeviceConfig
            {
                Id = xlrProSubDevice.WebSocketOutputDeviceId,
                Name = "Wave XLR Pro",
                DeviceType = "waveXLRPro",
                Outputs = outputs.ToArray()
            };
        }

        public async Task<OutputDeviceConfig> BuildCompleteAggregatedXlrProOutputDeviceConfigAsync(ObvotoDeviceViewModel xlrProSubDevice)
        {
            // Named flags switch on mute, volume and mix id for every aggregated output.
            return await BuildAggregatedXlrProOutputDeviceConfigAsync(xlrProSubDevice, includeMute: true, includeVolume: true, includeMixId: true);
        }

        /// <summary>
        /// Ranks the four listed endpoint ids 0 to 3 and gives every other id 4, which fixes the
        /// order of aggregated outputs.
        /// </summary>
        private static int GetXlrProOutputSortOrder(IMMAudioDeviceModel outputDevice)
        {
            return outputDevice.EndpointId switch
            {
                "7e4f0be5-69bd-4b12-8b6d-0fca5334293d" => 0, // Line Out
                "913c9c05-82cf-484c-91ab-bb0cb652323c" => 1, // Phones
                "591e2c93-8463-42f4-be4f-c3d5d800f9d8" => 2, // SPDIF Out
                "aab93e3d-4b95-4523-a473-8e8667f86c52" => 3, // Aux Out
                _ => 4
            };
        }

        /// <summary>
        /// Level, mute state and name are read before any await. The WebSocket id is resolved
        /// through the dispatcher, with a sub-id from GetWebSocketOutputSubIdForXLRPro as the
        /// fallback. The mix lookup runs on the calling context, and only the final DTO
        /// construction is queued.
        /// </summary>
        private async Task<OutputConfig> BuildXlrProOutputConfigAsync(ObvotoDeviceViewModel deviceVm, IMMAudioDeviceModel outputDevice, bool includeMute, bool includeVolume, bool includeMixId)
        {
            var level = deviceVm.ObvotoDevicePropertiesViewModel.GetVolumeForXLRProOutput(outputDevice);
            var isMuted = deviceVm.ObvotoDevicePropertiesViewModel.GetIsMutedForXLRProOutput(outputDevice);
            var name = outputDevice.FriendlyName;

            var outputId = await GetWebSocketOutputIdAsync(outputDevice.EndpointId, ObvotoDeviceViewModel.GetWebSocketOutputSubIdForXLRPro(outputDevice));

            string? mixId = null;
            if (includeMixId)
            {
                // Matches by endpoint id as the single-device path does; no match gives an empty
                // string rather than null.
                var mixVm = _mixingTableVm.OutputMixList.FirstOrDefault(m => m.OutputDevices.Any(o => o.DeviceId == outputDevice.EndpointId));
                mixId = mixVm?.Id ?? string.Empty;
            }

            return await _dispatcher.EnqueueAsync(() =>
            {
                return new OutputConfig
                {
                    Id = outputId,
                    Name = name,
                    IsMuted = includeMute ? isMuted : null,
                    Level = includeVolume ? level : null,
                    MixId = mixId,
                    SupportsMute = GetOutputSupportsMute(deviceVm)
                };
            });
        }
        public async Task<OutputDeviceConfig> BuildCompleteGenericOutputDeviceConfigAsync(GenericOutputDeviceViewModel deviceVm)
        {
            // The positional true values turn on mute, level and mix id, in that order.
            return await BuildGenericOutputDeviceConfigAsync(deviceVm, true, true, true);
        }

        public async Task<OutputDeviceConfig> BuildGenericOutputDeviceConfigAsync(GenericOutputDeviceViewModel deviceVm, bool includeMute = false, bool includeLevel = false, bool includeMixId = false)
        {
            return await _dispatcher.EnqueueAsync(() =>
            {
                string? mixId = null;
                if (includeMixId)
                {
                    // The mix is matched by view model reference, not by endpoint id as it is for
                    // Obvoto outputs.
                    var mixVm = _mixingTableVm.OutputMixList.FirstOrDefault(m => m.OutputDevices.Contains(deviceVm));
                    mixId = mixVm?.Id ?? string.Empty;
                }

                return BuildGenericOutputDeviceConfig(deviceVm, _outputDeviceResolver, includeMute, includeLevel, mixId);
            });
        }

        /// <summary>
        /// The device id is passed as both the endpoint id and the fallback. SupportsMute is never
        /// set, so generic outputs leave it null.
        /// </summary>
        internal static OutputDeviceConfig BuildGenericOutputDeviceConfig(GenericOutputDeviceViewModel deviceVm, WebSocketOutputDeviceResolver resolver, bool includeMute = false, bool includeLevel = false, string? mixId = null)
        {
            var outputId = resolver.GetId(deviceVm.DeviceId, deviceVm.DeviceId);

            var outputs = new OutputConfig[1];
            outputs[0] = new OutputConfig
            {
                Id = outputId,
                Name = deviceVm.FriendlyName,
                IsMuted = includeMute ? deviceVm.IsMuted : null,
                Level = includeLevel ? deviceVm.Volume : null,
                MixId = mixId
            };

            return new OutputDeviceConfig
            {
                Id = outputId,
                Name = deviceVm.FriendlyName,
                DeviceType = GetDeviceType(deviceVm.WaveDeviceType),
                Outputs = outputs
            };
        }

        /// <summary>
        /// Resolves the WebSocket ID for an output device on the dispatcher.
        /// </summary>
        private Task<string> GetWebSocketOutputIdAsync(string endpointId, string fallbackId)
        {
            return _dispatcher.EnqueueAsync(() => _outputDeviceResolver.GetId(endpointId, fallbackId));
        }

        public async Task<ChannelConfig> BuildCompleteChannelConfigAsync(MixingTableInputChannelViewModel channelVm)
        {
            // Every part is requested, but apps are still added only for software channels.
            return await BuildChannelConfigAsync(channelVm, includeLevel: true, includeMuted: true, includeMixes: true, includeApps: true, includeEffects: true, includeImage: true);
        }

        /// <summary>
        /// Mix references and the image are awaited before the channel type is mapped. An
        /// InputChannelType other than Hardware or Software therefore throws
        /// InvalidEnumArgumentException only after that work is done.
        /// </summary>
        public async Task<ChannelConfig> BuildChannelConfigAsync(MixingTableInputChannelViewModel channelVm, bool includeLevel = false, bool includeMuted = false, bool includeMixes = false, bool includeApps = false, bool includeEffects = false, bool includeImage = false)
        {

            MixRef[]? mixElements = null;
            if (includeMixes)
            {
                mixElements = await BuildChannelMixRefsAsync(channelVm);
            }

            ChannelImage? channelImage = null;
            if (includeImage)
            {
                channelImage = await CreateChannelImageAsync(channelVm);
            }


            var channelType = channelVm.InputChannelType switch
            {
                InputChannelType.Hardware => ChannelType.Hardware,
                InputChannelType.Software  => ChannelType.Software,
                _ => throw new InvalidEnumArgumentException()
            };

            Dto.App[]? apps = null;
            // Hardware channels never list apps, even when includeApps is true, so Apps stays null
            // for them.
            if (includeApps && channelType == ChannelType.Software)
            {
                apps = BuildChannelApps(channelVm);
            }

            Effect[]? effects = null;
            if (includeEffects)
            {
                // Channel effects go through the same mapper as device effects; a null effect list
                // yields null Effects.
                effects = await MapEffectsAsync(channelVm.AudioEffectListViewModel);
            }

            return new ChannelConfig
            {
                Id = channelVm.Id,
                Name = channelVm.Name,
                Level = includeLevel ? channelVm.InputChannelVolume : null,
                IsMuted = includeMuted ? channelVm.IsMuted : null,
                Type = channelType,
                Mixes = mixElements,
                Apps = apps,
                Effects = effects,
                Image = channelImage
            };
        }

        /// <summary>
        /// Runs on the dispatcher. It flattens the elements of every mix in channelVm.Mix and keeps
        /// those whose channel is this exact view model and whose IsInMix flag is set. A channel in
        /// no mix gives an empty array.
        /// </summary>
        public async Task<MixRef[]> BuildChannelMixRefsAsync(MixingTableInputChannelViewModel channelVm)
        {
            return await _dispatcher.EnqueueAsync(() =>
            {
                return channelVm.Mix
                    .SelectMany(mix => mix.Elements)
                    .Where(e => e.InputChannelViewModel == channelVm && e.IsInMix)
                    .Select(e => new MixRef
                    {
                        Id = e.OutputMixViewModel.Id,
                        Level = e.VolumeLevel,
                        IsMuted = e.IsMuted
                    })
                    .ToArray();
            });
        }

        /// <summary>
        /// Runs without the dispatcher. Each entry of InputChannels becomes an App whose Id and
        /// Name are both its Name, so two entries with the same name produce the same Id.
        /// </summary>
        public Dto.App[] BuildChannelApps(MixingTableInputChannelViewModel channelVm)
        {
            return channelVm.InputChannels
                .Select(i => new Dto.App
                {
                    Id = i.Name,
                    Name = i.Name
                })
                .ToArray();
        }

        private Task<ChannelImage> CreateChannelImageAsync(IMixingTableInputChannelViewModel channelVm)
        {
            // Converts the channel with ChannelImageSource.Of and hands off to the overload below.
            return CreateChannelImageAsync(ChannelImageSource.Of(channelVm));
        }

        /// <summary>
        /// Resolves the channel's WebSocket image from its scalar image sources. Icon selection takes
        /// precedence over the backing image.
        /// </summary>
        internal async Task<ChannelImage> CreateChannelImageAsync(ChannelImageSource source)
        {
            // A selected icon counts unless it is the default input icon. Failing that, a
            // non-empty glyph icon id is tried, and a glyph id of Guid.Empty is never looked up.
            var iconDescription = IconDefinitions.AllIcons
                .FirstOrDefault(icon => icon.Id == source.SelectedIcon && icon.Id != IconIds.DefaultInputId);

            iconDescription ??= source.GlyphIconId != Guid.Empty
                ? IconDefinitions.AllIcons.FirstOrDefault(icon => icon.Id == source.GlyphIconId)
                : null;

            if (iconDescription is not null)
            {
                // A matched icon whose glyph is blank still returns here, with empty ImgData and
                // IsAppIcon false.
                var base64 = await GetBase64IconAsync(iconDescription);
                return new ChannelImage { ImgData = base64, IsAppIcon = false };
            }

            if (source.Image is IAsyncImageSource asyncImage)
            {
                var uri = await asyncImage.LoadSourceAsync();
                // Asks for a PNG scaled to RequestedIconSize on both sides; the using disposes the
                // stream once its base64 text is taken.
                using var stream = await _thumbnailProvider.GetScaledPngFromUriAsync(uri, RequestedIconSize, RequestedIconSize);
                if (stream != null)
                {
                    var base64 = stream.ToBase64String();
                    return new ChannelImage { ImgData = base64, IsAppIcon = true };
                }
            }

            // Reached when there is no icon, no async image or no thumbnail stream; callers get
            // empty image data flagged as an app icon.
            return new ChannelImage { ImgData = string.Empty, IsAppIcon = true };
        }


        public async Task<MixConfig> BuildCompleteMixConfigAsync(MixingTableOutputMixViewModel mixVm)
        {
            // Requests level, mute state and image for the mix.
            return await BuildMixConfigAsync(mixVm, includeLevel: true, includeMuted: true, includeImage: true);
        }

        /// <summary>
        /// Completes synchronously and wraps its result in Task.FromResult; level and mute come
        /// from the mix's virtual output device, not from the mix itself.
        /// </summary>
        public Task<MixConfig> BuildMixConfigAsync(MixingTableOutputMixViewModel mixVm, bool includeLevel = false, bool includeMuted = false, bool includeImage = false)
        {
            var output = mixVm.VirtualMixOutputDevice;

            MixImage? mixImage = null;
            if (includeImage)
            {
                mixImage = CreateMixImage(mixVm);
            }

            var mixConfig = new MixConfig
            {
                Id = mixVm.Id,
                Name = mixVm.Name,
                Level = includeLevel ? output.Volume : null,
                IsMuted = includeMuted ? output.IsMuted : null,
                Image = mixImage
            };

            return Task.FromResult(mixConfig);
        }

        /// <summary>
        /// Matches the mix's selected icon by id and sends only a name. With no match it returns a
        /// MixImage with no properties set.
        /// </summary>
        internal static MixImage CreateMixImage(IMixingTableOutputMixViewModel mixVm)
        {
            var iconDescription = IconDefinitions.AllIcons.FirstOrDefault(icon => icon.Id.Equals(mixVm.SelectedIcon));
            if (iconDescription is not null)
            {
                return new MixImage { Name = GetIconName(iconDescription) };
            }
            return new MixImage();
        }

        /// <summary>
        /// A null list gives null while an empty list gives an empty array, so the two cases stay
        /// distinct in the DTO. Each effect maps ConfigId, DisplayName and IsEnabled, and the
        /// mapping runs on the dispatcher.
        /// </summary>
        public async Task<Effect[]?> MapEffectsAsync(AudioEffectListViewModel? effectsVm)
        {
            if (effectsVm == null)
            {
                return null;
            }

            return await _dispatcher.EnqueueAsync(() =>
            {
                return effectsVm.AudioEffectsList
                    .Select(ae => new Effect
                    {
                        Id = ae.ConfigId,
                        Name = ae.DisplayName,
                        IsEnabled = ae.IsEnabled
                    })
                    .ToArray();
            });
        }

        private Task<Effect[]?> MapObvotoEffectsAsync(ObvotoDeviceViewModel deviceVm) => MapEffectsAsync(deviceVm.AudioEffectListViewModel);

        /// <summary>
        /// Adds an entry only for each effect whose visibility flag is set, always in the order
        /// clipguard, lowcut, lowcut XLR, expander, compressor, four-band equalizer, bettermaker.
        /// Both lowcut variants use the id "lowcut", so if both flags are set the array holds two
        /// entries with that id. No visible effects give an empty array.
        /// </summary>
        private DspEffect[] MapDspEffects(ObvotoDeviceViewModel deviceVm)
        {
            var props = deviceVm.ObvotoDevicePropertiesViewModel;
            var propsVisibility = deviceVm.ObvotoDevicePropertiesVisibilityViewModel;
            var dspEffects = new List<DspEffect>();

            if (propsVisibility.ShowClipguard)
                dspEffects.Add(new DspEffect { Id = "clipguard", Name = _localizationManager.Get("ObvotoDevice_Clipguard_Title"), IsEnabled = props.IsClipguardOn });

            // This label comes from a converter keyed by device type rather than from a
            // localization key.
            if (propsVisibility.ShowLowcutOnOff)
                dspEffects.Add(new DspEffect { Id = "lowcut", Name = Converters.GetLowcutFilterLabel(deviceVm.WaveDeviceType), IsEnabled = props.IsLowcutOn });

            if (propsVisibility.ShowLowcutXLR)
                dspEffects.Add(new DspEffect { Id = "lowcut", Name = _localizationManager.Get("ObvotoDevice_LowcutXLR_Title"), IsEnabled = props.IsLowcutXlrOn });

            if (propsVisibility.ShowExpander)
                dspEffects.Add(new DspEffect { Id = "expander", Name = _localizationManager.Get("ObvotoDevice_Expander_Title"), IsEnabled = props.IsExpanderOn });

            if (propsVisibility.ShowCompressor)
                dspEffects.Add(new DspEffect { Id = "compressor", Name = _localizationManager.Get("ObvotoDevice_Compressor_Title"), IsEnabled = props.IsCompressorOn });

            if (propsVisibility.ShowFourBandEqualizer)
                dspEffects.Add(new DspEffect { Id = "fourBandEqualizer", Name = _localizationManager.Get("ObvotoDevice_Equalizer_Title"), IsEnabled = props.IsFourBandEqualizerOn });

            if (propsVisibility.ShowBetterMaker)
                dspEffects.Add(new DspEffect { Id = "bettermaker", Name = _localizationManager.Get("ObvotoDevice_BetterMaker_Title"), IsEnabled = props.IsBetterMakerOn });

            return dspEffects.ToArray();
        }

        /// <summary>
        /// A blank glyph returns an empty string without rendering anything. Otherwise every
        /// resource dimension is scaled by RequestedIconSize divided by the resource icon size, so
        /// the icon edge becomes RequestedIconSize and the other values keep their proportions. For
        /// size 36, corner 6 and font 20, the multiplier is 2 and gives 72, 12 and 40.
        /// </summary>
        private async Task<string> GetBase64IconAsync(IIconDescription iconDescription)
        {
            var glyph = iconDescription.IconGlyph;
            if (string.IsNullOrWhiteSpace(glyph))
            {
                return string.Empty;
            }

            var multiplier = RequestedIconSize / _iconSettings.size;

            var size = _iconSettings.size * multiplier;
            var cornerRadius = _iconSettings.cornerRadius * multiplier;
            var fontSize = _iconSettings.fontSize * multiplier;
            var fontName = _iconSettings.fontName;

            // The generator renders the glyph with the icon's own background and foreground, and
            // the using disposes the stream after it is encoded.
            using var imageStream = await _iconGenerator.CreateIconPngBytesAsync(
                fontName,
                glyph,
                size,
                iconDescription.Background,
                cornerRadius,
                iconDescription.Foreground,
                fontSize);

            return imageStream.ToBase64String();
        }

        /// <summary>
        /// Maps the glyphs in this table to fixed names; any glyph not listed is sent unchanged as
        /// the name.
        /// </summary>
        private static string GetIconName(IIconDescription iconDescription)
        {
            return iconDescription.IconGlyph switch
            {
                "\uEEB0" => "number1",
                "\uEEB6" => "number2",
                "\uEEB9" => "number3",
                "\uEEBC" => "number4",
                "\uEEBF" => "number5",
                "\uEFC4" => "star",
                "\uEC59" => "heart",
                "\uEB72" => "crown",
                "\uEC50" => "headphones",
                "\uEBD9" => "face-satisfied",
                "\uEC23" => "game",
                "\uEFF8" => "stream",
                "\uEF27" => "podcast",
                "\uEE22" => "logo-youtube",
                "\uEDED" => "logo-tiktok",
                "\uEDF0" => "logo-twitch",
                "\uEDAC" => "logo-obs",
                "\uEC3C" => "group",
                "\uECAF" => "lens",
                "\uEF09" => "person",
                _ => iconDescription.IconGlyph
            };
        }

        /// <summary>
        /// Disposes the icon generator this builder owns; the same object is handed out by the
        /// IconGenerator property, so it cannot be used after this call.
        /// </summary>
        public void Dispose()
        {
            _iconGenerator.Dispose();
        }
    }
}
