using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Windows.UI.Text;

namespace Obvoto.BaseClasses.WinUI.Ui.Helpers
{
    /// <summary>
    /// Provides utilities for measuring the width of text content within UI elements.
    /// </summary>
    public static class TextWidthMeasurementHelper
    {
        /// <summary>
        /// Splits the input text into words using space as the delimiter,
        /// and removes any empty entries resulting from consecutive spaces.
        /// </summary>
        /// <param name="text">The text to split. Must not be null.</param>
        /// <returns>An array of words contained in the input text.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown when <paramref name="text"/> is null.</exception>
        public static string[] SplitIntoWords(string text)
        {
            System.ArgumentNullException.ThrowIfNull(text, nameof(text));
            // Only the space character splits; tabs and line breaks stay inside a word. An empty
            // or all-space string gives an empty array.
            return text.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Computes the width a button (or similar control with fixed padding) needs so its widest word
        /// fits on a single line, capped at <paramref name="maxWidth"/>.
        /// </summary>
        /// <param name="widestWordWidth">The measured width of the widest word to display.</param>
        /// <param name="padding">The horizontal padding (in DIPs) to add on top of the word width.</param>
        /// <param name="maxWidth">The upper bound for the computed width (e.g. the button's MaxWidth).</param>
        /// <returns>The required width, capped at <paramref name="maxWidth"/>.</returns>
        public static double ComputeRequiredWidth(double widestWordWidth, double padding, double maxWidth)
        {
            // The word width is rounded up before padding is added, so fractional text widths do
            // not wrap. Example: 83.2 width, 24 padding, 100 max gives min(84 + 24, 100) = 100.
            return System.Math.Min(System.Math.Ceiling(widestWordWidth) + padding, maxWidth);
        }

        /// <summary>
        /// Measures the width of the widest space-separated word in <paramref name="text"/>
        /// — i.e. the width the button would need to display that word on a single line
        /// if there's enough horizontal space.
        /// </summary>
        /// <param name="text">The text to measure (potentially empty).</param>
        /// <param name="referenceElement">The text element to measure against, used for font size, family, and weight.</param>
        /// <returns>The width in DIPs of the widest word, or 0 when the text is empty.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown when <paramref name="referenceElement"/> is null.</exception>
        public static double MeasureWidestWordWidth(string text, TextBlock referenceElement, FontWeight? measureFontWeight = null)
        {
            System.ArgumentNullException.ThrowIfNull(referenceElement, nameof(referenceElement));

            // A null text throws here, from SplitIntoWords, not from the null check above.
            string[] words = SplitIntoWords(text);
            if (words.Length == 0)
                return 0;

            // A separate TextBlock is used so the reference element's text and layout are not
            // touched; only size, family and weight are copied, so other text settings do not
            // affect the width.
            TextBlock tempTextBlock = new()
            {
                FontSize = referenceElement.FontSize,
                FontFamily = referenceElement.FontFamily,
                FontWeight = measureFontWeight ?? referenceElement.FontWeight,
            };

            double widestWordWidth = 0;
            foreach (string word in words)
            {
                tempTextBlock.Text = word;
                // Infinite space lets each word take its natural width without wrapping.
                tempTextBlock.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
                widestWordWidth = System.Math.Max(widestWordWidth, tempTextBlock.DesiredSize.Width);
            }

            return widestWordWidth;
        }

        /// <summary>
        /// Convenience wrapper that measures the widest word in <paramref name="text"/> and then
        /// computes the required width via <see cref="ComputeRequiredWidth"/>. Prefer calling the two
        /// methods separately if the word's width has already been measured.
        /// </summary>
        /// <param name="text">The text to measure (potentially empty).</param>
        /// <param name="referenceElement">The text element to measure against, used for font size, family, and weight.</param>
        /// <param name="padding">The horizontal padding (in DIPs) to add on top of the widest word's width.</param>
        /// <param name="maxWidth">The upper bound for the computed width (e.g. the button's MaxWidth).</param>
        /// <returns>The required width, capped at <paramref name="maxWidth"/>.</returns>
        /// <exception cref="System.ArgumentNullException">Thrown when <paramref name="referenceElement"/> is null.</exception>
        public static double ComputeRequiredWidthForWidestWord(string text, TextBlock referenceElement, double padding, double maxWidth, FontWeight? measureFontWeight = null)
        {
            return ComputeRequiredWidth(MeasureWidestWordWidth(text, referenceElement, measureFontWeight), padding, maxWidth);
        }
    }
}
