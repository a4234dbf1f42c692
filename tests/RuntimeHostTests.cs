using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Threading;
using Lantevex.RenmeVex.Debugger;
using Lantevex.RenmeVex.UserCodeInterface;
using Xunit;

/// <summary>
/// The remoting channel (ChannelHost) and the external runtime host (RenmeVexHost).
/// The host is started from this test's output folder, where RenmeVex.exe lies beside it, so it can load the
/// session types whose event handlers it calls back. It opens a (hidden) form, so DISPLAY must be set.
/// </summary>
public class RuntimeHostTests
{
    public class SideData : MarshalByRefObject
    {
        public string Text = string.Empty;
        public string GetText() { return Text; }
        public void SetText(string text) { Text = text; }
    }

    static string NewPort()
    {
        return "rvtest_" + Guid.NewGuid().ToString("N");
    }

    static Process StartHost(string arguments)
    {
        // CodeBase, not Location: the runner may run a shadow copy, without the host's neighbours.
        string folder = Path.GetDirectoryName(new Uri(typeof(PairCollection).Assembly.CodeBase).LocalPath);
        ProcessStartInfo info = new ProcessStartInfo(Path.Combine(folder, "RenmeVexHost.exe"), arguments);
        info.UseShellExecute = false;
        info.RedirectStandardError = true;
        return Process.Start(info);
    }

    [Fact]
    public void ChannelHostServesBothServicesUntilReleased()
    {
        ChannelHost host = new ChannelHost();
        host.Setup(NewPort(), "user", "debug");
        SideData left = new SideData { Text = "in" };
        SideData right = new SideData();
        host.GetUserCodeHost().InputObj = left;
        host.GetUserCodeHost().OutputObj = right;

        IUserCodeService service = (IUserCodeService)Activator.GetObject(typeof(IUserCodeService), host.GetUserCodeAddress());
        Assert.True(RemotingServices.IsTransparentProxy(service));
        Assert.Equal("in", ((SideData)service.InputObj).GetText());
        ((SideData)service.OutputObj).SetText("out");
        Assert.Equal("out", right.Text);

        IDebuggerService debuggerService = (IDebuggerService)Activator.GetObject(typeof(IDebuggerService), host.GetDebuggerServiceAddress());
        int changed = 0;
        host.GetDebuggerServiceHost().AddDebuggerChanged((s, e) => changed++);
        debuggerService.RegisterDebugger(new Lantevex.RenmeVex.Debugger.Debugger("missing.exe"));
        Assert.Equal(1, changed);
        Assert.NotNull(host.GetDebuggerServiceHost().GetDebugger());

        host.释放();
        Assert.Equal(string.Empty, host.GetUserCodeAddress());
        Assert.ThrowsAny<Exception>(() => service.InputObj);
    }

    [Fact]
    public void ClientReadsAndWritesPlainTextDataThroughTheChannel()
    {
        ChannelHost host = new ChannelHost();
        host.Setup(NewPort(), "user", "debug");
        try
        {
            PlainTextEditor left = new PlainTextEditor();
            PlainTextEditor right = new PlainTextEditor();
            left.Text = "left text";
            host.GetUserCodeHost().InputObj = left;
            host.GetUserCodeHost().OutputObj = right;

            IUserCodeService service = (IUserCodeService)Activator.GetObject(typeof(IUserCodeService), host.GetUserCodeAddress());
            IPlainText input = (IPlainText)service.InputObj;
            Assert.Equal("left text", input.Text);
            ((IPlainText)service.OutputObj).Text = input.Text.ToUpperInvariant();
            Assert.Equal("LEFT TEXT", right.Text);
        }
        finally
        {
            host.释放();
        }
    }

    [Fact]
    public void DebuggerRegisteredByTheHostReachesTheRunSessionAndRelaysOutput()
    {
        // Wired as DebuggerSession wires its own channel and run session (DebuggerChanged -> SetDebugger).
        ChannelHost channel = new ChannelHost();
        channel.Setup(NewPort(), "user", "debug");
        DebugSession run = new DebugSession(new ProjectLaunchConfig(), new BuildSession());
        channel.GetDebuggerServiceHost().AddDebuggerChanged((s, e) => run.SetDebugger(channel.GetDebuggerServiceHost().GetDebugger()));
        List<string> lines = new List<string>();
        List<RuntimeState> states = new List<RuntimeState>();
        ManualResetEvent exited = new ManualResetEvent(false);
        EventHandler<ConsoleOutputEventArgs> onOutput = (s, e) => { lock (lines) lines.Add(e.Text); };
        EventHandler<RuntimeStateEventArgs> onState = (s, e) => { lock (states) states.Add(e.RuntimeState); if (e.RuntimeState == RuntimeState.NotRunning) exited.Set(); };
        run.AddConsoleOutputHandler(onOutput);
        run.AddStateHandler(onState);
        string exe = DebuggerTests.CompileConsoleProgram("System.Console.WriteLine(\"first\"); System.Console.WriteLine(\"second\");");

        Process host = StartHost("\"" + channel.GetDebuggerServiceAddress() + "\" \"" + exe + "\"");
        try
        {
            Assert.True(exited.WaitOne(30000), host.HasExited ? host.StandardError.ReadToEnd() : "no exit reported");
            Assert.True(host.WaitForExit(10000));
            Assert.Equal(0, host.ExitCode);
            Thread.Sleep(300);
            lock (lines) Assert.Equal(new[] { "first", "second" }, lines.ToArray());
            lock (states) Assert.Equal(RuntimeState.Started, states[0]);
            Assert.NotNull(run.GetDebugger());
            Assert.False(run.IsRunning());
        }
        finally
        {
            if (!host.HasExited) host.Kill();
            channel.释放();
        }
    }

    [Fact]
    public void HostParsesPositionalAndNamedArguments()
    {
        PairCollection pairs = new PairCollection(new[] { "ipc://port/debug", "/tmp/script.exe", "/mode:debug", "C:\\dir\\a.exe" });
        Assert.Equal(4, pairs.Count);
        Assert.Equal("ipc://port/debug", pairs.Find(e => e.Key == "0").Value);
        Assert.Equal("/tmp/script.exe", pairs.Find(e => e.Key == "1").Value);
        Assert.Equal("debug", pairs.Find(e => e.Key == "mode").Value);
        Assert.Equal("C:\\dir\\a.exe", pairs.Find(e => e.Key == "2").Value);
        Assert.Null(pairs.Find(e => e.Key == "3"));
    }

    [Fact]
    public void HostStartsFromTheCommandLine()
    {
        // Without arguments it prints its usage text (a hidden string, so only its placeholder) and exits with 1.
        Process host = StartHost(string.Empty);
        string error = host.StandardError.ReadToEnd();
        Assert.True(host.WaitForExit(20000));
        Assert.Equal(1, host.ExitCode);
        Assert.Equal("-57761828", error.Trim());

        // With an address nobody serves it cannot register its debugger and exits with 2.
        host = StartHost("ipc://" + NewPort() + "/debug missing.exe");
        host.StandardError.ReadToEnd();
        Assert.True(host.WaitForExit(20000));
        Assert.Equal(2, host.ExitCode);
    }
}
