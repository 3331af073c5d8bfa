/*
 * Factory contract whose single method returns a PrompterWindowController.
 */
namespace Obvoto.Prompter.Controller;

internal interface IPrompterWindowFactory
{
    public PrompterWindowController Create();
}
