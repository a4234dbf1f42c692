/*
 * Runs a generated project and relays its debugger to the rest of the application. Start writes
 * the project files through ProjectLaunchConfig and compiles them with BuildSession. It then
 * either launches an external host process, or creates an in-process debugger and attaches it with
 * SetDebugger. Breakpoints are kept in user-facing line numbers and shifted by the line offset
 * when sent to the debugger; positions coming back from debugger events are shifted the other way
 * by MapCodeRange, and become null when they fall outside the user's lines. Each debugger event
 * reaches a Handle method, which updates the cached state or status and re-raises it to
 * subscribers registered through the Add and Remove handler methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Lantevex.RenmeVex.Debugger;

public sealed partial class DebugSession : MarshalByRefObject {
    /// <summary>
    /// Host process used only in the external mode. Once assigned it stays set, and IsRunning then
    /// judges by it instead of by the debugger.
    /// </summary>
    private System.Diagnostics.Process _runtimeProcess;
    /// <summary>
    /// May be a local object or a remoting proxy. IsDebuggerLifeValid is checked before each use,
    /// so a dead proxy is treated like no debugger.
    /// </summary>
    private IDebugger _debugger;
    private ProjectLaunchConfig _launchConfig;
    private BuildSession _buildSession;
    /// <summary>
    /// Empty until the first Start replaces it with the work folder. The assembly path, the
    /// user-code file path and the stack-frame filter are all built from it.
    /// </summary>
    private string _projectFolder = string.Empty;
    private int _codeOffset = 0;
    /// <summary>
    /// Set for the duration of Start, so a nested or repeated call returns at once.
    /// </summary>
    private bool _starting = false;
    /// <summary>
    /// Last state passed to SetRuntimeState. IsActive and IsAtBreak read this cache instead of
    /// asking the debugger.
    /// </summary>
    private RuntimeState _runtimeState = RuntimeState.NotRunning;

    /// <summary>
    /// Backing delegates for the handler methods below. They change only through the
    /// compare-and-swap loops and are invoked by the On methods.
    /// </summary>
    private EventHandler _runStarting;
    private EventHandler<MessageEventArgs> _statusChanged;
    private EventHandler<CodeRangeEventArgs> _currentLineChanged;
    private EventHandler<RuntimeStateEventArgs> _runtimeStateChanged;
    private EventHandler<BreakpointEventArgs> _breakpointHit;
    private EventHandler<ExceptionEventArgs> _exceptionThrown;
    private EventHandler<ConsoleOutputEventArgs> _consoleOutputReceived;
    /// <summary>
    /// Breakpoints in user-facing coordinates. They are kept even with no debugger, so SetDebugger
    /// can replay them onto a new one.
    /// </summary>
    private List<Breakpoint> _breakpoints = new List<Breakpoint>();

    /// <summary>
    /// Passed to the build and read by RunClrProcess, so a change applies from the next Start.
    /// </summary>
    private DebugMode _debugMode = DebugMode.Integrated;

    /// <summary>
    /// Both dependencies are required up front; a null one throws ArgumentNullException before any
    /// field is set.
    /// </summary>
    public DebugSession(ProjectLaunchConfig launchConfig, BuildSession buildSession) {
        if(launchConfig == null) {
            throw new ArgumentNullException(StringTable.Lookup(-2117093610));
        }
        if(buildSession == null) {
            throw new ArgumentNullException(StringTable.Lookup(-2117093530));
        }
        _launchConfig = launchConfig;
        _buildSession = buildSession;
    }

    /// <summary>
    /// A non-null local debugger counts as alive. For a remoting proxy, the ToString call is a
    /// probe: a RemotingException means the remote side is gone and the method returns false, while
    /// any other exception is not caught here.
    /// </summary>
    private bool IsDebuggerLifeValid() {
        if(_debugger != null) {
            if(System.Runtime.Remoting.RemotingServices.IsTransparentProxy(_debugger)) {
                try {
                    _debugger.ToString();
                }
                catch(System.Runtime.Remoting.RemotingException) {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    #region Events
    /// <summary>
    /// Adds without a lock. The current delegate is read, combined with the new handler, and
    /// written back only if the field still holds what was read. If another thread changed it in
    /// between, CompareExchange returns the newer value and the loop retries from it. Adding null
    /// leaves the list unchanged.
    /// </summary>
    public void AddStartingHandler(EventHandler handler) {
        EventHandler original_handler = _runStarting;
        EventHandler assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler new_handlers = (EventHandler)Delegate.Combine(assumed_handler, handler);
            original_handler = System.Threading.Interlocked.CompareExchange(ref _runStarting, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    /// <summary>
    /// Same loop with Delegate.Remove, which drops the last matching entry. Removing a handler that
    /// is not subscribed leaves the field as it was, and removing the only one sets it to null.
    /// </summary>
    public void RemoveStartingHandler(EventHandler handler) {
        EventHandler original_handler = _runStarting;
        EventHandler assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler new_handlers = (EventHandler)Delegate.Remove(assumed_handler, handler);
            original_handler = System.Threading.Interlocked.CompareExchange(ref _runStarting, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    /// <summary>
    /// This and every later Add and Remove method repeats the same loop on its own delegate field.
    /// </summary>
    public void AddStatusHandler(EventHandler<MessageEventArgs> handler) {
        EventHandler<MessageEventArgs> original_handler = _statusChanged;
        EventHandler<MessageEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<MessageEventArgs> new_handlers =
                (EventHandler<MessageEventArgs>)Delegate.Combine(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _statusChanged, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void RemoveStatusHandler(EventHandler<MessageEventArgs> handler) {
        EventHandler<MessageEventArgs> original_handler = _statusChanged;
        EventHandler<MessageEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<MessageEventArgs> new_handlers =
                (EventHandler<MessageEventArgs>)Delegate.Remove(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _statusChanged, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void AddCurrentLineHandler(EventHandler<CodeRangeEventArgs> handler) {
        EventHandler<CodeRangeEventArgs> original_handler = _currentLineChanged;
        EventHandler<CodeRangeEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<CodeRangeEventArgs> new_handlers =
                (EventHandler<CodeRangeEventArgs>)Delegate.Combine(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _currentLineChanged, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void RemoveCurrentLineHandler(EventHandler<CodeRangeEventArgs> handler) {
        EventHandler<CodeRangeEventArgs> original_handler = _currentLineChanged;
        EventHandler<CodeRangeEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<CodeRangeEventArgs> new_handlers =
                (EventHandler<CodeRangeEventArgs>)Delegate.Remove(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _currentLineChanged, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void AddStateHandler(EventHandler<RuntimeStateEventArgs> handler) {
        EventHandler<RuntimeStateEventArgs> original_handler = _runtimeStateChanged;
        EventHandler<RuntimeStateEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<RuntimeStateEventArgs> new_handlers =
                (EventHandler<RuntimeStateEventArgs>)Delegate.Combine(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _runtimeStateChanged, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void RemoveStateHandler(EventHandler<RuntimeStateEventArgs> handler) {
        EventHandler<RuntimeStateEventArgs> original_handler = _runtimeStateChanged;
        EventHandler<RuntimeStateEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<RuntimeStateEventArgs> new_handlers =
                (EventHandler<RuntimeStateEventArgs>)Delegate.Remove(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _runtimeStateChanged, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void AddBreakpointHitHandler(EventHandler<BreakpointEventArgs> handler) {
        EventHandler<BreakpointEventArgs> original_handler = _breakpointHit;
        EventHandler<BreakpointEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<BreakpointEventArgs> new_handlers =
                (EventHandler<BreakpointEventArgs>)Delegate.Combine(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _breakpointHit, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void RemoveBreakpointHitHandler(EventHandler<BreakpointEventArgs> handler) {
        EventHandler<BreakpointEventArgs> original_handler = _breakpointHit;
        EventHandler<BreakpointEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<BreakpointEventArgs> new_handlers =
                (EventHandler<BreakpointEventArgs>)Delegate.Remove(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _breakpointHit, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void AddExceptionHandler(EventHandler<ExceptionEventArgs> handler) {
        EventHandler<ExceptionEventArgs> original_handler = _exceptionThrown;
        EventHandler<ExceptionEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<ExceptionEventArgs> new_handlers =
                (EventHandler<ExceptionEventArgs>)Delegate.Combine(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _exceptionThrown, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void RemoveExceptionHandler(EventHandler<ExceptionEventArgs> handler) {
        EventHandler<ExceptionEventArgs> original_handler = _exceptionThrown;
        EventHandler<ExceptionEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<ExceptionEventArgs> new_handlers =
                (EventHandler<ExceptionEventArgs>)Delegate.Remove(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _exceptionThrown, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void AddConsoleOutputHandler(EventHandler<ConsoleOutputEventArgs> handler) {
        EventHandler<ConsoleOutputEventArgs> original_handler = _consoleOutputReceived;
        EventHandler<ConsoleOutputEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<ConsoleOutputEventArgs> new_handlers =
                (EventHandler<ConsoleOutputEventArgs>)Delegate.Combine(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _consoleOutputReceived, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }

    public void RemoveConsoleOutputHandler(EventHandler<ConsoleOutputEventArgs> handler) {
        EventHandler<ConsoleOutputEventArgs> original_handler = _consoleOutputReceived;
        EventHandler<ConsoleOutputEventArgs> assumed_handler;
        do {
            assumed_handler = original_handler;
            EventHandler<ConsoleOutputEventArgs> new_handlers =
                (EventHandler<ConsoleOutputEventArgs>)Delegate.Remove(assumed_handler, handler);
            original_handler =
                System.Threading.Interlocked.CompareExchange(ref _consoleOutputReceived, new_handlers, assumed_handler);
        } while(original_handler != assumed_handler);
    }
    #endregion Events

    /// <summary>
    /// An external host process, if one was ever started, decides the answer on its own. Otherwise
    /// a live debugger is asked, and any error from IsAlive counts as not running.
    /// </summary>
    public bool IsRunning() {
        if(_runtimeProcess != null) {
            return !_runtimeProcess.HasExited;
        }
        if(IsDebuggerLifeValid()) {
            try {
                return _debugger.IsAlive();
            }
            catch { }
        }
        return false;
    }

    /// <summary>
    /// Needs both a debugger that passes the life check and a cached state of Starting or Running.
    /// While Start is building, the debugger field is cleared, so this is false then.
    /// </summary>
    public bool IsActive() {
        return IsDebuggerLifeValid() && (_runtimeState == RuntimeState.Starting || _runtimeState == RuntimeState.Running);
    }

    /// <summary>
    /// True only while the cached state is Stopped, as last reported through
    /// HandleRuntimeStateChanged.
    /// </summary>
    public bool IsAtBreak() {
        return IsDebuggerLifeValid() && _runtimeState == RuntimeState.Stopped;
    }

    /// <summary>
    /// Stops at most one target: the debugger when it is alive, else the external process when it
    /// has not exited. Errors from the kill calls are swallowed, and Stop itself does not change
    /// the cached state.
    /// </summary>
    public void Stop() {
        if(IsDebuggerLifeValid() && _debugger.IsAlive()) {
            OnStatusChanged(StringTable.Lookup(-2117093988));
            try {
                _debugger.Kill();
            }
            catch {}
        }
        else if(_runtimeProcess != null && !_runtimeProcess.HasExited) {
            OnStatusChanged(StringTable.Lookup(-2117093988));
            try {
                _runtimeProcess.Kill();
            }
            catch {}
        }
    }

    /// <summary>
    /// A second request for the same file and line is ignored. The breakpoint is stored before it
    /// is sent; a failure to send is swallowed, but the entry stays and is replayed by the next
    /// SetDebugger.
    /// </summary>
    public void AddBreakpoint(string fileName, int lineNumber) {
        if(_breakpoints.Find(bp => bp.FileName == fileName && bp.LineNumber == lineNumber) == null) {
            _breakpoints.Add(new Breakpoint(fileName, lineNumber));
            if(IsDebuggerLifeValid()) {
                try {
                    int properLineNumber = lineNumber;
                    // Only the generated user-code file, matched by its relative name ignoring
                    // case, is shifted by the line offset. Other files are sent with their own
                    // line numbers.
                    if(fileName.ToLower() == AppConstants.TemplatesIndexPath.ToLower()) {
                        properLineNumber += GetLineOffset();
                    }
                    _debugger.AddBreakpoint(fileName, properLineNumber);
                }
                catch {}
            }
        }
    }

    /// <summary>
    /// Nothing happens when no matching breakpoint was recorded, so the debugger is told only about
    /// breakpoints this session added.
    /// </summary>
    public void RemoveBreakpoint(string fileName, int lineNumber) {
        Breakpoint bookmark = _breakpoints.Find(bp => bp.FileName == fileName && bp.LineNumber == lineNumber);
        if(bookmark != null) {
            _breakpoints.Remove(bookmark);
            if(IsDebuggerLifeValid()) {
                try {
                    int properLineNumber = lineNumber;
                    if(fileName.ToLower() == AppConstants.TemplatesIndexPath.ToLower()) {
                        properLineNumber += GetLineOffset();
                    }
                    _debugger.RemoveBreakpoint(fileName, properLineNumber);
                }
                catch {}
            }
        }
    }

    /// <summary>
    /// The local list is emptied even if the debugger call fails.
    /// </summary>
    public void ClearBreakpoints() {
        _breakpoints.Clear();
        if(IsDebuggerLifeValid()) {
            try {
                _debugger.ClearBreakpoints();
            }
            catch {}
        }
    }

    /// <summary>
    /// Before the first Start the folder is empty, and Path.Combine returns the relative data path
    /// alone.
    /// </summary>
    public string GetDebugAssemblyPath() {
        return Path.Combine(_projectFolder, AppConstants.TemplatesDataPath);
    }

    public int GetLineOffset() {
        return _codeOffset;
    }

    public void SetLineOffset(int offset) {
        _codeOffset = offset;
    }

    /// <summary>
    /// First generated line holding user code; offset 12 gives 13.
    /// </summary>
    public int GetFirstLine() {
        return GetLineOffset() + 1;
    }

    public int GetLastLine() {
        return GetLineOffset() + HelpService.GetLineCount(_launchConfig.GetMiddle());
    }

    #region protected event raft
    /// <summary>
    /// Handlers run synchronously on whichever thread calls this, which for relayed events is the
    /// thread the debugger raised them on.
    /// </summary>
    protected void OnStarting() {
        if(_runStarting != null) {
            _runStarting(this, EventArgs.Empty);
        }
    }

    protected void OnStatusChanged(string message) {
        if(_statusChanged != null) {
            _statusChanged(this, new MessageEventArgs(message));
        }
    }

    /// <summary>
    /// The cache is written before handlers run, so a handler that calls IsActive or IsAtBreak sees
    /// the new state.
    /// </summary>
    protected void SetRuntimeState(RuntimeState state) {
        _runtimeState = state;
        if(_runtimeStateChanged != null) {
            _runtimeStateChanged(this, new RuntimeStateEventArgs(state));
        }
    }

    protected void ForwardRuntimeState(RuntimeStateEventArgs e) {
        SetRuntimeState(e.RuntimeState);
    }

    /// <summary>
    /// Picks the first frame in the call-stack array whose position lies in the generated user-code
    /// file. It returns null with no debugger, no such frame, or any error reading the stack.
    /// </summary>
    private StackFrame GetTopStackFrame() {
        if(IsDebuggerLifeValid()) {
            try {
                StackFrame[] frames = _debugger.CallStack;
                return frames.FirstOrDefault(sf => IsStackFrameInUserCode(sf));
            }
            catch {}
        }
        return null;
    }

    private CodeRange MapCodeRange(CodeRange codeRange) {
        if(codeRange == null) {
            return null;
        }
        // Compared against the full path in the work folder, unlike breakpoints, which use the
        // relative name.
        if(codeRange.FileName.ToLower() != Path.Combine(_projectFolder, AppConstants.TemplatesIndexPath).ToLower()) {
            return null;
        }
        if(codeRange.StartLine < GetFirstLine() || codeRange.EndLine > GetLastLine()) {
            return null;
        }
        return new CodeRange(codeRange.FileName, codeRange.StartLine - _codeOffset, codeRange.StartColumn, codeRange.EndLine - _codeOffset, codeRange.EndColumn);
    }

    /// <summary>
    /// Null when the pause is outside user code or the frame has no position.
    /// </summary>
    private CodeRange GetCurrentMappedCodeRange() {
        StackFrame topFrame = GetTopStackFrame();
        if(topFrame != null && topFrame.Position != null) {
            return MapCodeRange(topFrame.Position);
        }
        return null;
    }

    /// <summary>
    /// The range may be null, meaning the current position is not in user code.
    /// </summary>
    protected void OnCurrentLineChanged(CodeRange codeRange) {
        if(_currentLineChanged != null) {
            _currentLineChanged(this, new CodeRangeEventArgs(codeRange));
        }
    }

    /// <summary>
    /// The status message goes out before the breakpoint event.
    /// </summary>
    protected void OnBreakpointHit(CodeRange codeRange) {
        OnStatusChanged(StringTable.Lookup(-2117093891));
        if(_breakpointHit != null) {
            _breakpointHit(this, new BreakpointEventArgs(codeRange));
        }
    }

    protected void OnExceptionThrown(ExceptionInfo exceptionInfo) {
        OnStatusChanged(StringTable.Lookup(-2117093935));
        if(_exceptionThrown != null) {
            _exceptionThrown(this, new ExceptionEventArgs(exceptionInfo));
        }
    }

    protected void OnConsoleOutput(string text) {
        if(_consoleOutputReceived != null) {
            _consoleOutputReceived(this, new ConsoleOutputEventArgs(text));
        }
    }
    #endregion protected event raft

    /// <summary>
    /// The new state is cached and forwarded before any status message, so status handlers already
    /// see it. A pause also publishes the mapped current line, which is null when stopped outside
    /// the user's lines. States not listed are forwarded without a status message.
    /// </summary>
    public void HandleRuntimeStateChanged(object sender, RuntimeStateEventArgs e) {
        ForwardRuntimeState(e);
        switch(e.RuntimeState) {
            default:
                break;
            case RuntimeState.Running:
                OnStatusChanged(StringTable.Lookup(-2117093881));
                break;
            case RuntimeState.NotRunning:
                OnStatusChanged(StringTable.Lookup(-2117093786));
                break;
            case RuntimeState.Stopped:
                OnStatusChanged(StringTable.Lookup(-2117093818));
                OnCurrentLineChanged(GetCurrentMappedCodeRange());
                break;
            case RuntimeState.Starting:
                OnStatusChanged(StringTable.Lookup(-2117093723));
                break;
        }
    }

    /// <summary>
    /// The mapped range is null for a hit outside the user's lines; the event is raised anyway.
    /// </summary>
    public void HandleBreakpointHit(object sender, BreakpointEventArgs e) {
        OnBreakpointHit(MapCodeRange(e.Position));
    }

    /// <summary>
    /// Rebuilds the exception info with a mapped position and passes the type name and message
    /// through unchanged.
    /// </summary>
    public void HandleExceptionThrown(object sender, ExceptionEventArgs e) {
        OnExceptionThrown(new ExceptionInfo(MapCodeRange(e.ExceptionInfo.Position), e.ExceptionInfo.TypeName, e.ExceptionInfo.Message));
    }

    public void HandleConsoleOutput(object sender, ConsoleOutputEventArgs e) {
        OnConsoleOutput(e.Text);
    }

    private string RuntimeHostPath {
        get {
            return Path.Combine(HelpService.GetInstallDirectory(), StringTable.Lookup(-2117093750));
        }
    }

    /// <summary>
    /// Exited handler for the external host. With no synchronizing object set, Process raises it on
    /// a thread-pool thread. It resets the state, then runs a ThreadLauncher in the work folder on
    /// a background thread, which does not keep the application alive.
    /// </summary>
    private void FinishRuntimeProcess(object sender, EventArgs e) {
        SetRuntimeState(RuntimeState.NotRunning);
        OnStatusChanged(StringTable.Lookup(-2117093786));
        ThreadLauncher launcher = new ThreadLauncher();
        launcher.WorkingDirectory = _projectFolder;
        System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(launcher.Run));
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Returns false without side effects when the host executable is missing. In this mode no
    /// debugger is attached, so stored breakpoints are not sent and no debugger events arrive.
    /// </summary>
    private bool RunExternalClrProcess() {
        if(!File.Exists(RuntimeHostPath)) {
            return false;
        }
        OnStatusChanged(StringTable.Lookup(-2117093723));
        // Start runs this only when the previous host process has exited, so its handles can go.
        if(_runtimeProcess != null) {
            _runtimeProcess.Dispose();
        }
        _runtimeProcess = new System.Diagnostics.Process();
        _runtimeProcess.StartInfo.FileName = RuntimeHostPath;
        // The inner format builds one argument from the temp folder, vendor name and license file
        // name; the outer format combines it with the built assembly path.
        _runtimeProcess.StartInfo.Arguments = string.Format(StringTable.Lookup(-2117093652), string.Format(StringTable.Lookup(-2117093646),
            AppConstants.TempWorkFolder, AppConstants.VendorName, AppConstants.LicenseFileName),
            GetDebugAssemblyPath());
        _runtimeProcess.StartInfo.WorkingDirectory = HelpService.GetInstallDirectory();
        _runtimeProcess.StartInfo.CreateNoWindow = true;
        // With UseShellExecute false the file is started directly, which CreateNoWindow needs in
        // order to take effect.
        _runtimeProcess.StartInfo.UseShellExecute = false;
        _runtimeProcess.Exited += new EventHandler(FinishRuntimeProcess);
        // Process raises Exited only when EnableRaisingEvents is true.
        _runtimeProcess.EnableRaisingEvents = true;
        // A false result makes Start reset the state to NotRunning.
        return _runtimeProcess.Start();
    }

    /// <summary>
    /// Fails when the build left no assembly at the data path. SetDebugger runs before Run, so
    /// event handlers, the user-code range and breakpoints are in place before the program starts.
    /// </summary>
    private bool RunBuiltInClrHost() {
        if(!File.Exists(GetDebugAssemblyPath())) {
            return false;
        }
        OnStatusChanged(StringTable.Lookup(-2117093723));
        // The owner window is the active form, else the first open form, else null when none is
        // open.
        SetDebugger(new Lantevex.RenmeVex.Debugger.Debugger(GetDebugAssemblyPath(), Form.ActiveForm ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null)));
        GetDebugger().Run();
        return true;
    }

    /// <summary>
    /// The external host is used only when HelpService.IsRunningOnMono is true and the mode is
    /// ExternalProcess. Every other combination uses the built-in host.
    /// </summary>
    private bool RunClrProcess() {
        if(HelpService.IsRunningOnMono() && _debugMode == DebugMode.ExternalProcess) {
            return RunExternalClrProcess();
        }
        return RunBuiltInClrHost();
    }

    /// <summary>
    /// Runs in this order: status, Starting event, Starting state, work-folder preparation, build,
    /// launch. A failed build or launch sets NotRunning. An exception also sets NotRunning and is
    /// rethrown, and the finally always clears the reentry flag.
    /// </summary>
    public void Start() {
        if(_starting || IsRunning()) return;
        _starting = true;
        // With the field cleared, IsActive, IsAtBreak and the breakpoint methods treat the session
        // as having no debugger until a new one is set.
        _debugger = null;
        try {
            OnStatusChanged(StringTable.Lookup(-2117093670));
            OnStarting();
            SetRuntimeState(RuntimeState.Starting);
            // PrepareWorkFolder gets the previous folder value, which is empty on the first Start.
            // The field is then replaced with the folder that the build and launch use.
            HelpService.PrepareWorkFolder(_projectFolder);
            _projectFolder = HelpService.GetWorkFolder();
            if(!CreateCode()) {
                SetRuntimeState(RuntimeState.NotRunning);
                return;
            }
            // On success the state stays Starting. Later changes come from debugger events or, in
            // external mode, from FinishRuntimeProcess.
            if(!RunClrProcess()) {
                SetRuntimeState(RuntimeState.NotRunning);
            }
        }
        catch {
            SetRuntimeState(RuntimeState.NotRunning);
            throw;
        }
        finally {
            _starting = false;
        }
    }

    public IDebugger GetDebugger() {
        return _debugger;
    }

    /// <summary>
    /// Swaps debuggers in three steps: detach this session's handlers from the old one, attach them
    /// to the new one, then register the user-code line range and replay every stored breakpoint.
    /// Each step swallows its own errors, and each breakpoint has its own try, so one failure does
    /// not stop the rest. Passing null only detaches.
    /// </summary>
    public void SetDebugger(IDebugger debugger) {
        if(IsDebuggerLifeValid()) {
            try {
                _debugger.RuntimeStateChanged -= HandleRuntimeStateChanged;
                _debugger.BreakpointHit -= HandleBreakpointHit;
                _debugger.ExceptionThrown -= HandleExceptionThrown;
                _debugger.ConsoleOutputReceived -= HandleConsoleOutput;
            }
            catch { }
        }
        _debugger = debugger;
        if(IsDebuggerLifeValid()) {
            try {
                _debugger.RuntimeStateChanged += HandleRuntimeStateChanged;
                _debugger.BreakpointHit += HandleBreakpointHit;
                _debugger.ExceptionThrown += HandleExceptionThrown;
                _debugger.ConsoleOutputReceived += HandleConsoleOutput;
            }
            catch { }
        }
        if(IsDebuggerLifeValid()) {
            try {
                // The user-code range uses the full path and generated lines from GetFirstLine to
                // GetLastLine.
                _debugger.AddMyCodeDefinition(Path.Combine(_projectFolder, AppConstants.TemplatesIndexPath), GetFirstLine(),
                    GetLastLine());
            }
            catch { }
            foreach(Breakpoint bp in _breakpoints) {
                try {
                    int properLocation = bp.LineNumber;
                    // Same offset rule as AddBreakpoint, so stored user lines become generated
                    // lines.
                    if(bp.FileName.ToLower() == AppConstants.TemplatesIndexPath.ToLower()) {
                        properLocation += GetLineOffset();
                    }
                    _debugger.AddBreakpoint(bp.FileName, properLocation);
                }
                catch { }
            }
        }
    }

    public DebugMode GetDebugMode() {
        return _debugMode;
    }

    /// <summary>
    /// Read by CreateCode and RunClrProcess, so it takes effect at the next Start.
    /// </summary>
    public void SetDebugMode(DebugMode debugMode) {
        _debugMode = debugMode;
    }

    /// <summary>
    /// The generated files only feed the build. They are deleted in finally whether the build
    /// succeeds, fails or throws, so stale sources never linger between runs. The source list is
    /// replaced on every call, so a second run never compiles the first run's deleted files.
    /// </summary>
    private bool CreateCode() {
        // Returns the full paths of the launcher config and the generated code file, in that
        // order.
        List<string> linkedFileNames = _launchConfig.WriteProjectFiles(_projectFolder);
        // Build output goes to the path that RunBuiltInClrHost later checks and loads.
        _buildSession.SetOutputPath(GetDebugAssemblyPath());
        _buildSession.GetSourceFiles().Clear();
        _buildSession.GetSourceFiles().AddRange(linkedFileNames);
        _buildSession.SetDebugMode(_debugMode);
        OnStatusChanged(StringTable.Lookup(-2117093574));
        try {
            return _buildSession.Build();
        }
        finally {
            foreach(string f in linkedFileNames) {
                HelpService.DeleteFile(f);
            }
        }
    }

    /// <summary>
    /// Returning null gives an infinite remoting lease, so a proxy to this session does not expire
    /// while the process lives.
    /// </summary>
    public override object InitializeLifetimeService() {
        return null;
    }

    /// <summary>
    /// Finalization calls Stop, which kills a debugger or host process that is still running.
    /// </summary>
    ~DebugSession() {
        Stop();
    }

    /// <summary>
    /// Frames with no position are excluded; the file must match the full user-code path, ignoring
    /// case.
    /// </summary>
    private bool IsStackFrameInUserCode(StackFrame sf) {
        return sf.Position != null && sf.Position.FileName.ToLower() == Path.Combine(_projectFolder, AppConstants.TemplatesIndexPath).ToLower();
    }

    private sealed partial class ThreadLauncher {
        public string WorkingDirectory;
    }
}
