using System;

/// <summary>
/// MarshalByRefObject, with InitializeLifetimeService returning null, keeps a remoted instance
/// alive with no lease expiry.
/// </summary>
public class Notifier : MarshalByRefObject
{
	private EventHandler<ActionEventArgs> actionRequested;

	public void AddActionRequested(EventHandler<ActionEventArgs> handler)
	{
		this.actionRequested = (EventHandler<ActionEventArgs>)Delegate.Combine(this.actionRequested, handler);
	}

	public void RemoveActionRequested(EventHandler<ActionEventArgs> handler)
	{
		this.actionRequested = (EventHandler<ActionEventArgs>)Delegate.Remove(this.actionRequested, handler);
	}

	protected void RaiseActionRequested(ActionEventArgs args)
	{
		if (this.actionRequested != null)
		{
			this.actionRequested(this, args);
		}
	}

	/// <summary>
	/// Handlers are offered the action first; if the event args report it handled, it does not run
	/// here, otherwise it runs on the calling thread.
	/// </summary>
	protected void RunAction(Action action, bool wait)
	{
		ActionEventArgs args = new ActionEventArgs(action, wait);
		this.RaiseActionRequested(args);
		if (!args.IsHandled())
		{
			action();
		}
	}

	protected void RunAction(Action action)
	{
		// The one-argument overload always passes wait as true.
		this.RunAction(action, true);
	}

	public override object InitializeLifetimeService()
	{
		return null;
	}
}
