using System;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Debugger;

namespace Lantevex.RenmeVex.Debugger
{
	/// <summary>
	/// Provides debugging functionalities for RenmeVex applications.
	/// </summary>
	public class Debugger : MarshalByRefObject, IDebugger
	{
		/// <summary>
		/// Control used to marshal calls to the debugger engine onto its UI thread; it is null when
		/// built with the one-argument constructor, and then the calls run on the calling thread.
		/// </summary>
		private Control _ctl;

		private string _fileName = string.Empty;
		private global::Debugger.Process _process = null;
		private global::Debugger.NDebugger _debugger = null;

		private List<StackFrame> _stackFrames = new List<StackFrame>();
		private List<Breakpoint> _breakpoints = new List<Breakpoint>();
		/// <summary>
		/// Ranges registered through AddMyCodeDefinition; a pause only reaches the host when a
		/// captured frame lies inside one of them.
		/// </summary>
		private List<CodeRange> _myCode = new List<CodeRange>();

		/// <summary>
		/// Runs the engine call through the control when there is one, else on the calling thread.
		/// </summary>
		private void Invoke(Action action)
		{
			if (_ctl != null)
				_ctl.Invoke(action);
			else
				action();
		}

		#region Constructors
		public Debugger(string fileName, Control ctl)
		{
			_ctl = ctl;
			_fileName = fileName;
		}
		public Debugger(string fileName) 
            : this(fileName, null)
		{
		}
		#endregion

		#region Events
		/// <summary>
		/// Backing delegates behind explicit add/remove accessors; each On method checks for null
		/// so firing with no subscriber is a no-op.
		/// </summary>
		private EventHandler<RuntimeStateEventArgs> RuntimeStateChangedHandler;
		public event EventHandler<RuntimeStateEventArgs> RuntimeStateChanged 
		{ 
			add { RuntimeStateChangedHandler += value; } 
			remove { RuntimeStateChangedHandler -= value; }
		}

		private EventHandler<BreakpointEventArgs> BreakpointHitHandler;
		public event EventHandler<BreakpointEventArgs> BreakpointHit 
		{
			add { BreakpointHitHandler += value; }
			remove { BreakpointHitHandler -= value; }
		}

		private EventHandler<ExceptionEventArgs> ExceptionThrownHandler;
		public event EventHandler<ExceptionEventArgs> ExceptionThrown 
		{
			add { ExceptionThrownHandler += value; }
			remove { ExceptionThrownHandler -= value; }
		}

		private EventHandler<ConsoleOutputEventArgs> ConsoleOutputReceivedHandler;
		public event EventHandler<ConsoleOutputEventArgs> ConsoleOutputReceived 
		{
			add { ConsoleOutputReceivedHandler += value; }
			remove { ConsoleOutputReceivedHandler -= value; }
		}
		#endregion

		#region On Event
		protected void OnRuntimeStateChanged(RuntimeState runtimeState)
		{
			if (RuntimeStateChangedHandler != null)
			{
				RuntimeStateChangedHandler(this, new RuntimeStateEventArgs(runtimeState));
			}
		}

		protected void OnBreakpointHit(CodeRange position)
		{
			if (BreakpointHitHandler != null)
			{
				BreakpointHitHandler(this, new BreakpointEventArgs(position));
			}
		}

		protected void OnExceptionThrown(ExceptionInfo exceptionInfo)
		{
			if (ExceptionThrownHandler != null)
			{
				ExceptionThrownHandler(this, new ExceptionEventArgs(exceptionInfo));
			}
		}

		protected void OnConsoleOutputReceived(string text)
		{
			if (ConsoleOutputReceivedHandler != null)
			{
				ConsoleOutputReceivedHandler(this, new ConsoleOutputEventArgs(text));
			}
		}
		#endregion


		/// <summary>
		/// Gets a list of elements. The last element is the top of the array.
		/// </summary>
		public StackFrame[] CallStack
		{
			get 
			{
				if (IsPaused())
					return _stackFrames.ToArray();
				else
					return new StackFrame[0];
			}
		}
		#region isRunning, isPaused
		/// <summary>
		/// Determines whether the debuggee is running.
		/// </summary>
		/// <returns>True, if the debuggee is running; otherwise, False</returns>
		public bool IsAlive()
		{
			if (_process == null || _process.HasExited) return false;

			return true;
		}
		/// <summary>
		/// Determines whether the debuggee is running.
		/// </summary>
		/// <returns>True, if the debuggee is running; otherwise, False</returns>
		public bool IsRunning()
		{
			return (IsAlive() && _process.IsRunning);
		}
		/// <summary>
		/// Determines whether the debuggee has been paused (e.g by breakpoint.)
		/// </summary>
		/// <returns>True, if the debuggee is paused; otherwise, False</returns>
		public bool IsPaused()
		{
			return (IsAlive() && _process.IsPaused);
		}
		#endregion
		/// <summary>
		/// Syncs the engine's breakpoints with _breakpoints: every engine breakpoint is disabled,
		/// then ones matching by file and line are re-enabled and missing ones added. Removed
		/// breakpoints therefore stay in the engine disabled instead of being deleted.
		/// </summary>
		private void UpdateBreakpoints()
		{
			// mark all breakpoints as disabled
			foreach (global::Debugger.Breakpoint dbgBreak in _debugger.Breakpoints)
			{
				dbgBreak.Enabled = false;
			}

			// enable existing breakpoints or add new breakpoints
			foreach (Breakpoint breakpoint in _breakpoints)
			{
				bool found = false;
				foreach (global::Debugger.Breakpoint dbgBreakpoint in _debugger.Breakpoints)
				{
					if (dbgBreakpoint.FileName == breakpoint.FileName 
						&& dbgBreakpoint.Line == breakpoint.LineNumber)
					{
						found = true;
						dbgBreakpoint.Enabled = true;
						break;
					}	
				}
				if (!found)
					_debugger.AddBreakpoint(breakpoint.FileName, breakpoint.LineNumber);
			}
		}

		/// <summary>
		/// A failed attach leaves _process null, which Run checks to kill the started process.
		/// </summary>
		private void Attach(System.Diagnostics.Process proc)
		{
			try
			{
				_process = _debugger.Attach(proc);
			}
			catch
			{
				_process = null;
			}
		}

		#region Events

		private void _process_Exited(object sender, System.EventArgs e)
		{
			OnRuntimeStateChanged(RuntimeState.Exited);
		}

		private void process_OutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
			if (e.Data != null)
			{
				// Re-decodes the line read in the system default encoding as UTF-8, so the
				// debuggee's UTF-8 output reaches the host as intended text.
				byte[] bytes = Encoding.Default.GetBytes(e.Data);
				string result = Encoding.UTF8.GetString(bytes);			

				OnConsoleOutputReceived(result);
			}
		}

		private void process_ErrorDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
		{
		}

		/// <summary>
		/// Returns null for a null segment, so callers must handle frames or positions with no
		/// source mapping.
		/// </summary>
		private CodeRange CreateCodeRange(SourcecodeSegment segment)
		{
			if (segment != null)
			{
				return new CodeRange(
					segment.Filename,
					segment.StartLine, 
					segment.StartColumn, 
					segment.EndLine, 
					segment.EndColumn);
			}

			return null;
		}

		/// <summary>
		/// Rebuilds the call stack on every pause, keeping only frames with source; the stored
		/// index is the engine's frame index, so it can skip numbers where frames were dropped.
		/// </summary>
		private void _process_Paused(object sender, ProcessEventArgs e)
		{
			// Update callstack
			_stackFrames.Clear();
			if (e.Process.SelectedThread != null)
			{
				global::Debugger.StackFrame[] callStack = e.Process.SelectedThread.GetCallstack();
				for (int i = 0; i < callStack.Length; i++)
				{
					CodeRange cr = CreateCodeRange(callStack[i].NextStatement);
					if (cr != null)
						_stackFrames.Add(new Lantevex.RenmeVex.Debugger.StackFrame(cr, i));
				}
			}

			// Check, if we are within my code.
			bool isMyCode = false;
			if (e.Process.NextStatement != null)
			{
				foreach(Lantevex.RenmeVex.Debugger.StackFrame sf in _stackFrames)
					if (_myCode.Find(cr => sf.Position.FileName == cr.FileName 
                        && sf.Position.StartLine >= cr.StartLine 
						&& sf.Position.EndLine <= cr.EndLine) != null)
					{
						isMyCode = true;
						break;
					}
			}

			// Pauses outside user code are never reported and the process is resumed at once, so
			// stepping or breaking in other code runs on until user code is reached.
			if (isMyCode)
			{
				// Halt debugger
				OnRuntimeStateChanged(RuntimeState.Paused);
			}
			else
			{
				// Continue
				Continue();
			}
		}

		private void NDebugger_ExceptionThrown(object sender, global::Debugger.ExceptionEventArgs e)
		{
			if (e.IsUnhandled)
			{
                    // The position is null when the process has no current statement.
                    ExceptionInfo exceptionInfo =
					new ExceptionInfo(
						CreateCodeRange(e.Process.NextStatement),
						e.Exception.Type,
						e.Exception.Message);

				OnExceptionThrown(exceptionInfo);
			}
		}

		private void NDebugger_BreakpointHit(object sender, global::Debugger.BreakpointEventArgs e)
		{
			OnBreakpointHit(CreateCodeRange(e.Breakpoint.OriginalLocation));
		}
		#endregion

		#region Control Process

		/// <summary>
		/// Starts the application and pauses on the first line.
		/// </summary>
		public void Run()
		{
			// Already running
			if (IsAlive())
				return;

			// Started is raised before the file check, so a missing file yields Started followed
			// directly by Exited.
			OnRuntimeStateChanged(RuntimeState.Started);

			// Init debugger
			if (!File.Exists(_fileName))
			{
				OnRuntimeStateChanged(RuntimeState.Exited);
				return;
			}

			// Breakpoints are pushed to the new engine before the process starts so they are in
			// place once attached.
			_debugger = new global::Debugger.NDebugger();
			UpdateBreakpoints();

			// Start exe
			System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = _fileName;
			process.StartInfo.WorkingDirectory = Directory.GetCurrentDirectory();
			// Output and error are redirected to feed ConsoleOutputReceived; UseShellExecute must
			// be false for redirection to work.
			process.StartInfo.RedirectStandardOutput = true;
			process.StartInfo.RedirectStandardError = true;
			process.StartInfo.RedirectStandardInput = true;
			process.StartInfo.CreateNoWindow = true;
			process.StartInfo.UseShellExecute = false;
			// Exited is only raised because EnableRaisingEvents is set.
			process.Exited += _process_Exited;
			process.EnableRaisingEvents = true;
			process.OutputDataReceived += process_OutputDataReceived;
			process.ErrorDataReceived += process_ErrorDataReceived;
			process.Start();
			// Nothing is ever typed into the debuggee, so its input is closed: a read gets end of
			// input instead of waiting forever.
			process.StandardInput.Close();
			process.BeginOutputReadLine();
			process.BeginErrorReadLine();

			// Free windows messages
			System.Windows.Forms.Application.DoEvents();
			System.Threading.Thread.Sleep(0);

			// Attach to this process
			Attach(process);

			if (_process == null)
			{
                // Attaching failed, so the started process is killed rather than left running
                // undebugged; no state change is raised here.
                if (process != null)
                    process.Kill();
				return;
			}			
			else
			{
                // Append event handler
                _debugger.BreakpointHit += NDebugger_BreakpointHit;
                _process.ExceptionThrown += NDebugger_ExceptionThrown;
                _process.Paused += _process_Paused;
			}
		}
		/// <summary>
		/// Executes the next line of code and pauses.
		/// </summary>
		public void Step(Lantevex.RenmeVex.Debugger.StackFrame stackFrame)
		{
			// The frame must come from the current pause; any other frame, or a call while not
			// paused, is ignored. The frame only gates the call, and the step is always a step
			// into.
			if (IsPaused() && _stackFrames.Contains(stackFrame))
			{
				OnRuntimeStateChanged(RuntimeState.Continued);

				Invoke(new Action(delegate(){ UpdateBreakpoints(); }));

				// Engine failures during stepping are swallowed; the Continued state has already
				// been raised.
				try
				{
					Invoke(new Action(delegate(){
					_process.AsyncStepInto();
					}));
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Pauses the debuggee.
		/// </summary>
		public void Pause()
		{
			// Pause is only acted on while running; a finished Break surfaces through
			// _process_Paused, not here.
			if (IsRunning())
			{
				try
				{
					Invoke(new Action(delegate(){_process.Break();}));
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Continue with debugging until the next breakpoint is hit or an exception occurs.
		/// </summary>
		public void Continue()
		{
			// Also called from _process_Paused to skip pauses outside user code.
			if (IsPaused())
			{
				OnRuntimeStateChanged(RuntimeState.Continued);

				Invoke(new Action(delegate(){UpdateBreakpoints();}));

				try
				{
					Invoke(new Action(delegate(){_process.AsyncContinue();}));
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Kills the debugging process.
		/// </summary>
		public void Kill()
		{
			if (IsAlive())
			{
				try
				{
					Invoke(new Action(delegate() {
					_process.Terminate();
					}));
				}
				catch
				{
				}
			}
		}
		#endregion


		/// <summary>
		/// The range covers whole lines; columns are fixed at 1, and duplicates of the same file
		/// and lines are ignored.
		/// </summary>
		public void AddMyCodeDefinition(string fileName, int startLine, int endLine)
		{
            if (_myCode.Find(cr => cr.FileName == fileName && cr.StartLine == startLine && cr.EndLine == endLine) == null)
			{
				_myCode.Add(new CodeRange(fileName, startLine, 1, endLine, 1));
			}
		}
		#region Breakpoint update
		/// <summary>
		/// Adds a breakpoint if it not already exists.
		/// </summary>
		/// <param name="fileName">The name of the file where the breakpoint should be placed.</param>
		/// <param name="lineNumber">The number of the line where the breakpoint should be placed.</param>
		public void AddBreakpoint(string fileName, int lineNumber)
		{
			// Breakpoints are unique by file and line; the engine is only touched while the
			// process is running, otherwise Run or the next resume applies the list.
			if (_breakpoints.Find(bpt => bpt.FileName == fileName && bpt.LineNumber == lineNumber) == null)
			{
				_breakpoints.Add(new Breakpoint(fileName, lineNumber));

				if (IsRunning())
				{
					Invoke(new Action(delegate(){UpdateBreakpoints();}));
				}
			}
		}
		/// <summary>
		/// Removes an existing breakpoint.
		/// </summary>
		/// <param name="fileName">The name of the file where the breakpoint is placed.</param>
		/// <param name="lineNumber">The number of the line where the breakpoint is placed.</param>
		public void RemoveBreakpoint(string fileName, int lineNumber)
		{
			if (_breakpoints.RemoveAll(bpt => bpt.FileName == fileName && bpt.LineNumber == lineNumber) > 0)
			{
				if (IsRunning())
					Invoke(new Action(delegate(){UpdateBreakpoints();}));
			}
		}
		/// <summary>
		/// Removes all breakpoints.
		/// </summary>
		public void ClearBreakpoints()
		{
			_breakpoints.Clear();

			// Like Add and Remove, the engine is updated through the control.
			if (IsRunning()) Invoke(new Action(delegate(){UpdateBreakpoints();}));
		}
		#endregion


		/// <summary>
		/// Initializes (overridden) the lifetime service for this MarshalByRefObject object
		/// to infinite. If the debugger is destroyed, the debugee is killed.
		/// </summary>
		/// <returns>Null.</returns>
		public override object InitializeLifetimeService()
		{
			// Null gives the remoted object an infinite lease so it is not collected between host
			// calls.
			return null;
		}
		/// <summary>
		/// Part of the three phase finalization process: Cleanup managed resources defined
		/// in Debugger class.
		/// </summary>
		~Debugger()
		{
			// Kill needs a live process; exceptions from the Invoke are swallowed.
			Kill();
		}
	}
}
