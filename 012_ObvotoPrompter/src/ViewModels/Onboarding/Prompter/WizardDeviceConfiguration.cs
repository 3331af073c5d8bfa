/*
 * Supplies the prompter onboarding wizard with its device name, image, page sequence and
 * finish-page text, and the wizard uses WizardPages as its page list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.ViewModels.Onboarding;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Onboarding.Shared;
using Obvoto.Prompter.Views.Onboarding.Prompter;
using Obvoto.Prompter.Views.Onboarding.Shared;
using Obvoto.Studio.Common.Ui;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.ViewModels.Onboarding.Prompter;

/// <summary>
/// Provides wizard metadata and ordered pages for the prompter device.
/// </summary>
internal sealed class WizardDeviceConfiguration : IWizardDeviceInfo
{
    public Uri DeviceImage { get; }
        = DeviceImages.ToUri("prompter");

    /// <summary>
    /// Built once per instance: MeetPrompter comes first, then the shared content pages in the
    /// order SharedContentPageOrder.PageTypes lists them, each type mapped to its key through the
    /// registry.
    /// </summary>
    public IReadOnlyList<WizardPageKey> WizardPages { get; }
        = [
            WizardPageKey.MeetPrompter,
            .. SharedContentPageOrder.PageTypes.Select(WizardPageTypeRegistry.GetPageKeyOrThrow)
        ];

    public WizardDeviceConfiguration(string deviceName)
    {
        DeviceName = deviceName;
    }
    public string DeviceName { get; }
    /// <summary>
    /// Looked up on every read rather than cached, as is the description below.
    /// </summary>
    public string FinishPageTitle
        => LocalizedString.Get("Prompter_Onboarding_Finish_Title");
    public string FinishPageDescription
        => LocalizedString.Get("Prompter_Onboarding_Finish_Description");
    public double FinishPageImageSize => 280;
}
