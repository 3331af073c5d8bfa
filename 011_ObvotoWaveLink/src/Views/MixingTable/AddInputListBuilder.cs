using System;
using System.Collections.Generic;
using System.Linq;

using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.Views.MixingTable;

/// <summary>
/// Wraps an existing <see cref="IAppInputDescription"/> (owned by another channel) so that it
/// can be offered as a transfer.
/// Descriptive properties come from the inner input. Only <see cref="GroupType"/> is overridden,
/// so the item floats into the transfer group on the Add Input screen.
/// </summary>
class TransferAppInputDescription : IAppInputDescription
	{
	private readonly IAppInputDescription _inner;

	/// <summary>
	/// Inner input description to wrap. All descriptive properties delegate to this instance.
	/// </summary>
	public TransferAppInputDescription(IAppInputDescription inner)
		{
		_inner = inner;
		// Change notices from the inner input are raised again with this wrapper as sender, so
		// bindings on the wrapper refresh. The handler is never removed, so the inner input keeps
		// this wrapper alive for as long as it lives.
		_inner.PropertyChanged += (s, e) => PropertyChanged?.Invoke(this, e);
		}

	/// <inheritdoc/>
	public Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource AsyncImage => _inner.AsyncImage;

	/// <inheritdoc/>
	public string Name => _inner.Name;

	/// <inheritdoc/>
	public bool IsPresent => _inner.IsPresent;
	
	/// <inheritdoc/>
	public InputGroupType GroupType => InputGroupType.TransferFromOtherChannel;
	/// <inheritdoc/>
	public string GroupName => GroupType.ToString();
	/// <inheritdoc/>
	public string GroupHeader => GroupName;

	/// <inheritdoc/>
	public AudioAppModel AudioApp => _inner.AudioApp;

	/// <inheritdoc/>
	public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	/// <inheritdoc/>
	public Guid GlyphIconId => _inner.GlyphIconId;
	/// <inheritdoc/>
	public bool ShowWaveCastBadge => _inner.ShowWaveCastBadge;
	/// <inheritdoc/>
	public string WaveCastSourceLabel => _inner.WaveCastSourceLabel;
	/// <inheritdoc/>
	public bool IsAddBlocked => _inner.IsAddBlocked;
	}

/// <summary>
/// Wraps an existing <see cref="IWaveCastInputDescription"/> (owned by another channel) so that it
/// can be offered as a transfer.
/// Descriptive properties come from the inner input. Only <see cref="GroupType"/> is overridden,
/// so the item floats into the transfer group on the Add Input screen.
/// </summary>
class TransferWaveCastInputDescription : IWaveCastInputDescription
	{
	private readonly IWaveCastInputDescription _inner;

	/// <summary>
	/// Inner input description to wrap. All descriptive properties delegate to this instance.
	/// </summary>
	public TransferWaveCastInputDescription(IWaveCastInputDescription inner)
		{
		_inner = inner;
		// Same forwarding as the app wrapper: the inner input's events are re-raised with this
		// wrapper as sender, and the subscription stays for the inner input's lifetime.
		_inner.PropertyChanged += (s, e) => PropertyChanged?.Invoke(this, e);
		}

	/// <inheritdoc/>
	public Obvoto.BaseClasses.WinUI.DataTypes.IAsyncImageSource AsyncImage => _inner.AsyncImage;
	/// <inheritdoc/>
	public string Name => _inner.Name;
	/// <inheritdoc/>
	public bool IsPresent => _inner.IsPresent;

	/// <inheritdoc/>
	public InputGroupType GroupType => InputGroupType.TransferFromOtherChannel;
	/// <inheritdoc/>
	public string GroupName => GroupType.ToString();
	/// <inheritdoc/>
	public string GroupHeader => GroupName;

	/// <inheritdoc/>
	public string SourceComputerName => _inner.SourceComputerName;

	/// <inheritdoc/>
	public string SourceMixId => _inner.SourceMixId;

	/// <inheritdoc/>
	public string MixName => _inner.MixName;

	/// <inheritdoc/>
	public bool IsRouted => _inner.IsRouted;

	/// <inheritdoc/>
	public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	/// <inheritdoc/>
	public Guid GlyphIconId => _inner.GlyphIconId;
	/// <inheritdoc/>
	public bool ShowWaveCastBadge => _inner.ShowWaveCastBadge;
	/// <inheritdoc/>
	public string WaveCastSourceLabel => _inner.WaveCastSourceLabel;
	/// <inheritdoc/>
	public bool IsAddBlocked => _inner.IsAddBlocked;
	}

/// <summary>
/// Builds the available inputs list for the Add Input screen.
/// </summary>
static class AddInputListBuilder
	{
	/// <summary>
	/// Builds the list of inputs. Skips app inputs whose app is already routed, adds routed inputs as
	/// transfers and inserts fake apps by name.
	/// </summary>
	/// <param name="inputAggregator">The aggregator providing the available and the routed inputs</param>
	public static List<IAsyncInputDescription> Build(IAsyncInputAggregator inputAggregator)
		{
		var inputs = new List<IAsyncInputDescription>();

		// Sort inputs into focused sublists
		var routedApps = inputAggregator.RoutedInputs.OfType<IAppInputDescription>().ToList();
		// Routed inputs of other kinds match neither type test, so they are never offered as
		// transfers.
		var routedWaveCast = inputAggregator.RoutedInputs.OfType<IWaveCastInputDescription>().ToList();

		var fakes = new List<IAsyncInputDescription>();
		foreach (var input in inputAggregator.Inputs)
			{
			// Fake apps are handled separately
			if (input is IFakeAppInputDescription)
				{
				// Fake apps are held back so the routed-app check never drops them and they are
				// only placed by name at the end.
				fakes.Add(input);
				continue;
				}

			// App inputs are skipped if their app is already routed
			if (input is IAppInputDescription appInput &&
			    routedApps.Any(routedApp => routedApp.AudioApp.AppInfo.Matches(appInput.AudioApp.AppInfo)))
				{
				// A match on AppInfo drops the plain entry, because the same app is added below as
				// a transfer. Each app therefore appears once, in the transfer group.
				continue;
				}

			// Everything else, including WaveCast inputs that are already routed, keeps its place
			// in aggregator order.
			inputs.Add(input);
			}

		// Inputs coming from another channel, now-routed, should appear transferrable
		foreach (var input in routedApps)
			{
			inputs.Add(new TransferAppInputDescription(input));
			}

		// Inputs coming from another channel, now-routed, should appear transferrable
		foreach (var input in routedWaveCast)
			{
			inputs.Add(new TransferWaveCastInputDescription(input));
			}

		// This runs last so the fakes are slotted among every entry, transfers included. With no
		// fakes, the list stays in the order built above.
		FakeAppInputDescription.InsertByName(inputs, fakes);
		return inputs;
		}
	}
