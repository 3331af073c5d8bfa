using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Soundboard;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed partial class NavigationPageSoundboard : Page
{
		internal static Visibility ShortcutLineVisibility(string hotkeyDisplay, bool isFileMissing) => isFileMissing || string.IsNullOrEmpty(hotkeyDisplay) ? Visibility.Collapsed : Visibility.Visible;

		internal static string IntroHeading(bool afterRemoval) => LocalizedString.Get(
			afterRemoval ? "Soundboard_Intro_RemovedHeading" : "Soundboard_Intro_Heading");

		internal static string IntroDescription(bool afterRemoval, string? removedChannelName) => afterRemoval
			? LocalizedString.GetFormatted("Soundboard_Intro_RemovedDescription", removedChannelName ?? string.Empty)
			: LocalizedString.Get("Soundboard_Intro_Description");

		internal static string IntroConfirmText(bool createsChannel) => LocalizedString.Get(
			createsChannel ? "Soundboard_Intro_AddToMixes" : "Soundboard_Intro_Continue");

		internal static string ChannelOptionHeader(SoundboardChannelOptionKind kind) => kind switch
		{
			SoundboardChannelOptionKind.MixesChannelsHeader => LocalizedString.Get("Soundboard_Settings_MixesChannelsHeader"),
			_ => string.Empty
		};

		internal static string ChannelOptionName(SoundboardChannelOptionKind kind, string name) => kind == SoundboardChannelOptionKind.AddNew
			? LocalizedString.Get("Soundboard_Intro_AddNewChannel")
			: name;

		// An existing soundboard channel and a new one get different description lines.
		internal static string ChannelOptionDescription(SoundboardChannelOptionKind kind, string? inputId) => kind switch
		{
			SoundboardChannelOptionKind.Soundboard => inputId is null
				? LocalizedString.Get("Soundboard_Intro_SoundboardOptionNew")
				: LocalizedString.Get("Soundboard_Intro_SoundboardOptionExisting"),
			SoundboardChannelOptionKind.AddNew => LocalizedString.Get("Soundboard_Intro_AddNewChannelDescription"),
			_ => string.Empty
		};

		// Only the soundboard and "Add new channel" rows show a description line.
		internal static Visibility ChannelOptionDescriptionVisibility(SoundboardChannelOptionKind kind, bool showDescription) => showDescription && (kind is SoundboardChannelOptionKind.Soundboard or SoundboardChannelOptionKind.AddNew)
			? Visibility.Visible
			: Visibility.Collapsed;

		internal static Visibility VisibleWhenFalse(bool value) => value ? Visibility.Collapsed : Visibility.Visible;

		internal static double DragSourceOpacity(bool isDragSource) => isDragSource ? 0.4 : 1;

		internal static string MuteGlyph(bool isMuted) => isMuted ? "\uF090" : "\uF08A";

		internal static string FormatPercent(int value) => ((double)value / 100).ToString("P0");

		internal static bool IsModePlayStop(SoundPadPlaybackMode mode) => mode == SoundPadPlaybackMode.PlayStop;
		internal static bool IsModeRestart(SoundPadPlaybackMode mode) => mode == SoundPadPlaybackMode.Restart;
		internal static bool IsModeMulti(SoundPadPlaybackMode mode) => mode == SoundPadPlaybackMode.Multi;
		internal static bool IsModeLoop(SoundPadPlaybackMode mode) => mode == SoundPadPlaybackMode.Loop;

		internal static string GetHotkeyButtonText(string hotkeyDisplay) => string.IsNullOrEmpty(hotkeyDisplay)
			? LocalizedString.Get("Soundboard_Inspector_SetShortcut")
			: hotkeyDisplay;

		// Background vs focus shortcut helper text — flips with the global-hotkeys flag so the
		// user knows whether the shortcut works while the app is unfocused.
		internal static string ShortcutReachText(bool globalHotkeysEnabled) => LocalizedString.Get(globalHotkeysEnabled
			? "Soundboard_Inspector_ShortcutHelpBackground"
			: "Soundboard_Inspector_ShortcutHelpFocus");

		// Player glyph/name track the inspector preview's own playback, never the pad row's.
		internal static string PreviewGlyph(bool isPreviewPlaying) => isPreviewPlaying ? "\uEFCD" : "\uEF1F";
		internal static string PreviewName(bool isPreviewPlaying) => LocalizedString.Get(isPreviewPlaying
			? "Soundboard_Inspector_PreviewStopName"
			: "Soundboard_Inspector_PreviewPlayName");

		// Progress reflects the inspector preview while it is playing and the pad otherwise.
		internal static double EditorProgress(bool isPreviewPlaying, double previewProgress, double padProgress) => isPreviewPlaying ? previewProgress : padProgress;
		internal static bool EditorIsPlaying(bool isPreviewPlaying, bool padIsPlaying) => isPreviewPlaying || padIsPlaying;

		internal static bool Not(bool value) => !value;

		internal static string SelectionStatus(bool isSelected) => isSelected
			? LocalizedString.Get("Soundboard_Pad_SelectedStatus")
			: string.Empty;

		internal static string CategoryOptionName(System.Guid? id, string name) => id is null
			? LocalizedString.Get("Soundboard_Category_Uncategorised")
			: name;

		internal static string FileMissingBody(string fileName) => LocalizedString.GetFormatted(
			"Soundboard_Inspector_FileMissingBody",
			fileName ?? string.Empty);

		internal static string FileIconGlyph(bool isFileMissing) => isFileMissing ? "\uECBC" : "\uEE9A";
		internal static string FileActionGlyph(bool isFileMissing) => isFileMissing ? "\uECBE" : "\uEC15";
		internal static string FileActionName(bool isFileMissing) => LocalizedString.Get(
			isFileMissing ? "Soundboard_Inspector_RelinkFile" : "Soundboard_Inspector_OpenFileLocation");

		// Without a duration the text stays empty.
		internal static string FileDurationText(bool hasDuration, double durationSeconds) => hasDuration
			? SoundboardTimeFormat.Format(durationSeconds)
			: string.Empty;

		internal static string ImageButtonText(bool hasImage) => LocalizedString.Get(
			hasImage ? "Soundboard_Inspector_ReplaceImage" : "Soundboard_Inspector_UploadImage");

		// Inspector image field reads the user-supplied display name first, falling back to the
		// file name.
		internal static string ArtworkFieldText(bool hasImage, string imageSourceName, string imagePath)
		{
			if (hasImage && !string.IsNullOrEmpty(imageSourceName))
			{
				return imageSourceName;
			}

			return ArtworkFieldText(hasImage, imagePath);
		}

		private static string ArtworkFieldText(bool hasImage, string imagePath) => hasImage
			? Path.GetFileName(imagePath ?? string.Empty)
			: LocalizedString.Get("Soundboard_Inspector_ImageClickToSelect");

		internal static Visibility VisibleWhenHotkeySet(string hotkeyDisplay) =>
			string.IsNullOrEmpty(hotkeyDisplay) ? Visibility.Collapsed : Visibility.Visible;

		[GeneratedCode("Microsoft.UI.Xaml.Markup.Compiler", " 3.0.0.2608")]
		[DebuggerNonUserCode]
		public void InitializeComponent()
		{
			if (_contentLoaded)
			{
				return;
			}

			_contentLoaded = true;
			global::System.Uri resourceLocator = new("ms-appx:///Views/Navigation/NavigationPageSoundboard.xaml");
			global::Microsoft.UI.Xaml.Application.LoadComponent(this, resourceLocator, global::Microsoft.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);
		}
}
