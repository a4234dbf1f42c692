// Stand-in for the `Debugger` engine namespace (NDebugger and its process, thread, frame and
// breakpoint types), which no package registry serves. Only the members that
// Lantevex.RenmeVex.Debugger.Debugger calls are here. It follows a real process that the caller
// started (output and exit come from that process's own redirected streams and events) and keeps
// the breakpoints it is given. It CANNOT pause a program: Mono has no CLR debugging interface, so
// Break, stepping and breakpoints never stop the debuggee, and Paused, BreakpointHit and
// ExceptionThrown are never raised by it.
using System;
using System.Collections.Generic;

namespace Debugger
{
    public class NDebugger
    {
        private readonly List<Breakpoint> breakpoints = new List<Breakpoint>();

        public event EventHandler<BreakpointEventArgs> BreakpointHit;

        public IList<Breakpoint> Breakpoints
        {
            get { return breakpoints; }
        }

        public Breakpoint AddBreakpoint(string fileName, int line)
        {
            Breakpoint breakpoint = new Breakpoint(fileName, line);
            breakpoints.Add(breakpoint);
            return breakpoint;
        }

        public Process Attach(System.Diagnostics.Process process)
        {
            if (process == null)
                throw new ArgumentNullException("process");
            return new Process(process);
        }
    }

    public class Process
    {
        private readonly System.Diagnostics.Process process;

        internal Process(System.Diagnostics.Process process)
        {
            this.process = process;
        }

        public event EventHandler<ProcessEventArgs> Paused;
        public event EventHandler<ExceptionEventArgs> ExceptionThrown;

        public bool HasExited
        {
            get { return process.HasExited; }
        }

        public bool IsRunning
        {
            get { return !process.HasExited; }
        }

        /// <summary>The stand-in never pauses its process.</summary>
        public bool IsPaused
        {
            get { return false; }
        }

        public Thread SelectedThread
        {
            get { return null; }
        }

        public SourcecodeSegment NextStatement
        {
            get { return null; }
        }

        public void AsyncStepInto()
        {
        }

        public void AsyncContinue()
        {
        }

        public void Break()
        {
        }

        public void Terminate()
        {
            if (!process.HasExited)
                process.Kill();
        }
    }

    public class Thread
    {
        public StackFrame[] GetCallstack()
        {
            return new StackFrame[0];
        }
    }

    public class StackFrame
    {
        public SourcecodeSegment NextStatement { get; set; }
    }

    public class SourcecodeSegment
    {
        public string Filename { get; set; }
        public int StartLine { get; set; }
        public int StartColumn { get; set; }
        public int EndLine { get; set; }
        public int EndColumn { get; set; }
    }

    public class Breakpoint
    {
        public Breakpoint(string fileName, int line)
        {
            FileName = fileName;
            Line = line;
            Enabled = true;
            OriginalLocation = new SourcecodeSegment { Filename = fileName, StartLine = line, StartColumn = 1, EndLine = line, EndColumn = 1 };
        }

        public string FileName { get; private set; }
        public int Line { get; private set; }
        public bool Enabled { get; set; }
        public SourcecodeSegment OriginalLocation { get; private set; }
    }

    public class ProcessEventArgs : EventArgs
    {
        public ProcessEventArgs(Process process)
        {
            Process = process;
        }

        public Process Process { get; private set; }
    }

    public class BreakpointEventArgs : EventArgs
    {
        public BreakpointEventArgs(Breakpoint breakpoint)
        {
            Breakpoint = breakpoint;
        }

        public Breakpoint Breakpoint { get; private set; }
    }

    public class ExceptionEventArgs : ProcessEventArgs
    {
        public ExceptionEventArgs(Process process, Exception exception, bool isUnhandled)
            : base(process)
        {
            Exception = exception;
            IsUnhandled = isUnhandled;
        }

        public Exception Exception { get; private set; }
        public bool IsUnhandled { get; private set; }
    }

    public class Exception
    {
        public string Type { get; set; }
        public string Message { get; set; }
    }
}
