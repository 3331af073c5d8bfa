using System.Text.Json.Serialization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.WindowPlacement;
using System.Collections.Generic;
using System;
#nullable disable
namespace Obvoto.BaseClasses.WinUI.Settings;

[JsonSourceGenerationOptions(WriteIndented = true, AllowTrailingCommas = true, UseStringEnumConverter = true)]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(IDictionary<string, DateTimeOffset>))]
[JsonSerializable(typeof(ISet<string>))]
[JsonSerializable(typeof(ThemePreference))]
[JsonSerializable(typeof(WindowPlacementData))]
internal sealed partial class BaseClassesWinUISettingsJsonContext : JsonSerializerContext;
