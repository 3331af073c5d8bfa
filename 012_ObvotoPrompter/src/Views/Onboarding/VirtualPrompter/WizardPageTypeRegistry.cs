/*
 * Maps each wizard page key to the page type that shows it, with lookups in both directions over
 * one fixed dictionary. GetPageType throws KeyNotFoundException for an unregistered key, while
 * GetPageKey scans linearly and returns null for an unregistered type.
 */
namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter;

using System;
using System.Collections.Generic;
using Obvoto.Prompter.ViewModels.Onboarding.VirtualPrompter;
using Obvoto.Prompter.Views.Onboarding.Shared;

internal static class WizardPageTypeRegistry
{
    private static readonly Dictionary<WizardPageKey, Type> PageTypesByKey = new()
    {
        { WizardPageKey.Welcome, typeof(WizardPageWelcome) },
        { WizardPageKey.ModeSelection, typeof(WizardPageModeSelection) },
        { WizardPageKey.Preview, typeof(WizardPagePositionNotch) },
        { WizardPageKey.ChatMode, typeof(WizardPageChatMode) },
        { WizardPageKey.ScriptMode, typeof(WizardPageScriptMode) },
        { WizardPageKey.StartMode, typeof(WizardPageStartMode) }
    };

    public static Type GetPageType(WizardPageKey pageKey)
    {
        if (!PageTypesByKey.TryGetValue(pageKey, out var pageType))
        {
            throw new KeyNotFoundException($"No wizard page type registered for key '{pageKey}'.");
        }

        return pageType;
    }

    public static WizardPageKey? GetPageKey(Type pageType)
    {
        foreach (var (pageKey, registeredType) in PageTypesByKey)
        {
            // Exact type equality: a subclass of a registered page yields null.
            if (registeredType == pageType)
            {
                return pageKey;
            }
        }

        return null;
    }
}
