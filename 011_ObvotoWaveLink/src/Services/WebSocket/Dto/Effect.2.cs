namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// Represents a voice effect available in Wave Link.
/// </summary>
internal class Effect
{
		/// <summary>
		/// Gets or sets the unique identifier of the effect.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the display name of the effect.
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the effect is enabled.
		/// </summary>
		public required bool IsEnabled { get; set; }
}

/// <summary>
/// Represents a DSP effect available in Wave Link.
/// </summary>
internal class DspEffect
{
		/// <summary>
		/// DSP effect identifiers that the plugin queries.
		/// </summary>
		public const string Clipguard = "clipguard";
		/// <summary>
		/// These strings are compared against effect ids exactly as they appear on the wire.
		/// </summary>
		public const string Lowcut = "lowcut";
		public const string Expander = "expander";
		public const string Compressor = "compressor";
		public const string Bettermaker = "bettermaker";
		/// <summary>
		/// The camelCase spelling is part of the identifier: the naming policy renames properties,
		/// not constant values, so "FourBandEqualizer" would not match.
		/// </summary>
		public const string FourBandEqualizer = "fourBandEqualizer";

		/// <summary>
		/// Gets or sets the unique identifier of the DSP effect.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets the display name of the DSP effect.
		/// </summary>
		public required string Name { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the DSP effect is enabled.
		/// </summary>
		public required bool IsEnabled { get; set; }
}

/// <summary>
/// Represents an effect update request (for setting effect state).
/// </summary>
internal class EffectUpdate
{
		/// <summary>
		/// Gets or sets the unique identifier of the effect.
		/// </summary>
		public required string Id { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the effect should be enabled.
		/// </summary>
		public required bool IsEnabled { get; set; }
}
