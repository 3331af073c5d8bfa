/*
 * Extracts the USB vendor, product, optional interface number, instance ID and interface GUID from
 * a DisplayMonitor's adapter device path using a generated regex. It also exposes the vendor and
 * product IDs as integers. TryParse is the assembly-internal entry point and turns any failure
 * into null.
 */
using System;
using Windows.Devices.Display;
using System.Text.RegularExpressions;

namespace Obvoto.Prompter.Models.Prompter.Display.Utility
{
    public partial record UsbIdentifier(string VendorIdString, string ProductIdString, string InterfaceNumber, string InstanceId, Guid InterfaceGuid)
    {
        /// <summary>
        /// Field initializers run during construction, so the hex strings are converted here; for
        /// example, "1A2B" becomes 6699, and a non-hex string would throw.
        /// </summary>
        public int VendorId = Convert.ToInt32(VendorIdString, 16);
        public int ProductId = Convert.ToInt32(ProductIdString, 16);

        internal static UsbIdentifier? TryParse(DisplayMonitor displayMonitor)
        {
            // A path that does not match (Parse then yields null) and any exception, such as one
            // from Guid.Parse, both come back as null.
            try
            {
                return Parse(displayMonitor);
            }
            catch
            {
                return null;
            }
        }

        private static UsbIdentifier Parse(DisplayMonitor displayMonitor)
        {
            // Use a regex to extract the VID, PID, and Instance ID
            Match match = DeviceIdRegex().Match(displayMonitor.DisplayAdapterDeviceId);

            if (!match.Success)
            {
                return null!;
            }

            return new UsbIdentifier
                (
                match.Groups["VendorId"].Value,
                match.Groups["ProductId"].Value,
                match.Groups["InterfaceNumber"].Success ? match.Groups["InterfaceNumber"].Value : string.Empty,
                match.Groups["InstanceId"].Value,
                Guid.Parse(match.Groups["InterfaceGuid"].Value)
                );
        }

        /// <summary>
        /// Matches \\?\type#VID_hex&amp;PID_hex[&amp;MI_hex]#instance#{guid} case-insensitively;
        /// the MI_ part is optional, so InterfaceNumber becomes empty when it is absent.
        /// </summary>
        [GeneratedRegex(@"^\\{2}\?\\(?<DeviceType>[^#]+)#VID_(?<VendorId>[0-9A-Fa-f]+)&PID_(?<ProductId>[0-9A-Fa-f]+)(?:&MI_(?<InterfaceNumber>[0-9A-Fa-f]+))?#(?<InstanceId>[^#]+)#\{(?<InterfaceGuid>[0-9A-Fa-f\-]+)\}$", RegexOptions.IgnoreCase)]
        private static partial Regex DeviceIdRegex();
    }
}
