using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using System.Collections.Generic;

namespace Obvoto.WaveLink.Configuration
{   
    /// <summary>
    ///     Helps by providing all the required functionalities for changing and sorting of the mixing table inputs and outputs inside the <code>Wave Link</code>s mixing table.
    /// </summary>
    public interface IMixingTableInputsOutputsSortingHelper : IMixerOrderNotifier
    {
        /// <summary>
        /// Gets or sets the sorted identifiers of the inputs to display.
        /// </summary>
        IReadOnlyList<string> SortedInputIds { get; set; }

        /// <summary>
        /// Gets or sets the sorted identifiers of output mix.
        /// </summary>
        IReadOnlyList<string> SortedMixIds { get; set; }
    }
}
