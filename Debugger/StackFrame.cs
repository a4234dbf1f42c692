using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Represents a frame within a call stack.
	/// </summary>
	public class StackFrame : MarshalByRefObject
	{
		/// <summary>
		/// Source position of the frame's next statement.
		/// </summary>
		private CodeRange _position = null;
		/// <summary>
		/// Index in the engine's call stack; frames without source are dropped, so indices may be
		/// non-contiguous.
		/// </summary>
		private int _index = -1;

		/// <summary>
		/// Represents a new instance of a StackFrame.
		/// </summary>
		/// <param name="position">The exact position within the frame.</param>
		/// <param name="index">The index of the frame within the call stack.</param>
		public StackFrame(CodeRange position, int index)
		{
			_position = position;
			_index = index;
		}

		/// <summary>
		/// Gets the position interval within the source code file which represents this frame.
		/// </summary>
		public CodeRange Position { get { return _position; } }
		/// <summary>
		/// Gets the index of this frame within the call stack. The last element's index is highest.
		/// </summary>
		public int Index { get { return _index; } }

		/// <summary>
		/// Initializes (overridden) the lifetime service for this MarshalByRefObject object
		/// to infinite, so that the remote object does not get destroyed.
		/// </summary>
		/// <returns>Null.</returns>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
