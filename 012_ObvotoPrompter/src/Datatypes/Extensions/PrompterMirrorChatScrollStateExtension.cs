using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Datatypes.Extensions;

/// <summary>
/// Provides extension members for the <see cref="PrompterMirrorChatScrollState"/> record.
/// </summary>
public static class PrompterMirrorChatScrollStateExtension
{
    /// <summary>
    /// One shared default instance: scroll offset zero, flag false, null third field.
    /// </summary>
    private static readonly PrompterMirrorChatScrollState _chatScrollState = new(0, false, null);

    extension(PrompterMirrorChatScrollState)
    {
        // Always returns the same instance, so callers can compare against it by reference.
        public static PrompterMirrorChatScrollState Default => _chatScrollState;
    }
}
