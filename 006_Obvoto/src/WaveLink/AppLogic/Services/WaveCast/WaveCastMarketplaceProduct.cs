using Environment = Obvoto.BaseClasses.Core.Marketplace.MarketplaceDataStructures.Environment;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
/// The Marketplace variant that sells the Wave Cast licence, per Marketplace environment. This
/// source names no variant for any environment, so there is no product: the engine gets an empty
/// variant id and the licence key is entered by hand.
/// </summary>
internal static class WaveCastMarketplaceProduct
{
    internal static string? VariantIdFor(Environment environment) => null;
}
