/*
 * Turns native plugin-host callbacks into .NET events. Default-graph build start and finish both
 * raise PluginGraphBuildChanged, told apart by the Finished flag. A completed plugin insertion
 * raises PluginInsertionFinished with its arguments bundled into one record. Handlers run
 * synchronously inside the override, on whatever thread calls it.
 */
using System;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

internal class PluginHostCallback : IPluginHostCallback
{
	public event EventHandler<PluginGraphBuildUpdate>? PluginGraphBuildChanged;
    public event EventHandler<PluginInsertionResult>? PluginInsertionFinished;

    public override void OnBuildingDefaultGraphStarted()
	{
		// With no subscribers the notification is simply dropped; nothing is queued for later
		// listeners.
		PluginGraphBuildChanged?.Invoke(this, new(false));
	}

	public override void OnBuildingDefaultGraphFinished()
	{
		PluginGraphBuildChanged?.Invoke(this, new(true));
	}

	public override void OnInsertingPluginStarted()
	{
	}

	public override void OnInsertingPluginFinished(string inputId, string filterConfigId, string pluginName, ObvotoResultPM result, string errMsg)
	{
		PluginInsertionFinished?.Invoke(this, new(inputId, filterConfigId, pluginName, result, errMsg));
	}
}
