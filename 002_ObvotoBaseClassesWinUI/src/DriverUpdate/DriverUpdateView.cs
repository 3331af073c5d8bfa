using Obvoto.BaseClasses.WinUI.Ui;

namespace Obvoto.BaseClasses.WinUI.DriverUpdate;

/// <summary>
/// Shows <see cref="DriverUpdateContentDialog"/> over <paramref name="window"/> whenever the view model starts an
/// update with its dialog, for as long as this object lives.
/// </summary>
public sealed class DriverUpdateView : IDisposable
{
    private readonly DriverUpdateViewModel _viewModel;
    private readonly IDialogService _dialogService;
    private readonly IWindowBase _window;

    public DriverUpdateView(DriverUpdateViewModel viewModel, IDialogService dialogService, IWindowBase window)
    {
        _viewModel = viewModel;
        _dialogService = dialogService;
        _window = window;
        _viewModel.DialogRequested += OnDialogRequested;
    }

    private void OnDialogRequested(object? sender, EventArgs e) =>
        _dialogService.ShowDialog<DriverUpdateContentDialog>(_window, dialog => dialog.ViewModel = _viewModel,
            DialogBehaviors.DisableWindowCloseButton);

    public void Dispose() => _viewModel.DialogRequested -= OnDialogRequested;
}
