namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Provides extension methods for converting PrompterCommand enumeration values to their corresponding JavaScript
/// method call strings for the prompter API.
/// </summary>
public static class PrompterCommandExtensions
{
    /// <summary>
    /// This constant matches the prefix spelled out in every string below. Changing it alone leaves
    /// the commands unchanged, so a rename of the page object must be made in each literal too.
    /// </summary>
    private const string _apiPath = "window.prompterAPI";

    /// <summary>
    /// Converts the specified Prompter command to its corresponding API set command string.
    /// </summary>
    /// <param name="command">The Prompter command to convert to a set command string.</param>
    /// <returns>A string representing the API command to set the specified property on the prompter interface.</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown when the specified command is not recognized.</exception>
    public static string ToSetCommandString(
        this PrompterCommand command
    ) =>
        command switch
        {
            PrompterCommand.AccentColor    => "window.prompterAPI.setAccentColor({0})",
            PrompterCommand.Mode           => "window.prompterAPI.setMode({0})",
            PrompterCommand.Mirrored       => "window.prompterAPI.setMirrored({0})",
            PrompterCommand.Locale         => "window.prompterAPI.setLocale({0})",
            PrompterCommand.PaywallState   => "window.prompterAPI.setPaywallState({0})",
            PrompterCommand.Fullscreen     => "window.prompterAPI.setFullscreen({0})",
            PrompterCommand.Strings        => "window.prompterAPI.setStrings({0})",
            _                              => throw new System.ArgumentOutOfRangeException
                                                (
                                                    nameof(command),
                                                    command,
                                                    null
                                                )
        };

    /// <summary>
    /// Gets the corresponding API command string for retrieving the property value associated with the specified
    /// Prompter command.
    /// </summary>
    /// <param name="command">The Prompter command for which to retrieve the API command string. Must correspond to a supported
    /// command type.</param>
    /// <returns>A string containing the API command used to retrieve the value of the specified Prompter command property.</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown when the specified command is not a recognized Prompter command.</exception>
    public static string ToGetCommandString(
        this PrompterCommand command
    ) =>
        command switch
        {
            PrompterCommand.AccentColor    => "window.prompterAPI.getAccentColor()",
            PrompterCommand.Mode           => "window.prompterAPI.getMode()",
            PrompterCommand.Mirrored       => "window.prompterAPI.getMirrored()",
            PrompterCommand.Locale         => "window.prompterAPI.getLocale()",
            PrompterCommand.PaywallState   => "window.prompterAPI.getPaywallState()",
            PrompterCommand.Fullscreen     => "window.prompterAPI.getFullscreen()",
            PrompterCommand.Strings        => "window.prompterAPI.getStrings()",
            _                              => throw new System.ArgumentOutOfRangeException
                                                (
                                                    nameof(command),
                                                    command,
                                                    null
                                                )
        };

    /// <summary>
    /// Gets the API command string for retrieving the value of the specified property as a JavaScript object with min,
    /// max, and current values.
    /// </summary>
    /// <remarks>Only certain properties may be used with this method. Attempting to use an unsupported
    /// property will result in an exception.</remarks>
    /// <param name="command">The property for which to retrieve the range value command. This determines which API method is called.</param>
    /// <returns>A string representing the API command to retrieve a JavaScript object containing min, max, and current
    /// values for the specified property.</returns>
    /// <exception cref="System.NotSupportedException">Thrown when the specified command is not supported for retrieving a range value.</exception>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown when the specified command is not a recognized property.</exception>
    public static string ToGetRangeCommandString(
        this PrompterCommand command
    ) =>
        command switch
        {
            PrompterCommand.AccentColor    => throw new System.NotSupportedException(),
            PrompterCommand.Mode           => throw new System.NotSupportedException(),
            PrompterCommand.Mirrored       => throw new System.NotSupportedException(),
            PrompterCommand.Locale         => throw new System.NotSupportedException(),
            PrompterCommand.PaywallState   => throw new System.NotSupportedException(),
            PrompterCommand.Fullscreen     => throw new System.NotSupportedException(),
            PrompterCommand.Strings        => throw new System.NotSupportedException(),
            _                              => throw new System.ArgumentOutOfRangeException
                                                (
                                                    nameof(command),
                                                    command,
                                                    null
                                                )
        };
}
