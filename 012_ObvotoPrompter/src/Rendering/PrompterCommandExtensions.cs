/*
 * Turns each PrompterCommand into the JavaScript call text for the matching setter or getter on
 * window.prompterAPI. Setter texts keep a {0} slot for the argument and getter texts take no
 * arguments. A command with no call of the requested kind throws instead of returning text, and so
 * does a value that is not a declared member.
 */
using System;

namespace Obvoto.Prompter.Rendering;

public static class PrompterCommandExtensions
{
    /// <summary>
    /// Prefix shared by every call text this class builds, so the object path is written in one
    /// place.
    /// </summary>
    private const string _apiPath = "window.prompterAPI";

    /// <summary>
    /// Returns a composite-format template: for example, Mode gives
    /// "window.prompterAPI.setMode({0})", and the caller puts the argument text into the {0} slot.
    /// ReceiveMirrorAction has a call here but no getter.
    /// </summary>
    public static string ToSetCommandString(this PrompterCommand command)
    {
        return command switch
        {
            PrompterCommand.AccentColor => _apiPath + ".setAccentColor({0})",
            PrompterCommand.Mode => _apiPath + ".setMode({0})",
            PrompterCommand.Mirrored => _apiPath + ".setMirrored({0})",
            PrompterCommand.Locale => _apiPath + ".setLocale({0})",
            PrompterCommand.PaywallState => _apiPath + ".setPaywallState({0})",
            PrompterCommand.Fullscreen => _apiPath + ".setFullscreen({0})",
            PrompterCommand.Strings => _apiPath + ".setStrings({0})",
            PrompterCommand.ReceiveMirrorAction => _apiPath + ".receiveMirrorAction({0})",
            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
        };
    }

    /// <summary>
    /// Returns a ready call with empty parentheses. ReceiveMirrorAction throws
    /// NotSupportedException because it has no getter.
    /// </summary>
    public static string ToGetCommandString(this PrompterCommand command)
    {
        return command switch
        {
            PrompterCommand.AccentColor => _apiPath + ".getAccentColor()",
            PrompterCommand.Mode => _apiPath + ".getMode()",
            PrompterCommand.Mirrored => _apiPath + ".getMirrored()",
            PrompterCommand.Locale => _apiPath + ".getLocale()",
            PrompterCommand.PaywallState => _apiPath + ".getPaywallState()",
            PrompterCommand.Fullscreen => _apiPath + ".getFullscreen()",
            PrompterCommand.Strings => _apiPath + ".getStrings()",
            PrompterCommand.ReceiveMirrorAction => throw new NotSupportedException(),
            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
        };
    }

    /// <summary>
    /// Each declared member throws NotSupportedException, so no command has a range form.
    /// Undeclared values throw ArgumentOutOfRangeException.
    /// </summary>
    public static string ToGetRangeCommandString(this PrompterCommand command)
    {
        return command switch
        {
            PrompterCommand.AccentColor => throw new NotSupportedException(),
            PrompterCommand.Mode => throw new NotSupportedException(),
            PrompterCommand.Mirrored => throw new NotSupportedException(),
            PrompterCommand.Locale => throw new NotSupportedException(),
            PrompterCommand.PaywallState => throw new NotSupportedException(),
            PrompterCommand.Fullscreen => throw new NotSupportedException(),
            PrompterCommand.Strings => throw new NotSupportedException(),
            PrompterCommand.ReceiveMirrorAction => throw new NotSupportedException(),
            _ => throw new ArgumentOutOfRangeException(nameof(command), command, null),
        };
    }
}
