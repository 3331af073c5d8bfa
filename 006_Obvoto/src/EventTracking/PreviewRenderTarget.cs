/*
 * Preview render target. Unlike the sibling enums, Invalid here is 0, not -1.
 */
namespace Obvoto.EventTracking;

public enum PreviewRenderTarget
{
    Invalid = 0,
    Primary = 1,
    Secondary = 2
}
