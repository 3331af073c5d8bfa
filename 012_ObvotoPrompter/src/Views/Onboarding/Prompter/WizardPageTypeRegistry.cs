using System;
using System.Collections.Generic;
using Obvoto.Prompter.ViewModels.Onboarding.Prompter;
using Obvoto.Prompter.Views.Onboarding.Shared;

namespace Obvoto.Prompter.Views.Onboarding.Prompter;

/// <summary>
/// Maps wizard page keys to the wizard page types and back.
/// </summary>
internal static class WizardPageTypeRegistry {
    /// <summary>
    /// Maps each <see cref="WizardPageKey"/> to the concrete wizard page
    /// <see cref="Type"/>.
    /// </summary>
    private static readonly Dictionary<WizardPageKey, Type> PageTypesByKey = new() {
        [WizardPageKey.MeetPrompter] = typeof(WizardPageMeetPrompter),
        [WizardPageKey.DisplayMode] = typeof(WizardPageDisplayMode),
        [WizardPageKey.ChatMode] = typeof(WizardPageChatMode),
        [WizardPageKey.ScriptMode] = typeof(WizardPageScriptMode),
        [WizardPageKey.StartMode] = typeof(WizardPageStartMode),
    };

    /// <summary>
    /// Returns the wizard page <see cref="Type"/> that was registered for the
    /// specified <paramref name="key"/>.
    /// </summary>
    public static Type GetPageType(WizardPageKey key) {
        // A key missing from the map is a setup error, so this throws instead of returning null.
        if (!PageTypesByKey.TryGetValue(key, out Type? pageType)) {
            throw new KeyNotFoundException($"No wizard page type registered for key '{key}'.");
        }

        return pageType;
    }

    /// <summary>
    /// Tries to resolve the <see cref="WizardPageKey"/> for a given page
    /// <see cref="Type"/>.  Returns null if no key is registered for it.
    /// </summary>
    public static WizardPageKey? GetPageKey(Type pageType) {
        // Linear scan over the map values; if two keys ever shared a page type, the first one
        // enumerated would be returned, and dictionary order is not guaranteed.
        foreach ((WizardPageKey key, Type type) in PageTypesByKey) {
            // Exact type match only, so a subclass of a registered page resolves to no key.
            if (type == pageType) {
                return key;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the <see cref="WizardPageKey"/> for a given page
    /// <see cref="Type"/>.  Throws if no key is registered — only valid for
    /// pages that actually appear in the registry.
    /// </summary>
    public static WizardPageKey GetPageKeyOrThrow(Type pageType) {
        WizardPageKey? key = GetPageKey(pageType);
        if (key is null) {
            // Callers that can meet unregistered pages should use GetPageKey and handle null.
            throw new KeyNotFoundException($"No wizard page key registered for page type '{pageType.Name}'.");
        }

        return key.Value;
    }
}
