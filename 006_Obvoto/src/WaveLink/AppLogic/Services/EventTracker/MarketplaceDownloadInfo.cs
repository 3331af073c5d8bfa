/*
 * Positional record holding a product name and product id, compared by value.
 */
namespace Obvoto.WaveLink.AppLogic.Services.EventTracker;

public record MarketplaceDownloadInfo(string ProductName, string ProductId);
