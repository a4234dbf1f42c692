/*
 * Holds the single debugger registered with this service and tells subscribers when it is
 * replaced. RegisterDebugger stores the debugger and then raises the changed event. GetDebugger
 * returns whatever was stored last, or null until then. The class derives from MarshalByRefObject,
 * so remote callers reach it by reference, and returning null from InitializeLifetimeService gives
 * it no lease that could expire.
 */
using System;
using System.Collections.Generic;
using Lantevex.RenmeVex.Debugger;

/// <summary>
/// 服务器端远程调试程序的服务窗口
/// </summary>
public sealed class DebuggerServiceHost : MarshalByRefObject, IDebuggerService
{
    public DebuggerServiceHost()
    {
    }

    #region IDebuggerService 成员

    private IDebugger _Debugger;
    private EventHandler _DebuggerChanged;

    public IDebugger GetDebugger()
    {
        return this._Debugger;
    }

    /// <summary>
    /// Lock-free add: combine the handler onto a snapshot of the list, then swap the result in only
    /// if the field still holds that snapshot. If another thread changed the field meanwhile,
    /// CompareExchange returns the newer list and the loop retries with it.
    /// </summary>
    public void AddDebuggerChanged(EventHandler value)
    {
        EventHandler eventHandler;
        EventHandler eventHandler2 = this._DebuggerChanged;
        do
        {
            eventHandler = eventHandler2;
            EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
            eventHandler2 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._DebuggerChanged, value2, eventHandler);
        }
        while (eventHandler2 != eventHandler);
    }
    /// <summary>
    /// Same retry loop as AddDebuggerChanged, but with Delegate.Remove; removing a handler that is
    /// not in the list leaves the list unchanged.
    /// </summary>
    public void RemoveDebuggerChanged(EventHandler value)
    {
        EventHandler eventHandler;
        EventHandler eventHandler2 = this._DebuggerChanged;
        do
        {
            eventHandler = eventHandler2;
            EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
            eventHandler2 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this._DebuggerChanged, value2, eventHandler);
        }
        while (eventHandler2 != eventHandler);
    }
    #region ChangedEvent
    protected void RaiseDebuggerChanged()
    {
        // Read once, so a handler removed on another thread meanwhile cannot leave it null.
        EventHandler handler = this._DebuggerChanged;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }
    #endregion
    /// <summary>
    /// The debugger is stored before the event is raised, so handlers that call GetDebugger see the
    /// new one.
    /// </summary>
    public void RegisterDebugger(IDebugger debugger)
    {
        this._Debugger = debugger;

        RaiseDebuggerChanged();
    }

    public void Test()
    {
        System.Windows.Forms.MessageBox.Show("Test");
    }

    public override object InitializeLifetimeService()
    {
        return null;
    }
    #endregion
}
