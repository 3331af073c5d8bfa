using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.WinUI.Shortcuts;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Shortcuts;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Services.Shortcuts;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;

namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Модель страницы шорткатов. Список строк строится из целевых устройств
/// <see cref="IDeviceShortcutCoordinator"/>; прочитанные из <see cref="IShortcutManager"/>
/// привязки разворачиваются в строки при каждом обновлении целей.
/// </summary>
internal sealed partial class ShortcutsPageViewModel : ObservableObject, IShortcutBindingOwner, IDisposable
{
    private readonly IDeviceShortcutCoordinator coordinator;
    private readonly IShortcutManager shortcutManager;
    private readonly IShortcutService shortcutService;
    private readonly IShortcutBindingViewModelFactory bindingFactory;
    private readonly IShortcutDraftStore draftStore;
    private readonly ISettingsService settingsService;
    private readonly ILogger<ShortcutsPageViewModel> log;

    private bool isDisposed;

    public ShortcutsPageViewModel(
        IDeviceShortcutCoordinator coordinator,
        IShortcutManager shortcutManager,
        IShortcutService shortcutService,
        IShortcutBindingViewModelFactory bindingFactory,
        IShortcutDraftStore draftStore,
        ISettingsService settingsService,
        ILogger<ShortcutsPageViewModel> log)
    {
        this.coordinator = coordinator;
        this.shortcutManager = shortcutManager;
        this.shortcutService = shortcutService;
        this.bindingFactory = bindingFactory;
        this.draftStore = draftStore;
        this.settingsService = settingsService;
        this.log = log;

        // The sorted view wraps Bindings, so rows are added and removed only through Bindings.
        SortedBindings = new FilteredObservableCollection<ShortcutBindingViewModel>(Bindings);
        // Назначение шортката перемещает строку по списку, поэтому пересортировка идёт
        // при изменении назначенного действия.
        SortedBindings.SetObservedSortProperties(nameof(ShortcutBindingViewModel.AssignedActionId));
        // The sort is restored before the comparer is created, so the first layout already uses
        // the saved order.
        SortColumn = settingsService.Get(Settings.ShortcutsSortColumn);
        SortDescending = settingsService.Get(Settings.ShortcutsSortDescending);
        SortedBindings.CustomSort = CreateSortComparer();

        // Subscribe before the first refresh so a target change is not missed; RestoreDrafts runs
        // after RefreshFromState because it looks up devices in Devices.
        this.coordinator.TargetsChanged += OnCoordinatorTargetsChanged;
        RefreshFromState();
        RestoreDrafts();
    }

    /// <summary>
    /// Строки таблицы привязок в порядке добавления.
    /// </summary>
    public ObservableCollection<ShortcutBindingViewModel> Bindings { get; } = [];

    /// <summary>
    /// Отображаемое представление <see cref="Bindings"/> в порядке сортировки;
    /// исходная коллекция им не изменяется.
    /// </summary>
    public FilteredObservableCollection<ShortcutBindingViewModel> SortedBindings { get; }

    /// <summary>Устройства, для которых можно назначить действию шорткат.</summary>
    public ObservableCollection<IDeviceControlSurface> Devices { get; } = [];

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddShortcutCommand))]
    public partial bool HasDevices { get; set; }

    [ObservableProperty]
    public partial bool HasBindings { get; set; }

    /// <summary>Текущая колонка сортировки; восстанавливается из настроек.</summary>
    [ObservableProperty]
    public partial ShortcutSortColumn SortColumn { get; private set; }

    /// <summary>Направление сортировки; восстанавливается из настроек.</summary>
    [ObservableProperty]
    public partial bool SortDescending { get; private set; }

    /// <summary>
    /// Переключает сортировку по колонке: повторный клик меняет направление, при
    /// переключении на другую колонку порядок остаётся по возрастанию.
    /// </summary>
    [RelayCommand]
    private void SortByDevice() => ToggleSort(ShortcutSortColumn.Device);

    [RelayCommand]
    private void SortByAction() => ToggleSort(ShortcutSortColumn.Action);

    [RelayCommand]
    private void SortByShortcut() => ToggleSort(ShortcutSortColumn.Shortcut);

    private void ToggleSort(ShortcutSortColumn column)
    {
        // Clicking the same column again flips the direction; clicking another column always
        // starts ascending, e.g. Device asc -> Device desc -> Action asc.
        var descending = SortColumn == column && !SortDescending;
        SortColumn = column;
        SortDescending = descending;
        settingsService.Set(Settings.ShortcutsSortColumn, column);
        settingsService.Set(Settings.ShortcutsSortDescending, descending);
        SortedBindings.CustomSort = CreateSortComparer();
    }

    /// <summary>
    /// The None column sets no comparer, so rows keep the order in which they were added.
    /// </summary>
    private IComparer<ShortcutBindingViewModel>? CreateSortComparer() =>
        SortColumn == ShortcutSortColumn.None
            ? null
            : new ShortcutBindingViewModelComparer(SortColumn, SortDescending);

    /// <summary>
    /// Добавляет пустую строку в таблицу привязок. Заполняется в этой строке: выбор устройства,
    /// действия и назначение шортката. Доступна, пока есть хотя бы одно устройство.
    /// </summary>
    [RelayCommand(CanExecute = nameof(HasDevices))]
    private void AddShortcut()
    {
        Bindings.Add(bindingFactory.Create(this));
        HasBindings = true;
    }

    // ---------------------------------------------------------------------
    // Взаимодействие строк
    // ---------------------------------------------------------------------

    /// <summary>Проверяет, назначен ли шорткат с идентификатором другой строке.</summary>
    public bool IsActionIdUsedByOther(ShortcutBindingViewModel binding, string actionId)
    {
        // Rows with no assigned action compare null to actionId, so they do not count as a match
        // for a non-null id.
        return Bindings.Any(other => !ReferenceEquals(other, binding) && other.AssignedActionId == actionId);
    }

    /// <summary>
    /// Строка начала захват — остальные выходят из режима захвата.
    /// </summary>
    public void OnCaptureStarted(ShortcutBindingViewModel binding)
    {
        foreach (var other in Bindings.Where(other => !ReferenceEquals(other, binding)))
        {
            other.CancelCapture();
        }

        // All hotkeys are unregistered while a row captures keys, so a pressed combination reaches
        // the row and does not fire an existing shortcut.
        shortcutService.UnregisterAllHotkeys();
    }

    /// <summary>
    /// Перерегистрирует шорткаты и сообщает строкам, какие из них зарегистрировать не удалось.
    /// </summary>
    public void RefreshHotkeys()
    {
        var failed = shortcutService.RefreshHotkeys();
        foreach (var binding in Bindings)
        {
            binding.ReportHotkeyRegistration(failed);
        }
    }

    /// <summary>
    /// Удаляет строку из таблицы.
    /// </summary>
    public void Remove(ShortcutBindingViewModel binding)
    {
        // Capture is cancelled before removal so the removed row does not stay in capture mode.
        binding.CancelCapture();
        Bindings.Remove(binding);
        HasBindings = Bindings.Count > 0;
    }

    // ---------------------------------------------------------------------
    // Состояние целей
    // ---------------------------------------------------------------------

    private void OnCoordinatorTargetsChanged(object? sender, EventArgs e)
    {
        RefreshFromState();
    }

    private void RefreshFromState()
    {
        foreach (var binding in Bindings)
        {
            // Every row is put into update mode before Devices is cleared and refilled; the
            // finally block ends the update even if a refresh throws, so no row stays in that
            // mode.
            binding.BeginTargetsUpdate();
        }

        try
        {
            Devices.Clear();
            foreach (var device in coordinator.GetBindableDevices())
            {
                Devices.Add(device);
            }

            foreach (var binding in Bindings)
            {
                binding.RefreshTargets();
            }
        }
        finally
        {
            foreach (var binding in Bindings)
            {
                binding.EndTargetsUpdate();
            }
        }

        // Строка, чья цель исчезла, выходит из режима захвата.
        foreach (var binding in Bindings.Where(candidate => candidate.IsTargetUnavailable))
        {
            binding.CancelCapture();
        }

        // Saved bindings are added after the rows are refreshed, so rows that already hold an
        // action id are skipped and not duplicated.
        MaterializePersistedBindings();

        // Строки получают итоги последней регистрации шорткатов.
        var failedActionIds = shortcutService.FailedActionIds;
        foreach (var binding in Bindings)
        {
            binding.ReportHotkeyRegistration(failedActionIds);
        }

        // The flags are set last so they reflect the rows added by MaterializePersistedBindings.
        HasDevices = Devices.Count > 0;
        HasBindings = Bindings.Count > 0;
    }

    /// <summary>
    /// Разворачивает прочитанные из настроек привязки в строки: устройство и действие
    /// определяются по идентификатору привязки. Привязка, цель которой сейчас
    /// не подключена, показывается строкой с недоступной целью.
    /// </summary>
    private void MaterializePersistedBindings()
    {
        foreach (var (actionId, binding) in shortcutManager.Bindings)
        {
            if (!ShortcutActionId.TryParse(actionId, out var deviceClass, out var deviceKey, out var actionKey))
            {
                // Нераспознанный идентификатор пропускаем.
                continue;
            }

            // Привязка, для которой строка уже есть, повторно не добавляется.
            if (Bindings.Any(existing => existing.AssignedActionId == actionId))
            {
                continue;
            }

            var device = Devices.FirstOrDefault(candidate =>
                candidate.DeviceClass == deviceClass && candidate.DeviceId == deviceKey);
            var action = device is null
                ? null
                : coordinator.GetBindableActions(device).FirstOrDefault(candidate => candidate.ActionId == actionKey);

            // A missing device and a missing action on a present device are both shown as an
            // unavailable row.
            if (device is null || action is null)
            {
                // Строка остаётся в таблице недоступной, чтобы шорткат не исчез из списка.
                log.LogDebug("Persisted shortcut '{ActionId}' has no present target; showing it greyed out", actionId);
                Bindings.Add(bindingFactory.CreateUnavailable(this, actionId, binding));
                continue;
            }

            Bindings.Add(bindingFactory.Create(this, device, action, binding));
        }
    }

    /// <summary>
    /// Восстанавливает сохранённые строки-черновики: для каждой ищутся устройство и действие
    /// среди доступных, и строка получает запомненный шорткат.
    /// </summary>
    private void RestoreDrafts()
    {
        foreach (var draft in draftStore.Drafts)
        {
            var device = Devices.FirstOrDefault(candidate =>
                candidate.DeviceClass == draft.DeviceClass && candidate.DeviceId == draft.DeviceId);
            // A draft without an action, or one whose device is absent, is restored with a null
            // device or action.
            var action = device is null || draft.ActionId is null
                ? null
                : coordinator.GetBindableActions(device).FirstOrDefault(candidate => candidate.ActionId == draft.ActionId);
            var row = bindingFactory.Create(this);
            // The row is added before RestoreDraft, so the restore runs while the row is already
            // in the table.
            Bindings.Add(row);
            row.RestoreDraft(device, action, draft.Shortcut);
        }

        HasBindings = Bindings.Count > 0;
    }

    /// <summary>
    /// Отключает страницу и сохраняет строки-черновики в <see cref="IShortcutDraftStore"/> —
    /// для их восстановления при следующем открытии страницы.
    /// </summary>
    public void Dispose()
    {
        if (isDisposed)
        {
            return;
        }

        isDisposed = true;
        coordinator.TargetsChanged -= OnCoordinatorTargetsChanged;
        // Drafts are saved only once, because isDisposed guards repeated calls; only rows that
        // report IsDraft are kept for the next visit.
        SortedBindings.Dispose();
        draftStore.Save(Bindings
            .Where(binding => binding.IsDraft)
            .Select(binding => binding.ToDraft())
            .ToList());

        foreach (var binding in Bindings)
        {
            binding.CancelCapture();
        }
    }
}
