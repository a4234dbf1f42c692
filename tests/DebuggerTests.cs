using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Lantevex.RenmeVex.Debugger;
using Microsoft.CSharp;
using Xunit;

public class DebuggerTests
{
    internal static string CompileConsoleProgram(string body)
    {
        string exe = Path.Combine(Path.GetTempPath(), "rv_" + Guid.NewGuid().ToString("N") + ".exe");
        CompilerParameters options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = exe };
        CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(options,
            "class P { static void Main() { " + body + " } }");
        Assert.Empty(results.Errors);
        return exe;
    }

    [Fact]
    public void RunRelaysOutputLinesAndReportsStartAndExit()
    {
        // A read of the console gets end of input rather than waiting for input that never comes.
        string exe = CompileConsoleProgram("System.Console.WriteLine(\"first\"); System.Console.ReadLine(); System.Console.WriteLine(\"second\");");
        var debugger = new Lantevex.RenmeVex.Debugger.Debugger(exe);
        var lines = new List<string>();
        var states = new List<RuntimeState>();
        var exited = new ManualResetEvent(false);
        debugger.ConsoleOutputReceived += (s, e) => { lock (lines) lines.Add(e.Text); };
        debugger.RuntimeStateChanged += (s, e) => { states.Add(e.RuntimeState); if (e.RuntimeState == RuntimeState.Exited) exited.Set(); };

        debugger.Run();

        Assert.True(exited.WaitOne(20000));
        Thread.Sleep(300);
        Assert.Equal(RuntimeState.Started, states[0]);
        Assert.Equal(RuntimeState.Exited, states[states.Count - 1]);
        lock (lines) Assert.Equal(new[] { "first", "second" }, lines.ToArray());
        Assert.False(debugger.IsAlive());
    }

    [Fact]
    public void KillEndsTheProgramOfADebuggerMadeWithoutAControl()
    {
        var debugger = new Lantevex.RenmeVex.Debugger.Debugger(CompileConsoleProgram("System.Threading.Thread.Sleep(60000);"));
        var exited = new ManualResetEvent(false);
        debugger.RuntimeStateChanged += (s, e) => { if (e.RuntimeState == RuntimeState.Exited) exited.Set(); };
        debugger.Run();
        Assert.True(debugger.IsAlive());
        debugger.Kill();
        Assert.True(exited.WaitOne(10000));
        Assert.False(debugger.IsAlive());
    }

    [Fact]
    public void RunOnMissingFileReportsStartedThenExited()
    {
        var debugger = new Lantevex.RenmeVex.Debugger.Debugger(Path.Combine(Path.GetTempPath(), "missing_" + Guid.NewGuid().ToString("N") + ".exe"));
        var states = new List<RuntimeState>();
        debugger.RuntimeStateChanged += (s, e) => states.Add(e.RuntimeState);
        debugger.Run();
        Assert.Equal(new[] { RuntimeState.Started, RuntimeState.Exited }, states.ToArray());
    }
}
