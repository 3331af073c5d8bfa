/*
 * Navigation entry that also raises property-change notifications and carries an observable
 * collection of menu actions.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Helper;

namespace Obvoto.BaseClasses.WinUI.DataTypes;

public interface INavigationHeaderEntry : INavigationEntry, INotifyPropertyChanged
{
    public ObservableCollection<IMenuItem> Actions { get; }
}
