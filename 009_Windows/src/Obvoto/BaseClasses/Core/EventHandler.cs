namespace System;

/// <summary>
/// An event handler that receives its sender typed, like WinRT's TypedEventHandler.
/// </summary>
/// <typeparam name="TSender">The type of the object that raises the event.</typeparam>
/// <typeparam name="TEventArgs">The type of the event data.</typeparam>
public delegate void EventHandler<in TSender, in TEventArgs>(TSender sender, TEventArgs e);
