using System.ComponentModel;
using System.Windows.Input;

namespace Obvoto.Studio.Common.Navigation;

/// <summary>
/// A live power state a navigation entry shows beside its name, with the command that toggles it.
/// Changes are raised through <see cref="INotifyPropertyChanged.PropertyChanged"/>.
/// </summary>
public interface INavigationPowerState : INotifyPropertyChanged
{
    bool IsPoweredOn { get; }

    bool CanTogglePower { get; }

    bool IsPowerToggleVisible { get; }

    ICommand TogglePowerCommand { get; }
}
