#nullable enable

using Windows.Media.Playback;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

/// <summary>
/// Interaction logic for a behavior that loops the media of a media player element.
/// </summary>
public class MediaPlayerAutoLoopBehavior : Behavior<MediaPlayerElement>
{
    /// <summary>
    /// Called after the behavior is attached to its host.
    /// </summary>
    protected override void OnAttached()
    {
        base.OnAttached();

        AssociatedObject.Loaded += OnMediaPlayerLoaded;
        AssociatedObject.Unloaded += OnMediaPlayerUnloaded;

        // Check if the element is already loaded
        if (AssociatedObject.IsLoaded)
        {
            // Loaded has already fired when attaching to a loaded element, so looping must start
            // here.
            StartLooping(AssociatedObject);
        }
    }

    /// <summary>
    /// Called when the behavior is detaching from its host.
    /// </summary>
    protected override void OnDetaching()
    {
        // Unsubscribes both handlers before pausing, so no later event can restart playback.
        AssociatedObject.Loaded -= OnMediaPlayerLoaded;
        AssociatedObject.Unloaded -= OnMediaPlayerUnloaded;

        // Ensure playback stops when detached
        AssociatedObject.MediaPlayer?.Pause();

        base.OnDetaching();
    }

    private void OnMediaPlayerLoaded(object sender, RoutedEventArgs e)
    {
        // Runs on every load, so looping and playback are set up again after an unload and reload.
        StartLooping((MediaPlayerElement)sender);
    }

    private void OnMediaPlayerUnloaded(object sender, RoutedEventArgs e)
    {
        // Pause playback when unloaded
        ((MediaPlayerElement)sender).MediaPlayer?.Pause();
    }

    private static void StartLooping(MediaPlayerElement element)
    {
        var mediaPlayer = element.MediaPlayer;
        // Without a player there is nothing to configure; a later Loaded event tries again.
        if (mediaPlayer is null)
        {
            return;
        }

        mediaPlayer.IsLoopingEnabled = true;

        // Looping is always enabled, but playback starts only when AutoPlay is set.
        if (element.AutoPlay)
        {
            mediaPlayer.Play();
        }
    }
}
