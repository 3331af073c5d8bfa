/*
 * Reads a firmware file's version from its header: six 16-bit words are read, and the last three
 * are decoded as decimal digits to give major, minor and build, each reduced to its low four bits.
 * A missing file, or one shorter than twelve bytes, yields an empty Version, 0.0.
 */
using System;
using System.IO;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport
{
    public static class FirmwareUpdate
    {

        public static Version ParseVersionFromFile(string inFirmwarePath)
        {
            if (File.Exists(inFirmwarePath))
            {
                using (FileStream fs = new FileStream(inFirmwarePath, FileMode.Open, FileAccess.Read))
                {
                    using (var reader = new BinaryReader(fs))
                    {
                        // Twelve bytes are needed for the six header words.
                        if (fs.Length < sizeof(ushort) * 6)
                        {
                            return new Version();
                        }
                        ushort[] logo = new ushort[6];
                        for (int i = 0; i < logo.Length; i++)
                        {
                            // BinaryReader reads little-endian, so the bytes 34 12 give 0x1234.
                            logo[i] = reader.ReadUInt16();
                        }

                        byte[] tmpVersion = new byte[3];
                        for (int i = 0; i < tmpVersion.Length; i++)
                        {
                            // Words three to five hold the version fields.
                            ushort t = logo[i + 3];
                            // Each nibble is read as a decimal digit, so 0x0012 gives 12; the byte
                            // cast keeps only the low eight bits.
                            tmpVersion[i] = (byte)(1000 * ((t & 0xF000) >> 12) +
                            100 * ((t & 0x0F00) >> 8) +
                            10 * ((t & 0x00F0) >> 4) +
                            (t & 0x000F));
                        }

                        // Each field keeps only its low nibble, so 12 stays 12.
                        long mergedFirmwareVersion = ((long)tmpVersion[0] & 15) << 8 | ((long)tmpVersion[1] & 15) << 4 | (long)tmpVersion[2] & 15;

                        return new Version((int)(mergedFirmwareVersion >> 8) & 15, (int)(mergedFirmwareVersion >> 4) & 15, (int)(mergedFirmwareVersion & 15L));
                    }
                }
            }
            return new Version();
        }
    }
}
