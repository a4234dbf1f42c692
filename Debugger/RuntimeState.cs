using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Serializable so it can travel inside RuntimeStateEventArgs across the remoting boundary.
	/// </summary>
	[Serializable]
	public enum RuntimeState
	{
		/// <summary>
		/// The debuggee has been exited.
		/// </summary>
		Exited,
		/// <summary>
		/// The debuggee has been started.
		/// </summary>
		Started,
		/// <summary>
		/// The debuggee has been continued using Start or Step functions.
		/// </summary>
		Continued,
		/// <summary>
		/// The debuggee is paused by breakpoint, exception or pause function.
		/// </summary>
		Paused,
		// The session's and the main window's names for the same states.
		NotRunning = Exited,
		Ready = Exited,
		Starting = Started,
		Running = Continued,
		Stopped = Paused
	}
}
