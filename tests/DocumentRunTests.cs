using System;
using System.Collections.Generic;
using System.IO;
using Lantevex.RenmeVex.App;
using Lantevex.RenmeVex.Debugger;
using Xunit;

/// <summary>
/// The recent list, and the run service's steps up to where hidden strings stop them (the
/// script template's resource, the launcher config's resource, the compiler's language name). The project
/// document cannot be made with the real StringTable (XML declaration keys), so New/Open/Save are not tested here.
/// </summary>
public class DocumentRunTests
{
    [Fact]
    public void RecentListPutsTheLatestFirstKeepsTenAndReloadsWithoutStaleEntries()
    {
        string key = "rvtest_" + Guid.NewGuid().ToString("N");
        MruList list = new MruList(key);
        for (int i = 0; i < 12; i++) list.AddRecent("f" + i);
        list.AddRecent("f5");
        list.AddRecent(string.Empty);
        Assert.Equal(new[] { "f5", "f11", "f10", "f9", "f8", "f7", "f6", "f4", "f3", "f2" }, list.GetItems());
        try
        {
            list.Save();
            list.RemoveRecent("f2");
            list.Save();
            MruList loaded = new MruList(key);
            loaded.Load();
            Assert.Equal(new[] { "f5", "f11", "f10", "f9", "f8", "f7", "f6", "f4", "f3" }, loaded.GetItems());
        }
        finally
        {
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(AppConstants.ShortcutPath + StringTable.Lookup(-2117077089) + key, false);
        }
    }

    [Fact]
    public void ReferenceIsResolvedBesideTheProgramWhileAnEmittedAssemblyIsLoaded()
    {
        AppDomain.CurrentDomain.DefineDynamicAssembly(new System.Reflection.AssemblyName("rvrefs"), System.Reflection.Emit.AssemblyBuilderAccess.Run);
        string folder = Path.GetDirectoryName(typeof(Assert).Assembly.Location);
        ProjectReferenceManager references = new ProjectReferenceManager();
        references.AddReferences(new[] { "xunit.assert.dll" }, folder);
        Assert.Contains(references.GetResolvedReferences(), r => r.GetName() == "xunit.assert.dll" && r.GetFileName() == Path.Combine(folder, "xunit.assert.dll"));
    }

    [Fact]
    public void RunFromTheSessionStopsAtTheScriptTemplateEveryTime()
    {
        // The window's F5 path: the session fills the template before anything is written or compiled.
        DebugSession run = DebuggerSession.GetInstance().GetService();
        List<string> messages = new List<string>();
        List<RuntimeState> states = new List<RuntimeState>();
        EventHandler<MessageEventArgs> onMessage = (s, e) => messages.Add(e.GetMessage());
        EventHandler<RuntimeStateEventArgs> onState = (s, e) => states.Add(e.RuntimeState);
        run.AddStatusHandler(onMessage);
        run.AddStateHandler(onState);
        try
        {
            for (int i = 0; i < 2; i++)
            {
                AppException error = Assert.Throws<AppException>(() => run.Start());
                Assert.Equal(string.Format(Localizer.GetInstance().Translate(StringTable.Lookup(-2117093274)), AppConstants.TemplatesIndexPath), error.Message);
            }
            Assert.Equal(new[] { StringTable.Lookup(-2117093670), StringTable.Lookup(-2117093670) }, messages.ToArray());
            Assert.Equal(new[] { RuntimeState.NotRunning, RuntimeState.NotRunning }, states.ToArray());
            Assert.False(run.IsRunning());
        }
        finally
        {
            run.RemoveStatusHandler(onMessage);
            run.RemoveStateHandler(onState);
        }
    }

    [Fact]
    public void RunMakesAFreshWorkFolderEachTimeThenStopsAtTheLauncherConfig()
    {
        DebugSession run = new DebugSession(new ProjectLaunchConfig(), new BuildSession());
        List<RuntimeState> states = new List<RuntimeState>();
        int starting = 0;
        run.AddStateHandler((s, e) => states.Add(e.RuntimeState));
        run.AddStartingHandler((s, e) => starting++);

        AppException error = Assert.Throws<AppException>(() => run.Start());
        Assert.Equal(string.Format(Localizer.GetInstance().Translate(StringTable.Lookup(-2117093274)), AppConstants.ExampleFileName), error.Message);
        string first = Path.GetDirectoryName(run.GetDebugAssemblyPath());
        Assert.True(Directory.Exists(first));

        Assert.Throws<AppException>(() => run.Start());
        string second = Path.GetDirectoryName(run.GetDebugAssemblyPath());
        Assert.NotEqual(first, second);
        Assert.False(Directory.Exists(first));
        Assert.Equal(2, starting);
        Assert.Equal(new[] { RuntimeState.Starting, RuntimeState.NotRunning, RuntimeState.Starting, RuntimeState.NotRunning }, states.ToArray());
        Directory.Delete(Path.GetDirectoryName(second), true);
    }

    [Fact]
    public void BuildChecksItsInputsThenStopsAtTheCompilerLanguageName()
    {
        BuildSession build = new BuildSession();
        int errorEvents = 0;
        build.AddErrorHandler((s, e) => errorEvents++);
        Assert.Equal(StringTable.Lookup(-2117078053), Assert.Throws<AppException>(() => build.Build()).Message);
        build.GetSourceFiles().Add("script.cs");
        Assert.Equal(StringTable.Lookup(-2117077960), Assert.Throws<AppException>(() => build.Build()).Message);
        build.SetOutputPath("script.exe");
        AppException error = Assert.Throws<AppException>(() => build.Build());
        Assert.Equal(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117077850)), error.Message);
        Assert.NotNull(error.InnerException);
        Assert.Equal(0, errorEvents);
    }

    [Fact]
    public void TemplateLineOffsetMapsGeneratedLinesBackToScriptLines()
    {
        // A template given in place of the (hidden) embedded one, split at the same marker key.
        ProjectLaunchConfig config = new ProjectLaunchConfig();
        config.SetTemplate("using System;\n// [" + StringTable.Lookup(-2117093442) + "]\nclass P {\n" + StringTable.Lookup(-2117093562) + "}\n");
        config.SetVersion("v4");
        config.SetPrefix("static void Main() {\n");
        config.SetMiddle("int a = 1;\nint b = a +;\nConsole.WriteLine(b);");
        config.SetSuffix("\n}\n");
        string[] lines = config.BuildContent().Split('\n');
        int offset = config.CountHeaderLines();
        Assert.Equal("// v4", lines[1]);
        Assert.Equal("int b = a +;", lines[offset + 1]);
        Assert.Equal("}", lines[lines.Length - 2]);

        DebugSession run = new DebugSession(config, new BuildSession());
        run.SetLineOffset(offset);
        string file = AppConstants.TemplatesIndexPath;
        Assert.True(run.IsInUserCode(file, offset + 2));
        Assert.False(run.IsInUserCode(file, offset));
        Assert.False(run.IsInUserCode(file, offset + 4));
        Assert.False(run.IsInUserCode("other.cs", offset + 2));

        List<CodeRange> thrownAt = new List<CodeRange>();
        run.AddExceptionHandler((s, e) => thrownAt.Add(e.ExceptionInfo.Position));
        run.HandleExceptionThrown(null, new ExceptionEventArgs(new ExceptionInfo(new CodeRange(file, offset + 3, 5, offset + 3, 9), "T", "m")));
        run.HandleExceptionThrown(null, new ExceptionEventArgs(new ExceptionInfo(new CodeRange(file, 1, 1, 1, 2), "T", "m")));
        Assert.Equal(3, thrownAt[0].StartLine);
        Assert.Equal(5, thrownAt[0].StartColumn);
        Assert.Null(thrownAt[1]);
    }

    [Fact]
    public void BreakStepContinueAndStopGoThroughTheDebuggerWithShiftedLines()
    {
        ProjectLaunchConfig config = new ProjectLaunchConfig();
        config.SetMiddle("a();\nb();\nc();");
        DebugSession run = new DebugSession(config, new BuildSession());
        run.SetLineOffset(40);
        run.AddBreakpoint(AppConstants.TemplatesIndexPath, 2);
        RecordingDebugger debugger = new RecordingDebugger();
        debugger.Frames = new[] { new StackFrame(new CodeRange(AppConstants.TemplatesIndexPath, 43, 1, 43, 5), 0) };
        List<string> messages = new List<string>();
        List<CodeRange> lines = new List<CodeRange>();
        run.AddStatusHandler((s, e) => messages.Add(e.GetMessage()));
        run.AddCurrentLineHandler((s, e) => lines.Add(e.GetCodeRange()));

        run.SetDebugger(debugger);
        debugger.Raise(RuntimeState.Running);
        Assert.True(run.IsActive());
        run.Pause();
        debugger.Raise(RuntimeState.Paused);
        Assert.True(run.IsAtBreak());
        Assert.Equal(3, lines[0].StartLine);
        run.Step();
        run.Continue();
        run.Stop();
        Assert.Equal(new[] { "MyCode 41-43", "Break 42", "Pause", "Step 43", "Continue", "Kill" }, debugger.Calls.ToArray());
        Assert.Equal(new[] { StringTable.Lookup(-2117093881), StringTable.Lookup(-2117093818), StringTable.Lookup(-2117093988) }, messages.ToArray());
    }

    class RecordingDebugger : IDebugger
    {
        public List<string> Calls = new List<string>();
        public StackFrame[] Frames = new StackFrame[0];
        public event EventHandler<RuntimeStateEventArgs> RuntimeStateChanged;
        public event EventHandler<BreakpointEventArgs> BreakpointHit { add { } remove { } }
        public event EventHandler<ExceptionEventArgs> ExceptionThrown { add { } remove { } }
        public event EventHandler<ConsoleOutputEventArgs> ConsoleOutputReceived { add { } remove { } }
        public void Raise(RuntimeState state) { RuntimeStateChanged(this, new RuntimeStateEventArgs(state)); }
        public StackFrame[] CallStack { get { return Frames; } }
        public bool IsAlive() { return true; }
        public bool IsRunning() { return true; }
        public bool IsPaused() { return false; }
        public void Run() { Calls.Add("Run"); }
        public void Step(StackFrame frame) { Calls.Add("Step " + frame.Position.StartLine); }
        public void Pause() { Calls.Add("Pause"); }
        public void Continue() { Calls.Add("Continue"); }
        public void Kill() { Calls.Add("Kill"); }
        public void AddMyCodeDefinition(string fileName, int startLine, int endLine) { Calls.Add("MyCode " + startLine + "-" + endLine); }
        public void AddBreakpoint(string fileName, int lineNumber) { Calls.Add("Break " + lineNumber); }
        public void RemoveBreakpoint(string fileName, int lineNumber) { Calls.Add("Unbreak " + lineNumber); }
        public void ClearBreakpoints() { Calls.Add("Clear"); }
    }
}
