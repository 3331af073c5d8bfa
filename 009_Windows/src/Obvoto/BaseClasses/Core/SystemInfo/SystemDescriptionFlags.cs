using System;

namespace Obvoto.BaseClasses.Core.SystemInfo
{
    /// <summary>
    /// Options for system information to display
    /// </summary>
    [Flags]
    public enum SystemDescriptionFlags : uint
    {
        /// <summary>
        /// No system information display
        /// </summary>
        None = 0,
        /// <summary>
        /// Performance information
        /// </summary>
        Performance     = 1u << 0,
        /// <summary>
        /// System information
        /// </summary>
        System          = 1u << 1,
        /// <summary>
        /// Mainboard information
        /// </summary>
        Mainboard       = 1u << 2,
        /// <summary>
        /// Bios information
        /// </summary>
        Bios            = 1u << 3,
        /// <summary>
        /// Processor information
        /// </summary>
        Processor       = 1u << 4,
        /// <summary>
        /// Memory information
        /// </summary>
        Memory          = 1u << 5,
        /// <summary>
        /// Graphics card information
        /// </summary>
        GraphicsCard    = 1u << 6,
        /// <summary>
        /// Sound card information
        /// </summary>
        SoundCard       = 1u << 7,
        /// <summary>
        /// Network information
        /// </summary>
        Network         = 1u << 8,
        /// <summary>
        /// Display information
        /// </summary>
        Displays        = 1u << 9,
        /// <summary>
        /// Get browser information
        /// </summary>
        Browser         = 1u << 10,
        /// <summary>
        /// Get registered Obvoto devices
        /// </summary>
        ObvotoDevices   = 1u << 11,
        /// <summary>
        /// Get Obvoto Installer information
        /// </summary>
        ObvotoInstaller = 1u << 12,
        /// <summary>
        /// All available information
        /// </summary>
        All             = ~None
    }
}
