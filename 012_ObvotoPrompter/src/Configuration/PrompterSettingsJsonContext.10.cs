namespace Obvoto.Prompter.Configuration;

using Datatypes;
using Datatypes.Devices;
using Datatypes.Prompter.Teleprompter;
using Datatypes.Records;
using Datatypes.Scripts;
using DocumentFormat.OpenXml;
using Obvoto.Prompter.Logging;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Components.Navigation;
using Obvoto.Studio.Common.Message;
using Obvoto.Studio.Common.Services.Analytics;
using Obvoto.Studio.Common.Services.Tracking;
using Models.App;
using Models.Prompter.Display;
using Models.Prompter.Teleprompter;
using Rendering;
using Services.Tracking;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Utilities.Json;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;

/// <summary>
/// Provides JSON source generation metadata for prompter settings serialization.
/// Enables AOT-compatible serialization without runtime reflection.
/// </summary>
[JsonSourceGenerationOptions(
    WriteIndented = true,
    AllowTrailingCommas = true,
    UseStringEnumConverter = true)]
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
