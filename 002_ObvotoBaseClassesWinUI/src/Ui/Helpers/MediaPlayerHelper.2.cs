/*
 * Finds every MediaPlayerElement beneath a root and either sets its player to loop and optionally
 * play, or pauses it and drops its source. Each element's Source property is also hooked, so a
 * source assigned later gets the same settings.
 */
using System.Collections.Generic;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Windows.Media.Playback;

namespace Obvoto.BaseClasses.WinUI.Ui.Helpers
{
    public static class MediaPlayerHelper
    {
        public static void ConfigureMediaPlayerElements(DependencyObject dependencyObject, bool startPlaying = true)
        {
            List<MediaPlayerElement> mediaPlayerElements = [.. FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(dependencyObject)];
            foreach (MediaPlayerElement mediaPlayerElement in mediaPlayerElements)
            {
                // An element without a player yet is skipped here; the callback below configures
                // it once a non-null Source is set and a player exists.
                if (mediaPlayerElement.MediaPlayer != null)
                    ConfigureMediaPlayer(mediaPlayerElement.MediaPlayer, startPlaying);

                // Register for source changes
                mediaPlayerElement.RegisterPropertyChangedCallback(MediaPlayerElement.SourceProperty, (sender, _) =>
                {
                    MediaPlayerElement? element = sender as MediaPlayerElement;

                    // This null check keeps the Source = null assignment in
                    // CleanupMediaPlayerElements from restarting playback through this callback.
                    if (element?.Source != null)
                        if (element?.MediaPlayer != null)
                            ConfigureMediaPlayer(element.MediaPlayer, startPlaying);
                });
            }
        }

        public static void CleanupMediaPlayerElements(DependencyObject dependencyObject)
        {
            List<MediaPlayerElement> mediaPlayerElements = [.. FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(dependencyObject)];

            foreach (MediaPlayerElement mediaPlayerElement in mediaPlayerElements)
            {
                // Stop any currently playing media
                if (mediaPlayerElement.MediaPlayer != null)
                    mediaPlayerElement.MediaPlayer.Pause();

                // Clear the source - this releases the file handle
                mediaPlayerElement.Source = null;
            }
        }

        internal static void ConfigureMediaPlayer(MediaPlayer mediaPlayer, bool startPlaying = true)
        {
            // Looping is always enabled; with startPlaying false the player is neither started nor
            // paused.
            mediaPlayer.IsLoopingEnabled = true;
            if (startPlaying)
                mediaPlayer.Play();
        }
    }
}
