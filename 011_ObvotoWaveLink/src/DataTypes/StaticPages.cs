/*
 * Lists three fixed pages: mixing table, marketplace and OBS settings.
 */
namespace Obvoto.WaveLink.DataTypes
{
    internal enum StaticPages
    {
        MixingTable,
        Marketplace,
        ObsSettings
    }
}
