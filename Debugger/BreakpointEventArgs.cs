using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Contains BreakpointHit event status information.
	/// </summary>
	[Serializable]
	public class BreakpointEventArgs : System.EventArgs
	{
		/// <summary>
		/// Null when the engine breakpoint's location has no source segment.
		/// </summary>
		private CodeRange position = null;

		/// <summary>
		/// Provides a new instance of a BreakpointEventArgs class.
		/// </summary>
		/// <param name="position">The position of the breakpoint.</param>
		public BreakpointEventArgs(CodeRange position)
		{
			this.position = position;
		}

		/// <summary>
		/// Returns the position of the triggered breakpoint.
		/// </summary>
		public CodeRange Position
		{
			get { return position; }
		}
	}
}
