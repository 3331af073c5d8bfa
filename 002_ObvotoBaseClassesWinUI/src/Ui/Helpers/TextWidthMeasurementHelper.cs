/*
 * Finds the width a text element needs so that its widest word fits on one line, capped at a
 * maximum. It measures each word in a throwaway TextBlock that copies the reference element's
 * font.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Windows.UI.Text;

namespace Obvoto.BaseClasses.WinUI.Ui.Helpers;

public static class TextWidthMeasurementHelper
{
	public static String[] SplitIntoWords(String text)
	{
		ArgumentNullException.ThrowIfNull(text);
		// Only the space character separates words, so tabs and line breaks stay inside a word.
		// Runs of spaces produce no empty words.
		return text.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>
	/// Rounds up before adding padding and capping. Example: a widest word of 57.3, padding 16 and
	/// maximum 70 gives min(58 + 16, 70) = 70.
	/// </summary>
	public static Double ComputeRequiredWidth(Double widestWordWidth, Double padding, Double maxWidth) => Math.Min(Math.Ceiling(widestWordWidth) + padding, maxWidth);

	public static Double MeasureWidestWordWidth(String text, TextBlock referenceElement, FontWeight? measureFontWeight = null)
	{
		ArgumentNullException.ThrowIfNull(referenceElement);
		String[] words = SplitIntoWords(text);
		// Empty or all-space text returns 0 without building a TextBlock. Null text has already
		// thrown inside SplitIntoWords.
		if (words.Length == 0)
		{
			return 0;
		}
		TextBlock measuringTextBlock = new()
		{
			FontSize = referenceElement.FontSize,
			FontFamily = referenceElement.FontFamily,
			FontWeight = measureFontWeight ?? referenceElement.FontWeight,
		};
		Double widestRequiredWidth = 0;
		foreach (String word in words)
		{
			measuringTextBlock.Text = word;
			// Infinite space keeps the measurement from wrapping or clipping, so DesiredSize.Width
			// is the word's full natural width.
			measuringTextBlock.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
			widestRequiredWidth = Math.Max(widestRequiredWidth, measuringTextBlock.DesiredSize.Width);
		}
		return widestRequiredWidth;
	}

	public static Double ComputeRequiredWidthForWidestWord(String text, TextBlock referenceElement, Double padding, Double maxWidth, FontWeight? measureFontWeight = null)
	{
		Double widestWordWidth = MeasureWidestWordWidth(text, referenceElement, measureFontWeight);
		return ComputeRequiredWidth(widestWordWidth, padding, maxWidth);
	}
}
