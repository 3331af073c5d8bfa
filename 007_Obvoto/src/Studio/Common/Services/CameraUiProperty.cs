using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Common.Services;

/// <summary>
/// A single camera property shaped for a UI control: either a range
/// (<see cref="IsOptionIndex"/> false) or an ordered set of discrete options.
/// </summary>
public sealed class CameraUiProperty
{
	/// <summary>
	/// Option lists may be null; they are stored as empty lists, so IsOptionIndex is then false and
	/// the property acts as a range.
	/// </summary>
	public CameraUiProperty(CAMERA_UVC_PROPERTY_ID propertyId,
		bool isSupported,
		CAMERA_UI_UNIT unit,
		double value,
		double rangeMin,
		double rangeMax,
		double defaultValue,
		IReadOnlyList<int> optionValues,
		IReadOnlyList<string> optionLabels,
		CAMERA_UI_UNIT secondaryUnit = CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE,
		double secondaryValue = 0,
		bool isEnabled = true,
		IReadOnlyList<bool>? optionEnabled = null,
		double stepSize = 0,
		bool requiresValueEnumeration = false)
	{
		PropertyId = propertyId;
		IsSupported = isSupported;
		IsEnabled = isEnabled;
		Unit = unit;
		Value = value;
		RangeMin = rangeMin;
		RangeMax = rangeMax;
		DefaultValue = defaultValue;
		// OptionLabels is not checked against OptionValues; callers must pass lists of the same
		// length.
		OptionValues = optionValues ?? [];
		OptionLabels = optionLabels ?? [];
		// A null per-option enabled list becomes one true per option, so it always has
		// OptionValues.Count entries.
		OptionEnabled = optionEnabled ?? CreateDefaultOptionEnabled(OptionValues.Count);
		SecondaryUnit = secondaryUnit;
		SecondaryValue = secondaryValue;
		StepSize = stepSize;
		RequiresValueEnumeration = requiresValueEnumeration;
	}

	/// <summary>The UVC property this control edits.</summary>
	public CAMERA_UVC_PROPERTY_ID PropertyId { get; }

	/// <summary>Whether the device exposes this property.</summary>
	public bool IsSupported { get; }

	/// <summary>Whether this control can accept user changes.</summary>
	public bool IsEnabled { get; }

	/// <summary>Semantic unit of <see cref="Value"/>.</summary>
	public CAMERA_UI_UNIT Unit { get; }

	/// <summary>Current value (plain range value, or option index when <see cref="IsOptionIndex"/>).</summary>
	public double Value { get; }

	/// <summary>Inclusive slider minimum.</summary>
	public double RangeMin { get; }

	/// <summary>Inclusive slider maximum.</summary>
	public double RangeMax { get; }

	/// <summary>Device default (plain range value, or default option index when option-indexed).</summary>
	public double DefaultValue { get; }

	/// <summary>
	/// Device-advertised granularity step for <see cref="CAMERA_UI_UNIT.CAMERA_UI_UNIT_NORMALISED_INTEGER"/> controls.
	/// Slider-backed controls render discrete ticks only when this is positive and the stepped range allows it.
	/// </summary>
	public double StepSize { get; }

	/// <summary>True for discrete-value properties whose display alternatives require a value-set query.</summary>
	public bool RequiresValueEnumeration { get; }

	/// <summary>Secondary unit, also a UI quantity.</summary>
	public CAMERA_UI_UNIT SecondaryUnit { get; }

	/// <summary>Secondary value.</summary>
	public double SecondaryValue { get; }

	/// <summary>True when a secondary quantity applies (unit is not NONE).</summary>
	public bool HasSecondaryValue => SecondaryUnit != CAMERA_UI_UNIT.CAMERA_UI_UNIT_NONE;

	/// <summary>Enumerated option values (raw device values), index-aligned with <see cref="OptionLabels"/>.</summary>
	public IReadOnlyList<int> OptionValues { get; }

	/// <summary>Human-readable labels for each option, index-aligned with <see cref="OptionValues"/>.</summary>
	public IReadOnlyList<string> OptionLabels { get; }

	/// <summary>Per-slot enabled state for <see cref="OptionValues"/> / <see cref="OptionLabels"/>.</summary>
	public IReadOnlyList<bool> OptionEnabled { get; }

	/// <summary>True when value and defaults are option indexes into <see cref="OptionValues"/>.</summary>
	public bool IsOptionIndex => Unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_OPTION_INDEX && OptionValues.Count > 0;

	/// <summary>Current option index (meaningful only when <see cref="IsOptionIndex"/>).</summary>
	public int CurrentOptionIndex => (int) Math.Round(Value);

	/// <summary>Default option index (meaningful only when <see cref="IsOptionIndex"/>).</summary>
	public int DefaultOptionIndex => (int) Math.Round(DefaultValue);

	/// <summary>Raw device value for an option index, or null when out of range.</summary>
	public int? CurrentRawValue
	{
		// Rounds Value to an index, so 1.6 selects option 2. A negative or too large index gives
		// null instead of throwing, as does a property that is not option-indexed.
		get
		{
			int index = CurrentOptionIndex;
			return IsOptionIndex && index >= 0 && index < OptionValues.Count ? OptionValues[index] : null;
		}
	}

	/// <summary>
	/// Normalizes missing slot state to every slot enabled.
	/// </summary>
	private static IReadOnlyList<bool> CreateDefaultOptionEnabled(int count)
	{
		// A count of zero gives an empty array.
		bool[] values = new bool[count];
		Array.Fill(values, true);
		return values;
	}
}
