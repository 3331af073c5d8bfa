namespace Obvoto.Studio.Common.Ui;

using Obvoto.Studio.Common.Services;
using System.Windows.Input;

/// <summary>
///     Helper class that parses a header value inside the inline value editor
/// </summary>
/// <remarks><see cref="InlineValueEditor" /> is a <c>UserControl</c> and thus hard to unit test, that is why this class was created</remarks>
internal static class HeaderValueInput
{
    /// <summary>
    ///     Whether a header value is editable
    /// </summary>
    /// <param name="headerValue">Current header value</param>
    /// <param name="hasSubmitCommand">Indicates if command to change header value is provided</param>
    /// <param name="hasSlider">Indicates if slider to change header value is provided</param>
    /// <param name="isEditable">Indicates if header value can be directly edited</param>
    /// <returns>Boolean indicating whether header value is editable</returns>
    public static bool IsEditable(string headerValue, bool hasSubmitCommand, bool hasSlider, bool isEditable)
        => isEditable && !string.IsNullOrWhiteSpace(headerValue) && (hasSubmitCommand || hasSlider);

    /// <summary>
    ///     Resolves the value a submitted <pre>text</pre> requests
    /// </summary>
    /// <param name="text">Text submitted by user</param>
    /// <param name="displayed">Current header value</param>
    /// <param name="command">Command to submit new value, if provided</param>
    /// <param name="slider">Slider to submit new value, if provided</param>
    /// <returns>New value if any; <pre>null</pre> otherwise</returns>
    public static double? Submit(string text, string displayed, ICommand command, SliderRange? slider)
    {
        // A command takes precedence over the slider: the raw text is handed to it and no value is
        // returned, even if it can't execute.
        if (command is not null)
        {
            if (command.CanExecute(text))
            {
                command.Execute(text);
            }
            return null;
        }

        // Unparsable text or no slider yields null, so the caller leaves the value unchanged.
        return slider is { } s && TryParse(text, displayed, out double value)
            ? Snap(value, s.Minimum, s.Maximum, s.Step)
            : null;
    }

    /// <summary>
    ///     Resolves a wheel or arrow-key step
    /// </summary>
    /// <param name="steps">Number of whole increments, can be negative</param>
    /// <param name="command">Command to step current value by whole increments, if provided</param>
    /// <param name="slider">Slider to step current value, if provided</param>
    /// <returns>New value if any; <pre>null</pre> otherwise</returns>
    public static double? Step(int steps, ICommand command, SliderRange? slider)
    {
        // As in Submit, a command receives the step count itself and the slider is never
        // consulted.
        if (command is not null)
        {
            if (command.CanExecute(steps))
            {
                command.Execute(steps);
            }
            return null;
        }

        // With Value 10, Step 0.5 and steps -3 the target is 8.5, then snapped and clamped to the
        // range.
        return slider is not { } s
            ? null
            : Snap(s.Value + (steps * s.Step), s.Minimum, s.Maximum, s.Step);
    }

    /// <summary>
    ///     Parses a typed value, accepting the unit of the currently displayed value
    /// </summary>
    /// <param name="typed">Typed text</param>
    /// <param name="displayed">Current value</param>
    /// <param name="value">Resolved value</param>
    /// <returns>Boolean indicating whether the typed text could be parsed</returns>
    public static bool TryParse(string typed, string displayed, out double value)
        => CameraUiValueFormatter.TryParseNumber(typed, UnitOf(displayed) is { } unit ? [unit] : [], out value);

    /// <summary>
    ///     Extracts unit from currently displayed value
    /// </summary>
    /// <param name="displayed">Displayed value to extract from</param>
    /// <returns>Extracted unit if any; <pre>null</pre> otherwise</returns>
    internal static string? UnitOf(string displayed)
    {
        if (string.IsNullOrWhiteSpace(displayed))
        {
            return null;
        }
        // Keeps everything but digits, signs and separators, so "12.5 ms" yields "ms" and "−3 dB"
        // yields "dB".
        string unit = new string([.. displayed.Where(c => !char.IsDigit(c) && c is not ('+' or ',' or '-' or '.') && c is not '−')]).Trim(); // Unicode minus sign

        // A purely numeric display has no unit and parses without one.
        return unit.Length > 0
            ? unit
            : null;
    }

    /// <summary>
    ///     Check if a step value is positive and, if so, rounds <pre>value</pre> to <pre>step</pre>
    ///     increments above <pre>minimum</pre> before clamping, so a gesture can't end on a
    ///     non-selectable step
    /// </summary>
    /// <param name="value">Value to snap</param>
    /// <param name="minimum">Minimum value allowed</param>
    /// <param name="maximum">Maximum value allowed</param>
    /// <param name="step">Step value</param>
    /// <returns>Value snapped for given parameters</returns>
    public static double Snap(double value, double minimum, double maximum, double step)
    {
        // A zero or negative step skips snapping and only clamps.
        if (step > 0)
        {
            // Rounding is relative to the minimum: with minimum 1, step 2 and value 4, (4-1)/2=1.5
            // rounds to 2, giving 5.
            value = minimum + (Math.Round((value - minimum) / step, MidpointRounding.AwayFromZero) * step);
        }

        // Clamping after snapping keeps the result inside the range even when rounding lands one
        // step past the maximum.
        return Math.Clamp(value, minimum, maximum);
    }

    internal readonly record struct SliderRange(double Value, double Minimum, double Maximum, double Step);
}
