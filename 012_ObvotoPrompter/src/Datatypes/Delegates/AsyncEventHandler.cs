namespace Obvoto.Prompter.Datatypes.Delegates;

/// <summary>
/// Async counterpart of <see cref="EventHandler{TEventArgs}"/>. Awaits all
/// registered handlers so subscribers can perform I/O without `async void`.
/// </summary>
public delegate Task AsyncEventHandler<TEventArgs>(object? sender, TEventArgs e);
