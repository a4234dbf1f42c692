using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Contains RuntimeStateChanged event status information.
	/// </summary>
	[Serializable]
	public class RuntimeStateEventArgs : System.EventArgs
	{
		/// <summary>
		/// Defaults to Exited, but the constructor always overwrites it.
		/// </summary>
		private RuntimeState runtimeState = RuntimeState.Exited;

		/// <summary>
		/// Provides a new instance of a RuntimeStateEventArgs class.
		/// </summary>
		/// <param name="runtimeState">The new execution state.</param>
		public RuntimeStateEventArgs(RuntimeState runtimeState)
		{
			this.runtimeState = runtimeState;
		}

		/// <summary>
		/// Returns the new execution state.
		/// </summary>
		public RuntimeState RuntimeState
		{
			get { return runtimeState; }
		}
	}
}
