/*
 * Pairs a width and a height, both of which every object initializer must set.
 */
namespace Obvoto.BaseClasses.Core.Marketplace;

public class Resolution
{
    public required int Width { get; set; }

    public required int Height { get; set; }
}
