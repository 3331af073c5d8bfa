using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.ViewModels.Ducking
{
    /// <summary>
    /// Creates ducking table view models.
    /// </summary>
    public interface IDuckingTableViewModelFactory
    {
        /// <summary>
        /// Builds the ducking table for one input channel of the mixing table.
        /// </summary>
        DuckingTableViewModel Create(MixingTableInputChannelViewModel inputViewModel);
    }
}
