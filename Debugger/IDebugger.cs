using System;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Provides debugging functionalities for RenmeVex applications.
	/// </summary>
	public interface IDebugger
    {
		#region Events

		/// <summary>
		/// Fires after the execution state of the debuggee has changed.
		/// </summary>
		event EventHandler<RuntimeStateEventArgs> RuntimeStateChanged;
		/// <summary>
		/// Fires after a breakpoint has been hit.
		/// </summary>
		event EventHandler<BreakpointEventArgs> BreakpointHit;
		/// <summary>
		/// Fires after an exception has been raised.
		/// </summary>
		event EventHandler<ExceptionEventArgs> ExceptionThrown;
		/// <summary>
		/// Fires after a text was written to console of debuggee.
		/// </summary>
		event EventHandler<ConsoleOutputEventArgs> ConsoleOutputReceived;

		#endregion
		#region Callstack
		/// <summary>
		/// Gets a list of elements. The last element is the top of the array.
		/// </summary>
		StackFrame[] CallStack { get; }
		#endregion
		#region isRunning, isPaused

		/// <summary>
		/// Determines whether the debuggee is running.
		/// </summary>
		/// <returns>True, if the debuggee is running; otherwise, False</returns>
		bool IsAlive();
		/// <summary>
		/// Determines whether the debuggee is running.
		/// </summary>
		/// <returns>True, if the debuggee is running; otherwise, False</returns>
		bool IsRunning();
		/// <summary>
		/// Determines whether the debuggee has been paused (e.g by breakpoint.)
		/// </summary>
		/// <returns>True, if the debuggee is paused; otherwise, False</returns>
		bool IsPaused();

		#endregion
		#region Control Process

		/// <summary>
		/// Starts the application and pauses on the first line.
		/// </summary>
		void Run();
		/// <summary>
		/// Executes the next line of code and pauses.
		/// </summary>
		void Step(StackFrame stackFrame);
		/// <summary>
		/// Pauses the debuggee.
		/// </summary>
		void Pause();
		/// <summary>
		/// Continue with debugging until the next breakpoint is hit or an exception occurs.
		/// </summary>
		void Continue();
		/// <summary>
		/// Kills the debugging process.
		/// </summary>
		void Kill();

		#endregion

		/// <summary>
		/// Registers a line range of user code; pauses are only reported when a frame falls inside
		/// one. Duplicates are ignored.
		/// </summary>
		void AddMyCodeDefinition(string fileName, int startLine, int endLine);

		#region Breakpoint update

		/// <summary>
		/// Adds a breakpoint if it not already exists.
		/// </summary>
		/// <param name="fileName">The name of the file where the breakpoint should be placed.</param>
		/// <param name="lineNumber">The number of the line where the breakpoint should be placed.</param>
		void AddBreakpoint(string fileName, int lineNumber);
		/// <summary>
		/// Removes an existing breakpoint.
		/// </summary>
		/// <param name="fileName">The name of the file where the breakpoint is placed.</param>
		/// <param name="lineNumber">The number of the line where the breakpoint is placed.</param>
		void RemoveBreakpoint(string fileName, int lineNumber);
		/// <summary>
		/// Removes all breakpoints.
		/// </summary>
		void ClearBreakpoints();
		#endregion
    }
}
