using System.Numerics;
using System.Runtime.CompilerServices;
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


/// <summary>
/// Provides source-generated JSON serialization metadata for application settings and related types. This context
/// supports AOT-friendly and high-performance serialization scenarios for Prompter settings and options.
/// </summary>
/// <remarks>
/// Use PrompterSettingsJsonContext to enable AOT compilation and trimming for JSON serialization of Prompter settings,
/// UI options, and related configuration types. This approach avoids runtime reflection and is recommended for
/// applications with strict performance or binary size requirements. All types listed in the generator attributes are
/// supported for serialization and deserialization. The context uses string enum conversion and writes indented JSON by
/// default.
/// </remarks>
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
internal sealed partial class PrompterSettingsJsonContext : JsonSerializerContext;
