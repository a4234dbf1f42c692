using System;
using Lantevex.RenmeVex.Debugger;

/// <summary>
/// The work that debugger events hand to the window's thread: each carries its event's data and
/// the form, and Run does the work on the form.
/// </summary>
public sealed partial class MainForm
{
    /// <summary>Marks the statement the script stopped at, or clears the mark when there is none.</summary>
    private sealed class PageContext
    {
        public CodeRangeEventArgs Target;
        public MainForm Owner;

        public void Run()
        {
            CodeRange range = Target.GetCodeRange();
            if (range == null)
            {
                Owner.documentHandler.ClearCurrentStatement();
                return;
            }
            Owner.documentHandler.ShowCurrentStatement(range);
            Owner.ActivatePageWindow(Owner.workspacePage);
        }
    }

    /// <summary>Follows the runtime state: the toolbar, and a fresh error list and mark at each start.</summary>
    private sealed class RuntimeStateContext
    {
        public RuntimeStateEventArgs Args;
        public MainForm Owner;

        public void Run()
        {
            if (Args.RuntimeState == RuntimeState.Starting)
            {
                Owner.ClearErrorList();
            }
            if (Args.RuntimeState != RuntimeState.Paused)
            {
                Owner.documentHandler.ClearCurrentStatement();
            }
            Owner.UpdateToolbarState(Args.RuntimeState);
        }
    }

    /// <summary>Shows where an exception was thrown and its type and message.</summary>
    private sealed class ExceptionContext
    {
        public ExceptionEventArgs Args;
        public MainForm Owner;

        public void Run()
        {
            ExceptionInfo info = Args.ExceptionInfo;
            if (info.Position != null)
            {
                Owner.documentHandler.ShowCurrentStatement(info.Position);
            }
            Owner.ShowTextDialog(info.TypeName + Environment.NewLine + info.Message);
        }
    }

    /// <summary>Adds a line of the script's console output to the output page.</summary>
    private sealed class OutputUpdate
    {
        public string Text;
        public MainForm Owner;

        public void Run()
        {
            Owner.outputEditor.Document.AppendText(Text + Environment.NewLine);
            Owner.UpdateOutputPageVisibility(Owner.outputEditor, EventArgs.Empty);
        }
    }
}
