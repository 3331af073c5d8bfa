/*
 * Event delegate whose handlers return a Task, so raisers can await subscribers.
 */
namespace Obvoto.Prompter.Datatypes.Delegates;

public delegate Task AsyncEventHandler<TEventArgs>(object sender, TEventArgs e);
