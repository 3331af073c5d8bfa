using System.Security;
using Obvoto.BaseClasses.Core.Sidebar;
using Obvoto.BaseClasses.WinUI.Notifications;


namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;


/// <summary>
///     The items' actions menu driving the layout.
///     Hiding checks that the item can be hidden before touching the layout and hands the undo to a notification,
///     which restores the item and closes that notification.
/// </summary>
public sealed class SidebarItemActions : IDisposable
{
	private readonly ISidebarLayoutService _layout;
	private readonly ISidebarItemCatalog _catalog;
	private readonly INotificationCenterModel _notifications;

	/// <summary>
	///     The item the hide notification offers to undo, while it is still hidden.
	/// </summary>
	private SidebarItemKey? _undoableItem;



	public SidebarItemActions(
		ISidebarLayoutService layout,
		ISidebarItemCatalog catalog,
		INotificationCenterModel notifications)
	{
		_layout = layout;
		_catalog = catalog;
		_notifications = notifications;

		_layout.Changed += OnLayoutChanged;
	}



	public bool CanHide(
		SidebarItemKey item)
	{
		var layout = _layout.Current;
		// Both checks must pass, so hiding an item that is already hidden does nothing.
		return layout.Definition.IsHideable(item) && !layout.IsHidden(item);
	}


	public bool CanMove(
		SidebarItemKey item,
		int delta,
		Func<string, bool> isListed)
	{
		// Uses the same inputs as Move, so a true result means Move will accept this delta.
		return _layout.Current.CanMove(item, delta, _catalog.GetDynamicItemKeys(item.Group), isListed);
	}


	public void Move(
		SidebarItemKey item,
		int delta,
		Func<string, bool> isListed)
	{
		_layout.Update(_layout.Current.WithMoved(item, delta, _catalog.GetDynamicItemKeys(item.Group), isListed));
	}


	public void Hide(SidebarItemKey item)
	{
		if (!CanHide(item))
			return;

		// The layout is updated before _undoableItem is replaced, so the change event from this
		// update checks the previous item.
		_layout.Update(_layout.Current.WithHidden(item, isHidden: true));
		// Only the latest hidden item is tracked; a second hide replaces the first.
		_undoableItem = item;

		// SecurityElement.Escape XML-escapes the label before it goes into the notification text.
		var context = new NotificationContext(SecurityElement.Escape(_catalog.GetLabel(item.Key)))
		{
			// The closure captures item, so each undo restores its own item even after
			// _undoableItem has moved on.
			CustomAction = () =>
			{
				Undo(item);
				return Task.CompletedTask;
			}
		};

		_notifications.QueueNotification(CommonNotifications.SidebarItemHidden, context);
	}


	public void Dispose() => _layout.Changed -= OnLayoutChanged;


	private void Undo(SidebarItemKey item)
	{
		_layout.Update(_layout.Current.WithHidden(item, isHidden: false));
		// Closing goes by name, so every open hide notification is retired, not only this one.
		_notifications.CloseNotifications(CommonNotifications.SidebarItemHidden.Name, CloseSource.ProgrammaticInvalidation);
	}


	/// <summary>
	///     Whatever else unhid the item retires the notification instead of offering an undo that has nothing left to do.
	/// </summary>
	private void OnLayoutChanged(object sender, EventArgs e)
	{
		var item = _undoableItem;
		if (item is null || _layout.Current.IsHidden(item.Value))
			return;

		_undoableItem = null;
		_notifications.CloseNotifications(CommonNotifications.SidebarItemHidden.Name, CloseSource.ProgrammaticInvalidation);
	}
}
