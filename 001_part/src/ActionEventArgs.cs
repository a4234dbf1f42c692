using System;

/// <summary>
/// Offers an action to a handler (the window, which runs it on its own thread); a handler that runs
/// it marks it handled, so the notifier does not run it again.
/// </summary>
public sealed class ActionEventArgs : EventArgs
{
	private readonly Action action;
	private readonly bool wait;
	private bool handled;

	public ActionEventArgs(Action action, bool wait)
	{
		this.action = action;
		this.wait = wait;
	}

	public Action GetAction()
	{
		return action;
	}

	/// <summary>
	/// Whether the caller waits for the action to finish (Invoke rather than BeginInvoke).
	/// </summary>
	public bool GetWait()
	{
		return wait;
	}

	public void SetHandled(bool value)
	{
		handled = value;
	}

	public bool bdk()
	{
		return handled;
	}
}
