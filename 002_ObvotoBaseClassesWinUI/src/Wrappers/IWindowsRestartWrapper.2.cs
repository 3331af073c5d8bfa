/*
 * Contract with a single method that restarts the computer.
 */
namespace Obvoto.BaseClasses.WinUI.Wrappers;

public interface IWindowsRestartWrapper
{
    void RestartComputer();
}
