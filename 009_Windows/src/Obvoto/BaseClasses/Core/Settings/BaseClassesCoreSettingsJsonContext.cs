using Obvoto.BaseClasses.Core.Entitlements.Pricing;
using Obvoto.BaseClasses.Core.Marketplace;
using static Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.Core.Sidebar;
using Environment = Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures.Environment;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Settings
{
    // -----------------------------------------------------------------------
    // BaseClassesCoreSettingsJsonContext  –  JSON source-generator context
    //
    // Covers the JSON-serialisable settings types of this library.
    // Output is indented and trailing commas are accepted on read.
    // -----------------------------------------------------------------------
    [JsonSourceGenerationOptions(
        WriteIndented = true,
        AllowTrailingCommas = true,
        UseStringEnumConverter = true
    )]
    // ---- Primitive and nullable primitive types ----
    [JsonSerializable(typeof(bool))]
    [JsonSerializable(typeof(bool?))]
    [JsonSerializable(typeof(int))]
    [JsonSerializable(typeof(int?))]
    [JsonSerializable(typeof(long))]
    [JsonSerializable(typeof(double))]
    [JsonSerializable(typeof(double?))]
    [JsonSerializable(typeof(float))]
    [JsonSerializable(typeof(decimal))]
    [JsonSerializable(typeof(string))]
    // ---- BaseClasses.Core concrete types ----
    [JsonSerializable(typeof(Microsoft.Extensions.Logging.LogLevel))]
    [JsonSerializable(typeof(Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures.Environment))]
    [JsonSerializable(typeof(ReleaseChannel))]
    [JsonSerializable(typeof(UpdateMode))]
    [JsonSerializable(typeof(System.Version))]
    // ---- Entitlements / pricing ----
    [JsonSerializable(typeof(Obvoto.BaseClasses.Core.Entitlements.Pricing.SubscriptionPrice))]
    [JsonSerializable(typeof(Obvoto.BaseClasses.Core.Entitlements.Pricing.ExchangeRates))]
    // ---- Shortcuts ----
    [JsonSerializable(typeof(Obvoto.BaseClasses.Core.Shortcuts.ShortcutsData))]
    // ---- Sidebar ----
    [JsonSerializable(typeof(Obvoto.BaseClasses.Core.Sidebar.SidebarLayoutSettings))]
    // ---- Collection types ----
    [JsonSerializable(typeof(System.Collections.Generic.IList<Obvoto.BaseClasses.Core.Shortcuts.ReservedKeyCombination>))]
    [JsonSerializable(typeof(System.Collections.Generic.List<System.Guid>))]
    [JsonSerializable(typeof(System.Collections.Generic.IList<string>))]
    internal sealed partial class BaseClassesCoreSettingsJsonContext : JsonSerializerContext
    {
    }
}
