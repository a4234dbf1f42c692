using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using Lantevex.RenmeVex.Debugger;

sealed class PairFilters
{
    static DebugHost host;
    static Func<KeyValueEntry, bool> firstFilter;
    static Func<KeyValueEntry, bool> secondFilter;
    public PairFilters()
    {
    }
    static string usage = ResourceTable.Lookup(-57761828);

    /// <summary>
    /// The runtime host: RenmeVexHost ADDRESS ASSEMBLY, where ADDRESS is the program's IDebuggerService
    /// (ipc://port/name) and ASSEMBLY the compiled script. Returns 1 when an argument is missing (after printing
    /// the hidden usage text) and 2 when the program cannot be reached or the run fails.
    /// </summary>
    [STAThread]
    public static int Main(string[] args)
    {
        PairCollection pairs = new PairCollection(args);
        firstFilter = e => e.Key == "0";
        secondFilter = e => e.Key == "1";
        KeyValueEntry address = pairs.Find(firstFilter);
        KeyValueEntry assembly = pairs.Find(secondFilter);
        if (address == null || assembly == null)
        {
            Console.Error.WriteLine(usage);
            return 1;
        }
        host = new DebugHost(address.Value, assembly.Value);
        try
        {
            host.Connect();
            host.Run();
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
            return 2;
        }
        return 0;
    }
}

public sealed class KeyValueEntry
{
    /// <summary>
    /// The constructor always overwrites these empty defaults, so a null argument leaves the field
    /// null.
    /// </summary>
    string key = string.Empty;
    string value = string.Empty;
    public KeyValueEntry(string key, string value)
    {
        this.key = key;
        this.value = value;
    }

    public string Key { get { return key; } }

    public string Value { get { return value; } }
}

public sealed partial class PairCollection
{
    List<KeyValueEntry> entries = new List<KeyValueEntry>();
    public PairCollection(string[] args)
    {
        Parse(args);
    }

    /// <summary>
    /// Reads "/name:value", "-name=value" or "name=value" as a named pair; any other argument is a
    /// positional pair keyed by its position among the positional ones ("0", "1", ...).
    /// </summary>
    void Parse(string[] args)
    {
        int position = 0;
        foreach (string arg in args)
        {
            int i = arg.IndexOfAny(new char[] { ':', '=' });
            bool named = i > 0 && (arg[0] == '/' || arg[0] == '-' || arg[i] == '=')
                && arg.IndexOfAny(new char[] { '\\', '/' }, 1, i - 1) < 0;
            if (named)
                entries.Add(new KeyValueEntry(arg.Substring(0, i).TrimStart('/', '-'), arg.Substring(i + 1)));
            else
                entries.Add(new KeyValueEntry((position++).ToString(), arg));
        }
    }

    public int Count { get { return entries.Count; } }

    public KeyValueEntry Find(Func<KeyValueEntry, bool> filter)
    {
        return entries.Find(e => filter(e));
    }
}

internal static class ResourceTable
{
    static BinaryReader reader;
    static byte[] buffer;
    static short flags;
    static int position;
    static byte[] data;
    static readonly Dictionary<int, string> cache = new Dictionary<int, string>(9);

    /// <summary>
    /// The host's hidden strings: the text is not part of this source, so each key gives a placeholder made from
    /// the key alone (its decimal text), as StringTable.Lookup does in the program.
    /// </summary>
    public static string Lookup(int key)
    {
        return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}

sealed class DebugHost
{
    IChannel channel;
    IDebuggerService debuggerService;
    Form form;
    IntPtr handle;
    /// <summary>
    /// The constructor always overwrites both defaults, so a null argument stays null.
    /// </summary>
    string address = String.Empty;
    string assemblyPath = String.Empty;
    public DebugHost(string address, string assemblyPath)
    {
        this.address = address;
        this.assemblyPath = assemblyPath;
        form = new Form();
        // Reading Handle makes Windows Forms create the native window now, on this thread, without
        // showing the form.
        handle = form.Handle;
    }

    /// <summary>
    /// Opens a channel of this process (the program calls back into the debugger and hands it event handlers,
    /// so full type filtering is needed) and gets the program's IDebuggerService at the address.
    /// </summary>
    public void Connect()
    {
        System.Collections.Hashtable properties = new System.Collections.Hashtable();
        properties["portName"] = "RenmeVexHost_" + Guid.NewGuid().ToString("N");
        BinaryServerFormatterSinkProvider server = new BinaryServerFormatterSinkProvider();
        server.TypeFilterLevel = TypeFilterLevel.Full;
        channel = new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), server);
        ChannelServices.RegisterChannel(channel, false);
        debuggerService = (IDebuggerService)Activator.GetObject(typeof(IDebuggerService), address);
    }

    /// <summary>
    /// Registers a debugger for the compiled script with the program (whose session then takes it and its
    /// events), starts the script and keeps the hidden form's message loop running, which the debugger marshals
    /// onto, until the script has exited.
    /// </summary>
    public void Run()
    {
        Lantevex.RenmeVex.Debugger.Debugger debugger = new Lantevex.RenmeVex.Debugger.Debugger(assemblyPath, form);
        debuggerService.RegisterDebugger(debugger);
        // Added after the program's handlers, so the program has heard of the exit before the loop ends.
        debugger.RuntimeStateChanged += (s, e) =>
        {
            if (e.RuntimeState == RuntimeState.Exited)
                form.BeginInvoke(new MethodInvoker(Application.ExitThread));
        };
        debugger.Run();
        if (debugger.IsAlive())
            Application.Run();
        ChannelServices.UnregisterChannel(channel);
    }
}
