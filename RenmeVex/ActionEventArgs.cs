using System;

/// <summary>
/// Offers an action to the notifier's ActionRequested handlers; IsHandled tells whether one of them ran it.
/// No handler in the program takes an action over, so the notifier always runs it itself.
/// </summary>
public sealed class ActionEventArgs : EventArgs
{
	public ActionEventArgs(Action action, bool wait)
	{
	}

	public bool IsHandled()
	{
		return false;
	}
}
