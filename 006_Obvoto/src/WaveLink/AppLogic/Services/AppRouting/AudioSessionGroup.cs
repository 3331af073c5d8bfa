/*
 * Pairs an audio app model with a mutable list of process IDs.
 */
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Services.AppRouting;

public record AudioSessionGroup(AudioAppModel AudioAppModel, List<uint> ProcessIds);
