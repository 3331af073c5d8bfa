/*
 * Copies native WaveLink filter configurations into their SC counterparts, one field at a time.
 * toListSC maps each element through toSC in input order, and toSC copies the filter settings byte
 * vector through toUint8VectorSC.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.Extensions;

using global::WaveLink;

internal static class EWLWFilterConfigurationExtension
{
    internal static EWLWFilterConfigurationSC toSC(this EWLWFilterConfiguration filterConfig)
    {
        using Uint8Vector vector = filterConfig.GetFilterSettings();
        // The settings vector is disposed when toSC returns, so its bytes are copied into a new
        // Uint8VectorSC before that happens.
        return new EWLWFilterConfigurationSC(
            filterConfig.GetFilterConfigID(),
            filterConfig.GetPluginID(),
            filterConfig.GetOriginalName(),
            filterConfig.GetDisplayName(),
            filterConfig.GetCategory(),
            filterConfig.GetVendor(),
            filterConfig.GetURL(),
            filterConfig.GetFilePath(),
            filterConfig.GetBypassState(),
            vector.toUint8VectorSC()
            );
    }

    internal static EWLWFilterConfigurationList toListSC(this IReadOnlyList<EWLWFilterConfiguration> filterConfigs)
    {
        EWLWFilterConfigurationList list = new EWLWFilterConfigurationList();
        foreach (EWLWFilterConfiguration filterConfig in filterConfigs)
        {
            list.Add(filterConfig.toSC());
        }
        return list;
    }

    internal static Uint8VectorSC toUint8VectorSC(this Uint8Vector uIntVector)
    {
        Uint8VectorSC vector = new Uint8VectorSC();
        // Copies one byte at a time, so an empty vector gives an empty result.
        foreach (byte item in uIntVector)
        {
            vector.Add(item);
        }
        return vector;
    }
}
