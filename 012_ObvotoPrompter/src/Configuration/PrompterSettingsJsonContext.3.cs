using System.Collections.Generic;
using System.Text.Json.Serialization;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Records;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Tracking;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Services.Tracking;

namespace Obvoto.Prompter.Configuration;

/// <summary>
/// Source-generated JSON serialization context for the prompter settings graph.
/// Output is indented, trailing commas are accepted and enums are written as strings.
/// </summary>
[JsonSourceGenerationOptions(
    WriteIndented = true,
    AllowTrailingCommas = true,
    UseStringEnumConverter = true)]
[JsonSerializable(typeof(PrompterContentMode))]
[JsonSerializable(typeof(PrompterWindowMode))]
[JsonSerializable(typeof(ScriptAppearanceRecord))]
[JsonSerializable(typeof(ChatAppearanceRecord))]
[JsonSerializable(typeof(ChatControlsRecord))]
[JsonSerializable(typeof(ScrollingMode))]
[JsonSerializable(typeof(PrompterWheelScrollMode))]
[JsonSerializable(typeof(OverlaySettings))]
[JsonSerializable(typeof(CameraCrosshairSettings))]
[JsonSerializable(typeof(IList<ScriptEntry>))]
[JsonSerializable(typeof(IList<string>))]
[JsonSerializable(typeof(IList<PrompterRecord>))]
[JsonSerializable(typeof(UsageTotalsData<PrompterSessionTotals>))]
[JsonSerializable(typeof(IList<MockChatAccountRecord>))]
[JsonSerializable(typeof(IList<WatchedChatChannelRecord>))]
[JsonSerializable(typeof(double))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(uint))]
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(int?))]
[JsonSerializable(typeof(Windows.Foundation.Size))]
[JsonSerializable(typeof(Windows.Foundation.Point))]
internal sealed partial class PrompterSettingsJsonContext : JsonSerializerContext
{
}
