/*
 * Puts restarting the computer behind a single-method interface.
 */
namespace Obvoto.BaseClasses.WinUI.Wrappers;

public interface IWindowsRestartWrapper
{
    void RestartComputer();
}
