/*
 * Provides compile-time System.Text.Json metadata for booleans, floats, strings, several enums,
 * lists of EDID records and mocked devices, and two usage-totals types, so they can be serialized
 * without runtime reflection. The class body stays empty and partial because the source generator
 * writes the rest of it. Any other type passed through this context has no generated metadata and
 * cannot be handled by it.
 */
namespace Obvoto.Studio.Configuration
{
    using global::Obvoto.Studio.DataTypes;
    using global::Obvoto.Studio.Models;
    using global::Obvoto.Studio.Models.EDID;
    using global::Obvoto.Studio.Models.VideoDevice;
    using global::Obvoto.Studio.Services.Shortcuts;
    using global::Obvoto.Studio.Services.Tracking;
    using global::Obvoto.Studio.ViewModels;
    using global::Obvoto.Studio.ViewModels.Navigation;
    using static global::Obvoto.Studio.Configuration.Settings.MockDevices;
    using System.Collections.Generic;
    using System.Text.Json.Serialization;

    // Enums are written as their member names rather than numbers, so renaming an enum member
    // changes the stored text and earlier output using the old name will no longer read back.
    // Trailing commas are accepted only when reading, and indentation affects only writing. The
    // nullable bool and float entries are separate from the non-nullable ones because they are
    // distinct types. Each closed generic type, such as the two usage-totals variants, needs its
    // own entry.
    [global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(WriteIndented = true, AllowTrailingCommas = true, UseStringEnumConverter = true)]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(bool))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(bool?))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(float))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(float?))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(string))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(ShortcutTargetInfoData))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(ShortcutSortColumn))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(FileNameSuffix))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(QualityPreset))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(RecordingMaxFramerate))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(RecordingQualityMode))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(Resolution))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(EncodingFormat))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(FlashbackLengthOption))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(CameraHudMode))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(TonemappingMode))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(IList<EDIDRecord>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(IList<MockedDevice>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Common.Services.Tracking.UsageTotalsData<global::Obvoto.Studio.Services.Tracking.RecordingTotals>))]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Obvoto.Studio.Common.Services.Tracking.UsageTotalsData<global::Obvoto.Studio.Services.Tracking.ControlActionTotals>))]
    internal sealed partial class StudioSettingsJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
    }
}
