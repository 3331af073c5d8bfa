using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Datatypes.Extensions;

/// <summary>
/// Provides extension members for the <see cref="PrompterMirrorScrollState"/> record.
/// </summary>
public static class PrompterMirrorScrollStateExtension
{
    /// <summary>
    /// One shared all-zero scroll state used as the default.
    /// </summary>
    private static readonly PrompterMirrorScrollState _mirrorScrollState = new(0, 0, 0, 0);

    extension(PrompterMirrorScrollState)
    {
        // Always returns the same instance rather than a new one.
        public static PrompterMirrorScrollState Default => _mirrorScrollState;
    }
}
