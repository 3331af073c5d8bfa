/*
 * Keeps the microphone level view model's Show registration open only while the element is loaded
 * and its XamlRoot reports the host visible. Loaded, Unloaded, XamlRoot.Changed and setting
 * MicrophoneLevel all lead to Update, which opens or disposes the registration.
 */
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.UI.Xaml;

namespace Obvoto.Prompter.Views.Content.Script.VoiceSync;

internal sealed class MicrophoneLevelRegistration
{
    private readonly FrameworkElement _view;
    private MicrophoneLevelViewModel? _microphoneLevel;
    private IDisposable? _registration;
    private XamlRoot? _xamlRoot;

    public MicrophoneLevelRegistration(FrameworkElement view)
    {
        _view = view;
        _view.Loaded += OnLoaded;
        _view.Unloaded += OnUnloaded;
    }

    public MicrophoneLevelViewModel? MicrophoneLevel
    {
        get => _microphoneLevel;
        set
        {
            // Assigning the same instance does nothing, so a live registration is not disposed and
            // shown again.
            if (ReferenceEquals(_microphoneLevel, value))
            {
                return;
            }

            // The old model's registration is released first, so Update calls Show on the new
            // model.
            _registration?.Dispose();
            _registration = null;
            _microphoneLevel = value;
            Update();
        }
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Detaching from the previous root stops a second Loaded from adding duplicate handlers.
        if (_xamlRoot is not null)
        {
            _xamlRoot.Changed -= OnXamlRootChanged;
        }

        _xamlRoot = _view.XamlRoot;

        if (_xamlRoot is not null)
        {
            _xamlRoot.Changed += OnXamlRootChanged;
        }

        Update();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // The root subscription is dropped only if the element is not loaded when Unloaded runs.
        if (!_view.IsLoaded && _xamlRoot is not null)
        {
            _xamlRoot.Changed -= OnXamlRootChanged;
            _xamlRoot = null;
        }

        Update();
    }

    private void OnXamlRootChanged(XamlRoot sender, XamlRootChangedEventArgs args)
    {
        Update();
    }

    private void Update()
    {
        var isVisible = _view.IsLoaded && _view.XamlRoot is { IsHostVisible: true };

        if (isVisible && _microphoneLevel is not null)
        {
            // Repeated visible updates reuse the registration instead of calling Show again.
            _registration ??= _microphoneLevel.Show();
        }
        else
        {
            _registration?.Dispose();
            _registration = null;
        }
    }
}
