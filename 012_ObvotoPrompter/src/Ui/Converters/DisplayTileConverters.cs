/*
 * Builds display tile labels and tooltips from flags, an optional name, a number and a resolution.
 * The tooltip calls the label method, so both follow the same precedence.
 */
namespace Obvoto.Prompter.Ui.Converters;

using System.Linq;

using Obvoto.BaseClasses.WinUI.Localization;

public static class DisplayTileConverters
{
  public static string GetDisplayName(bool isPrompter, bool isPrimary, string? name, int number)
  {
    if (isPrompter)
      return LocalizedString.Get("PrompterDisplayMode_Prompter");

    if (!string.IsNullOrWhiteSpace(name))
      return name;

    return isPrimary ? LocalizedString.Get("PrompterDisplayMode_Primary") : LocalizedString.GetFormatted("PrompterDisplayMode_Display", number);
  }

  public static string GetTooltip(bool isPrompter, bool isPrimary, string? name, int number, string resolution)
  {
    string title = GetDisplayName(isPrompter, isPrimary, name, number);
    // The primary label is added only when a custom name has replaced it in the title, so it never
    // appears twice.
    string? primaryDisplay = isPrimary && !string.IsNullOrWhiteSpace(name)
      ? LocalizedString.Get("PrompterDisplayMode_Primary")
      : null;

    return string.Join(" · ", new[] { title, primaryDisplay, resolution }.Where(value => !string.IsNullOrEmpty(value)));
  }
}
