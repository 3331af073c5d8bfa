/*
 * Makes every MediaPlayerElement below a root loop, and optionally autoplay, both now and whenever
 * its Source changes later. It can also pause and unload them. Both public methods find the
 * elements through FindUIElementsHelper.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Media.Playback;

namespace Obvoto.BaseClasses.WinUI.Ui.Helpers;

public static class MediaPlayerHelper
{
	public static void ConfigureMediaPlayerElements(DependencyObject dependencyObject, Boolean startPlaying = true)
	{
		foreach (MediaPlayerElement mediaPlayerElement in FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(dependencyObject))
		{
			if (mediaPlayerElement.MediaPlayer != null)
			{
				ConfigureMediaPlayer(mediaPlayerElement.MediaPlayer, startPlaying);
			}
			// Each call registers another callback. Configuring the same tree twice runs
			// ConfigureMediaPlayer twice per Source change. The startPlaying value is captured
			// from this call.
			mediaPlayerElement.RegisterPropertyChangedCallback(MediaPlayerElement.SourceProperty, (sender, dependencyProperty) =>
			{
				if (sender is MediaPlayerElement mediaPlayerElement)
				{
					if (mediaPlayerElement.Source != null && mediaPlayerElement.MediaPlayer != null)
					{
						ConfigureMediaPlayer(mediaPlayerElement.MediaPlayer, startPlaying);
					}
				}
			});
		}
	}

	public static void CleanupMediaPlayerElements(DependencyObject dependencyObject)
	{
		foreach (MediaPlayerElement mediaPlayerElement in FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(dependencyObject))
		{
			// Pausing first, then clearing Source, fires the callback above with a null Source.
			// That callback skips null Sources, so cleanup does not restart playback.
			mediaPlayerElement.MediaPlayer?.Pause();
			mediaPlayerElement.Source = null;
		}
	}

	internal static void ConfigureMediaPlayer(MediaPlayer mediaPlayer, Boolean startPlaying = true)
	{
		mediaPlayer.IsLoopingEnabled = true;
		if (startPlaying)
		{
			mediaPlayer.Play();
		}
	}
}
