/*
 * Defines the record describing a plugin scan's outcome and an extension that maps PluginFormat to
 * a string name.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
	public record PluginScanResult(
		bool isAtStartup,
		List<EWLWAudioPlugin> AddedPlugins,
		List<EWLWAudioPlugin> DeletedPlugins,
		List<string> BrokenPluginFilenames,
		List<string> IncompatiblePluginFilenames,
		List<string> InstrumentPluginFilenames);

	public static class PluginFormatExtensions
	{
		/// <summary>
		/// VST2 maps to "VST" and VST3 to "VST3"; any other format yields an empty string.
		/// </summary>
		public static string ToNativeString(this PluginFormat format) => format switch
		{
			PluginFormat.VST2 => "VST",
			PluginFormat.VST3 => "VST3",
			_ => string.Empty,
		};
	}
}
