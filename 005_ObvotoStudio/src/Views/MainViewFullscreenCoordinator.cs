/*
 * Switches the main page between a fullscreen layout and a normal layout according to the window's
 * presenter kind. Entering fullscreen flags the active controller, moves the content frame out of
 * the navigation view into the view container, collapses the navigation view and changes visual
 * state. Exiting reverses these steps and runs the after-exit callback before the visual state
 * changes. Each frame move runs inside a VisualTreeReparentScope that stays open until a
 * low-priority dispatcher item releases it. Reset returns to the normal layout without transitions
 * and releases the scope at once.
 */
using System;
using Obvoto.Studio.Ui;
using Obvoto.Studio.ViewModels;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Views;

/// <summary>
/// Coordinates main-window fullscreen presentation and content frame reparenting.
/// </summary>
internal sealed class MainViewFullscreenCoordinator
{
    /// <summary>
    /// GoToState looks these names up on the host page, so they must match states declared there.
    /// </summary>
    private const string WindowFullscreenStateName = "WindowFullscreen";
    private const string WindowNotFullscreenStateName = "WindowNotFullscreen";
    private const int ContentFrameGridRow = 1;

    private readonly Page _hostPage;
    private readonly Grid _viewContainer;
    private readonly NavigationView _navigationView;
    private readonly Frame _contentFrame;
    private readonly IDeviceSessionRegistry _deviceSessionRegistry;
    private readonly Action _onAfterExitFullscreen;

    private bool _isFullscreen;
    private bool _isContentFrameReparented;
    private IDisposable? _reparentScope;

    public MainViewFullscreenCoordinator(
        Page hostPage,
        Grid viewContainer,
        NavigationView navigationView,
        Frame contentFrame,
        IDeviceSessionRegistry deviceSessionRegistry,
        Action onAfterExitFullscreen)
    {
        _hostPage = hostPage;
        _viewContainer = viewContainer;
        _navigationView = navigationView;
        _contentFrame = contentFrame;
        _deviceSessionRegistry = deviceSessionRegistry;
        _onAfterExitFullscreen = onAfterExitFullscreen;

        contentFrame.CacheSize = 2;
        contentFrame.Name = "Main_ContentFrame";
        // The frame starts as the navigation view's content, which is where ReparentContentFrame
        // expects to find it.
        navigationView.Content = contentFrame;
    }

    public bool IsFullscreen => _isFullscreen;

    public Frame ContentFrame => _contentFrame;

    public void ApplyPresenterKind(AppWindowPresenterKind presenterKind)
    {
        if (presenterKind == AppWindowPresenterKind.FullScreen)
        {
            EnterFullscreen();
        }
        else
        {
            ExitFullscreen();
        }
    }

    public void Reset()
    {
        // The tree is only touched when it is out of its normal layout, so a Reset while already
        // normal just clears the flag and the scope.
        if (_isFullscreen || _isContentFrameReparented)
        {
            _navigationView.Visibility = Visibility.Visible;
            RestoreContentFrame();
            VisualStateManager.GoToState(_hostPage, WindowNotFullscreenStateName, useTransitions: false);
        }

        _isFullscreen = false;
        // The release runs synchronously here, so a release still queued from
        // ScheduleReparentScopeRelease later finds null and does nothing.
        ReleaseReparentScope();
    }

    private void EnterFullscreen()
    {
        if (_deviceSessionRegistry.ActiveController is { } avController)
        {
            avController.IsFullscreen = true;
        }

        _isFullscreen = true;
        // The frame is moved before the navigation view is collapsed, because a collapsed parent
        // would hide the frame too.
        ReparentContentFrame();
        _navigationView.Visibility = Visibility.Collapsed;
        VisualStateManager.GoToState(_hostPage, WindowFullscreenStateName, useTransitions: true);
    }

    private void ExitFullscreen()
    {
        if (_deviceSessionRegistry.ActiveController is { } avController)
        {
            avController.IsFullscreen = false;
        }

        _isFullscreen = false;
        _navigationView.Visibility = Visibility.Visible;
        RestoreContentFrame();

        // The callback runs after the frame is back and the navigation view is visible, but before
        // the visual state transition starts.
        _onAfterExitFullscreen();

        VisualStateManager.GoToState(_hostPage, WindowNotFullscreenStateName, useTransitions: true);
    }

    private void ReparentContentFrame()
    {
        if (_isContentFrameReparented)
        {
            return;
        }

        // If the frame sits anywhere other than the navigation view, it is left where it is and no
        // scope is opened.
        var frameIsUnderNav = _contentFrame.Parent == _navigationView ||
                              _navigationView.Content == _contentFrame;

        if (!frameIsUnderNav)
        {
            return;
        }

        // If an earlier scope has not yet been released, for example after a quick enter followed
        // by an exit, that scope is reused instead of opening a second one.
        _reparentScope ??= VisualTreeReparentScope.Enter();

        // A UIElement can have only one parent, so the navigation view's content is cleared before
        // the frame is added to the container.
        _navigationView.Content = null;
        _viewContainer.Children.Add(_contentFrame);
        Grid.SetRow(_contentFrame, ContentFrameGridRow);
        _isContentFrameReparented = true;

        ScheduleReparentScopeRelease();
    }

    private void RestoreContentFrame()
    {
        if (!_isContentFrameReparented)
        {
            return;
        }

        _reparentScope ??= VisualTreeReparentScope.Enter();

        _viewContainer.Children.Remove(_contentFrame);
        _navigationView.Content = _contentFrame;
        _isContentFrameReparented = false;

        ScheduleReparentScopeRelease();
    }

    private void ScheduleReparentScopeRelease()
    {
        // The outer item runs on a later dispatcher pass and then queues the release at Low
        // priority. This keeps the scope open past the work already queued after the move.
        var dispatcher = _hostPage.DispatcherQueue;
        dispatcher.TryEnqueue(() =>
        {
            dispatcher.TryEnqueue(DispatcherQueuePriority.Low, ReleaseReparentScope);
        });
    }

    private void ReleaseReparentScope()
    {
        _reparentScope?.Dispose();
        _reparentScope = null;
    }
}
