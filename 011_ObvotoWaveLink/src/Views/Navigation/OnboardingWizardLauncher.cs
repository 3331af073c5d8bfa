/*
 * Creates onboarding wizard view models through the injected factory for three cases: a general
 * device, an XLR Pro, and an XLR Pro whose auto-gain step may target another device. Each method
 * builds a device configuration, asks the factory for the view model, then attaches the caller's
 * closed-or-skipped handler before returning it.
 */
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using System;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed class OnboardingWizardLauncher
{
    private readonly IWizardViewModelFactory wizardViewModelFactory;

    public OnboardingWizardLauncher(IWizardViewModelFactory wizardViewModelFactory)
    {
        this.wizardViewModelFactory = wizardViewModelFactory;
    }

    public WizardViewModel CreateForDevice(ObvotoDeviceViewModel device, OnboardingWizardMode mode, EventHandler closedOrSkippedHandler)
    {
        // Type and color are read from the device view model itself, unlike the XLR Pro methods
        // below.
        WizardDeviceConfiguration config = new WizardDeviceConfiguration(
            device.WaveDeviceType,
            device.ObvotoDevicePropertiesViewModel.HardwareColorVariant
        );
        WizardViewModel viewModel = wizardViewModelFactory.Create(config, device, mode);
        viewModel.WizardClosedOrSkippedHandler = closedOrSkippedHandler;
        return viewModel;
    }

    public WizardViewModel CreateForXLRPro(ObvotoDeviceXLRProViewModel device, OnboardingWizardMode mode, EventHandler closedOrSkippedHandler)
    {
        // XLR Pro wizards use the WaveXLRPro type with the White variant, whatever the device
        // itself holds.
        WizardDeviceConfiguration config = new WizardDeviceConfiguration(
            WaveDeviceType.WaveXLRPro,
            HardwareColorVariant.White
        );
        WizardViewModel viewModel = wizardViewModelFactory.Create(config, device, mode);
        viewModel.WizardClosedOrSkippedHandler = closedOrSkippedHandler;
        return viewModel;
    }

    public WizardViewModel CreateForXLRProSubDevice(ObvotoDeviceXLRProViewModel parentDevice, ObvotoDeviceViewModel autoGainTargetDevice, OnboardingWizardMode mode, EventHandler closedOrSkippedHandler)
    {
        WizardDeviceConfiguration config = new WizardDeviceConfiguration(
            WaveDeviceType.WaveXLRPro,
            HardwareColorVariant.White
        );
        // The factory receives the parent XLR Pro, not the sub-device.
        WizardViewModel viewModel = wizardViewModelFactory.Create(config, parentDevice, mode);

        // The auto-gain target is replaced only in auto-gain-only mode with a non-null target;
        // otherwise it stays as Create left it.
        if (mode == OnboardingWizardMode.ShowAutoGainWizardOnly && autoGainTargetDevice != null)
        {
            viewModel.AutoGain.ObvotoDeviceViewModelForAutoGain = autoGainTargetDevice;
        }

        viewModel.WizardClosedOrSkippedHandler = closedOrSkippedHandler;
        return viewModel;
    }
}
