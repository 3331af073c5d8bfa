using Microsoft.Extensions.Logging.Abstractions;
using NSubstitute;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInputMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPipelines;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.ViewModels.Settings;
using Xunit;

namespace Obvoto.Tests.WaveLink;

// The settings dialog's Ducking tab (added while the mixer supports ducking) starts from the mixer's ducking
// levels and hands each new choice to the mixer, whose saved ducking settings then hold it. (The engine keys that
// the levels are written under come from the native engine library, absent here; that write fails and is logged.)
public class SettingsDialogTests
{
	[Fact]
	public void DuckingTab_StartsFromTheMixer_AndEachNewChoiceIsSavedOnce()
	{
		var hardwareMixing = Substitute.For<IHardwareMixingObserverService>();
		hardwareMixing.IsHardwareMixingEnabled.Returns(true);
		var mixer = new AudioMixer(Substitute.For<IAudioEngine>(), Substitute.For<IAudioDeviceManager>(), Substitute.For<IAudioInputModelFactory>(),
			Substitute.For<IAudioInputMixModelFactory>(), Substitute.For<IAudioMixModelFactory>(), Substitute.For<IAudioPipelines>(),
			Substitute.For<IWaveHardwareInputRegistry>(), hardwareMixing, NullLoggerFactory.Instance);
		var changes = 0;
		mixer.PersistedStateChanged += (_, _) => changes++;

		var tab = new DuckingSettingsViewModel(mixer);
		Assert.True(mixer.IsDuckingSupported);
		Assert.Equal((DuckingSensitivity.Medium, DuckingSensitivity.Medium, DuckingSpeed.Medium),
			(tab.DuckingSensitivity.Value, tab.DuckingAmount.Value, tab.DuckingSpeed.Value));

		tab.DuckingSensitivity = tab.DuckingSensitivities.Single(item => item.Value == DuckingSensitivity.High);
		tab.DuckingAmount = tab.DuckingAmounts.Single(item => item.Value == DuckingSensitivity.Low);
		tab.DuckingSpeed = tab.DuckingSpeeds.Single(item => item.Value == DuckingSpeed.Fast);
		tab.DuckingSpeed = new EnumViewModel<DuckingSpeed>(DuckingSpeed.Fast);

		var saved = mixer.GetDuckingConfiguration();
		Assert.Equal((DuckingSensitivity.High, DuckingSensitivity.Low, DuckingSpeed.Fast), (saved.Sensitivity, saved.Amount, saved.Speed));
		Assert.Equal(3, changes);
	}

	// Settings loaded while the mixer could not duck are held as they were saved; once hardware mixing comes on, a
	// level chosen on the tab is what the next save holds.
	[Fact]
	public void DuckingTab_AChoiceMadeAfterLoadingWhileTheMixerCouldNotDuckIsSaved()
	{
		var hardwareMixing = Substitute.For<IHardwareMixingObserverService>();
		var mixer = new AudioMixer(Substitute.For<IAudioEngine>(), Substitute.For<IAudioDeviceManager>(), Substitute.For<IAudioInputModelFactory>(),
			Substitute.For<IAudioInputMixModelFactory>(), Substitute.For<IAudioMixModelFactory>(), Substitute.For<IAudioPipelines>(),
			Substitute.For<IWaveHardwareInputRegistry>(), hardwareMixing, NullLoggerFactory.Instance);
		mixer.LoadConfiguration(new(), new(), null!, new DuckingSettings { Sensitivity = DuckingSensitivity.Low });
		hardwareMixing.HardwareMixingStateChanged += Raise.Event<EventHandler<bool>>(hardwareMixing, true);

		var tab = new DuckingSettingsViewModel(mixer);
		tab.DuckingSensitivity = tab.DuckingSensitivities.Single(item => item.Value == DuckingSensitivity.High);

		Assert.Equal(DuckingSensitivity.High, mixer.GetDuckingConfiguration().Sensitivity);
	}
}
