using System.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice
{
    /// <summary>
    /// Enum mapping for Lowcut behavior.
    /// </summary>
    public enum LowcutXlrValues
    {
        /// <summary>
        /// Enum value for 80Hz.
        /// </summary>
        [Description("80 Hz")]
        Hz80 = 1,

        /// <summary>
        /// Enum value for 120Hz.
        /// </summary>
        [Description("120 Hz")]
        Hz120 = 2,
    }
}
