/*
 * Outcome of one plugin insertion, raised by PluginHostCallback's insertion-finished event.
 */
namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
	public record PluginInsertionResult(
		string InputId,
		string FilterConfigId,
		string PluginName,
		ObvotoResultPM Result,
		string ErrMsg);
}
