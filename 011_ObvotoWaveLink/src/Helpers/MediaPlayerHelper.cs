using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Media.Playback;
using Obvoto.BaseClasses.WinUI.Ui.Helpers;

namespace Obvoto.WaveLink.Helpers;

public static class MediaPlayerHelper
{
    /// <summary>
    /// Configures all the MediaPlayerElements that are children of a specified DependencyObject and will register with the MediaPlayerElement.SourceProperty to reconfigure
    /// the MediaPlayerElement when the source changes.
    /// Use this function when you want to set some properties on the underlying MediaPlayer e.g. setting it to play in a loop
    /// </summary>
    /// <param name="dependencyObject">The parent DependencyObject to start checking for children from</param>
    public static void ConfigureMediaPlayerElements(DependencyObject dependencyObject, bool startPlaying = true)
    {
        var mediaPlayerElements = FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(dependencyObject);

        foreach (var mediaPlayerElement in mediaPlayerElements)
        {
            // The element may not have created a MediaPlayer yet; such elements are configured
            // only later, through the source callback below.
            if (mediaPlayerElement.MediaPlayer is not null)
            {
                InitMediaPlayer(mediaPlayerElement.MediaPlayer, startPlaying);
            }

            // Setting Source can replace the underlying MediaPlayer, so looping and autoplay are
            // reapplied on every source change. The callback is never unregistered, so calling
            // this twice on the same tree registers it twice.
            mediaPlayerElement.RegisterPropertyChangedCallback(MediaPlayerElement.SourceProperty, (sender, _) => {
                
                // A null Source is skipped, so the cleanup path that clears Source does not
                // restart playback.
                if (sender is MediaPlayerElement { Source: not null } mediaPlayer)
                {
                    if (mediaPlayer.MediaPlayer is not null)
                    {
                        InitMediaPlayer(mediaPlayer.MediaPlayer, startPlaying);
                    }
                }
            });
        }
    }
    
    public static void CleanupMediaPlayerElements(DependencyObject dependencyObject)
    {
        var mediaPlayerElements = FindUIElementsHelper.GetChildrenOfType<MediaPlayerElement>(dependencyObject);

        foreach (var mediaPlayerElement in mediaPlayerElements)
        {
            // Pausing before clearing Source stops audio before the media is released.
            mediaPlayerElement.MediaPlayer?.Pause();
            mediaPlayerElement.Source = null;
        }
    }
    
    internal static void InitMediaPlayer(MediaPlayer mediaPlayer, bool startPlaying = true)
    {
        // Looping is always enabled; only autoplay depends on startPlaying.
        mediaPlayer.IsLoopingEnabled = true;
        if(startPlaying)
        {
            mediaPlayer.Play();
        }
    }
}
