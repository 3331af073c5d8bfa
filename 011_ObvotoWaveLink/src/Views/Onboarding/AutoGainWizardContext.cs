/*
 * Enumeration with two values, OnboardingWizard and ObvotoDevicePage, naming the auto-gain
 * wizard's context.
 */
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.WaveLink.AppLogic;
using Obvoto.WaveLink.ViewModels;

namespace Obvoto.WaveLink.Views.Onboarding;

public enum AutoGainWizardContext
{
	OnboardingWizard,
	ObvotoDevicePage
}
