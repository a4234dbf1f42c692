using System;
using System.IO;
using System.Linq;
using Lantevex.RenmeVex.Debugger;

/// <summary>
/// The rest of DebugSession: stepping through IDebugger, the run service calls of the main window and the editor, and the launcher that cleans up after the runtime host.
/// </summary>
public sealed partial class DebugSession {
    public void Step() {
        if(IsDebuggerLifeValid()) {
            try {
                // The stack is read again only when no frame lies in the user's code.
                _debugger.Step(GetTopStackFrame() ?? _debugger.CallStack.FirstOrDefault());
            }
            catch { }
        }
    }

    public void Pause() {
        if(IsDebuggerLifeValid()) {
            try {
                _debugger.Pause();
            }
            catch { }
        }
    }

    public void Continue() {
        if(IsDebuggerLifeValid()) {
            try {
                _debugger.Continue();
            }
            catch { }
        }
    }

    /// <summary>
    /// True when a line of the generated file lies in the user's section, so a compiler error there can be shown
    /// at the user's line (the line minus GetLineOffset).
    /// </summary>
    public bool IsInUserCode(string fileName, int line) {
        return !string.IsNullOrEmpty(fileName) && MapCodeRange(new CodeRange(fileName, line, 0, line, 0)) != null;
    }

    public RuntimeState GetRuntimeState() { return _runtimeState; }

    private sealed partial class ThreadLauncher {
        /// <summary>
        /// Removes the work folder of a finished run. The runtime host may still hold its files for a moment
        /// after it exits, so a few tries are made; a folder that stays locked is left for the next Start.
        /// </summary>
        public void Run() {
            for(int i = 0; i < 10 && !string.IsNullOrEmpty(WorkingDirectory) && Directory.Exists(WorkingDirectory); i++) {
                try {
                    Directory.Delete(WorkingDirectory, true);
                }
                catch {
                    System.Threading.Thread.Sleep(300);
                }
            }
        }
    }
}
