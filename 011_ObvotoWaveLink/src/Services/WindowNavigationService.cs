/*
 * Holds the app's desired navigation state and parameter behind a lock, notifies listeners on the
 * UI dispatcher, and opens or refocuses the compact-view windows. SetDesiredState updates both
 * values together and raises DesiredStateChanged only when something changed. Handlers read the
 * current values through the locked getters.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;
using Windows.Graphics;

namespace Obvoto.WaveLink.Services;

[SuppressMessage("ReSharper", "UseCollectionExpression")]
[SuppressMessage("ReSharper", "ArrangeObjectCreationWhenTypeNotEvident")]
public static class AppNavigationStateExtensions
{
    /// <summary>
    /// True only for Main, CompactView and HorizontalCompactView; every other state counts as not
    /// fully loaded.
    /// </summary>
    public static bool IsAppFullyLoaded(this AppNavigationState state)
    {
        return state is AppNavigationState.Main or AppNavigationState.CompactView or AppNavigationState.HorizontalCompactView;
    }
}

internal class WindowNavigationService : IWindowNavigationService
{
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    /// <summary>
    /// Guards _desiredState and _navigationParameter together, so a reader never sees a state
    /// paired with another call's parameter.
    /// </summary>
    private readonly Lock _lock = new();
    private AppNavigationState _desiredState;
    private object? _navigationParameter;

    public event EventHandler? DesiredStateChanged;

    public AppNavigationState DesiredState
    {
        get
        {
            using (_lock.EnterScope())
            {
                return _desiredState;
            }
        }
    }

    public object? NavigationParameter
    {
        get
        {
            using (_lock.EnterScope())
            {
                return _navigationParameter;
            }
        }
    }

    public WindowNavigationService(IDispatcherQueueWrapper dispatcherQueueWrapper)
    {
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
    }

    public void SetDesiredState(AppNavigationState state, object? parameter = null)
    {
        using (_lock.EnterScope())
        {
            // Equals compares parameters by value where their type overrides it, so repeating the
            // same state and parameter raises no event.
            if (_desiredState == state && Equals(_navigationParameter, parameter))
            {
                return;
            }

            _desiredState = state;
            _navigationParameter = parameter;
        }

        // The event is raised outside the lock on the dispatcher thread, inline when already on it
        // and queued otherwise. When queued, handlers may read a newer state than the one set
        // here.
        if (_dispatcherQueueWrapper.HasThreadAccess)
        {
            DesiredStateChanged?.Invoke(this, EventArgs.Empty);
        }
        else
        {
            _dispatcherQueueWrapper.TryEnqueue(() => { DesiredStateChanged?.Invoke(this, EventArgs.Empty); });
        }
    }

    public void OpenOrFocusCompactView()
    {
        // Reuse the open Compact Mixes window rather than stacking new ones.
        var existing = App.Current.OpenWindows.OfType<CompactMixesWindow>().FirstOrDefault();
        if (existing is not null)
        {
            existing.Activate();
            return;
        }

        var window = App.Current.CreateWindow<CompactMixesWindow>();
        window.ActivateWithPlacement();
    }

    public void OpenOrFocusHorizontalCompactView()
    {
        // Same reuse rule as the compact view: the first open HorizontalCompactWindow is
        // activated, otherwise a new one is created and placed.
        var existing = App.Current.OpenWindows.OfType<HorizontalCompactWindow>().FirstOrDefault();
        if (existing is not null)
        {
            existing.Activate();
            return;
        }

        var window = App.Current.CreateWindow<HorizontalCompactWindow>();
        window.ActivateWithPlacement();
    }
}
