using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Channels;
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
    static string text = ResourceTable.y(-57761828);
}

public sealed class KeyValueEntry
{
    /// <summary>
    /// The constructor always overwrites these empty defaults, so a null argument leaves the field
    /// null.
    /// </summary>
    string key = string.Empty;
    string value = string.Empty;
    public KeyValueEntry(string id, string hj)
    {
        key = id;
        value = hj;
    }
}

public sealed partial class PairCollection
{
    List<KeyValueEntry> entries = new List<KeyValueEntry>();
    public PairCollection(string[] ids)
    {
        r(ids);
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
    string id = String.Empty;
    string argument = String.Empty;
    public DebugHost(string id, string hj)
    {
        this.id = id;
        argument = hj;
        form = new Form();
        // Reading Handle makes Windows Forms create the native window now, on this thread, without
        // showing the form.
        handle = form.Handle;
    }
}
