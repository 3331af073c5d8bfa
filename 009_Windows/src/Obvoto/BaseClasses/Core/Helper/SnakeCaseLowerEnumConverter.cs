using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.BaseClasses.Core.Helper;

/// <summary>Reads and writes an enum as its snake_case name, for example <c>PastDue</c> as <c>"past_due"</c>.</summary>
public sealed class SnakeCaseLowerEnumConverter<TEnum>() : JsonStringEnumConverter<TEnum>(JsonNamingPolicy.SnakeCaseLower)
    where TEnum : struct, Enum;
