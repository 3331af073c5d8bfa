#nullable enable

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
using Windows.Foundation;

namespace Obvoto.Prompter.Configuration;

[JsonSourceGenerationOptions(WriteIndented = true, AllowTrailingCommas = true, UseStringEnumConverter = true)]
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(int?))]
[JsonSerializable(typeof(uint))]
[JsonSerializable(typeof(double))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(IList<ScriptEntry>))]
[JsonSerializable(typeof(IList<string>))]
[JsonSerializable(typeof(IList<PrompterRecord>))]
[JsonSerializable(typeof(PrompterContentMode))]
[JsonSerializable(typeof(UsageTotalsData<PrompterSessionTotals>))]
[JsonSerializable(typeof(IList<MockChatAccountRecord>))]
[JsonSerializable(typeof(IList<WatchedChatChannelRecord>))]
// Settings records.
[JsonSerializable(typeof(ScriptAppearanceRecord))]
[JsonSerializable(typeof(ChatAppearanceRecord))]
[JsonSerializable(typeof(ChatControlsRecord))]
[JsonSerializable(typeof(ScrollingMode))]
[JsonSerializable(typeof(PrompterWheelScrollMode))]
[JsonSerializable(typeof(OverlaySettings))]
[JsonSerializable(typeof(CameraCrosshairSettings))]
[JsonSerializable(typeof(PrompterWindowMode))]
[JsonSerializable(typeof(Size))]
[JsonSerializable(typeof(Point))]
internal sealed partial class PrompterSettingsJsonContext : JsonSerializerContext
{
}
