/*
 * Two-way mapping between onboarding page keys and page classes, matching the resolver signatures
 * the onboarding view model takes.
 */
using System;
using Obvoto.Prompter.ViewModels.Devices.Onboarding;

namespace Obvoto.Prompter.Views.Devices.Onboarding;

/// <summary>
/// Maps onboarding page types to their logical page keys.
/// </summary>
internal static class VirtualPrompterOnboardingPageRegistry
{
    /// <summary>
    /// Throws ArgumentOutOfRangeException for an undefined key, such as one cast from the integer
    /// 2.
    /// </summary>
    public static Type GetPageType(VirtualPrompterOnboardingPageKey pageKey) =>
        pageKey switch
        {
            VirtualPrompterOnboardingPageKey.ModeSelection => typeof(VirtualPrompterOnboardingModeSelectionPage),
            VirtualPrompterOnboardingPageKey.Preview => typeof(VirtualPrompterOnboardingPreviewPage),
            _ => throw new ArgumentOutOfRangeException(nameof(pageKey), pageKey, null)
        };

    /// <summary>
    /// Any type other than the two page classes yields null, subclasses included, since the
    /// comparison is exact.
    /// </summary>
    public static VirtualPrompterOnboardingPageKey? GetPageKey(Type pageType) =>
        pageType == typeof(VirtualPrompterOnboardingModeSelectionPage)
            ? VirtualPrompterOnboardingPageKey.ModeSelection
            : pageType == typeof(VirtualPrompterOnboardingPreviewPage)
                ? VirtualPrompterOnboardingPageKey.Preview
                : null;
}
