/*
 * Connects the main window's ribbon, menu, keyboard and mouse events to the source editor, the
 * left and right text and grid editors, the shared DebuggerSession and the recent-file list.
 * Document commands first pass through ConfirmDiscardChanges and then call New, Open, Save or
 * SaveAs on the session. That work sits between BeginBusyState and EndBusyState in try/finally
 * blocks, and every completed save or open adds the session's path to recentFiles. Run commands
 * copy the source editor's breakpoint lines into the session before Start, Continue or Step. Page
 * cycling and the status bar read which page or editor has focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ActiproSoftware.SyntaxEditor;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
{

    /// <summary>
    /// Each floating space the docking manager reports is cast to KryptonWorkspace and given
    /// OnActivePageChanged on its ActivePageChanged event, so page switches inside floating windows
    /// reach the same handler as the main workspace.
    /// </summary>
    private void HookFloatspacePageChanged(object sender, ComponentFactory.Krypton.Docking.FloatspaceEventArgs e)
    {
        ((ComponentFactory.Krypton.Workspace.KryptonWorkspace)(e.FloatspaceControl)).ActivePageChanged += new EventHandler<ComponentFactory.Krypton.Workspace.ActivePageChangedEventArgs>(OnActivePageChanged);
    }

    private void OnLeftEditorReplaceClick(object sender, EventArgs e)
    {
        // Each replace command opens the replace dialog of one specific editor: the left text
        // editor here, the right one and the source editor below.
        leftTextEditor.ShowReplaceDialog();
    }

    private void OnRightEditorReplaceClick(object sender, EventArgs e)
    {
        rightTextEditor.ShowReplaceDialog();
    }

    private void OnSourceReplaceClick(object sender, EventArgs e)
    {
        documentHandler.ShowReplaceDialog();
    }

    private void OnSourceClearClick(object sender, EventArgs e)
    {
        // The source text is cleared through the Text property, and Select then returns focus to
        // the editor.
        documentHandler.Text = string.Empty;
        documentHandler.Select();
    }

    private void ShowSourceOpenDialog()
    {
        // The open and save dialogs belong to documentHandler itself, and the click handlers below
        // only forward to these helpers.
        documentHandler.ShowOpenDialog();
    }

    private void ShowSourceSaveDialog()
    {
        documentHandler.ShowSaveDialog();
    }

    private void OnSourceOpenClick(object sender, EventArgs e)
    {
        ShowSourceOpenDialog();
    }

    private void OnSourceSaveClick(object sender, EventArgs e)
    {
        ShowSourceSaveDialog();
    }

    private void OnRightEditorPasteClick(object sender, EventArgs e)
    {
        // Paste and cut change the text first and then focus the editor. The copy handlers below
        // focus the editor first and then copy.
        rightTextEditor.PasteSelection();
        rightTextEditor.Select();
    }

    private void OnPasteClick(object sender, EventArgs e)
    {
        // For the source editor, clipboard work goes through SelectedView, the view that currently
        // holds the selection.
        documentHandler.SelectedView.PasteFromClipboard();
        documentHandler.Select();
    }

    private void OnRightEditorCutClick(object sender, EventArgs e)
    {
        rightTextEditor.CutSelection();
        rightTextEditor.Select();
    }

    private void OnCutClick(object sender, EventArgs e)
    {
        documentHandler.SelectedView.CutToClipboard();
        documentHandler.Select();
    }

    private void OnRightEditorCopyClick(object sender, EventArgs e)
    {
        rightTextEditor.Select();
        rightTextEditor.CopySelection();
    }

    private void OnCopyClick(object sender, EventArgs e)
    {
        documentHandler.Select();
        documentHandler.SelectedView.CopyToClipboard();
    }

    /// <summary>
    /// Runs before every Start, Continue and Step, so the session's breakpoint set matches the
    /// editor margin at that moment. Line numbers from documentHandler are passed on unchanged.
    /// </summary>
    private void SyncBreakpoints()
    {
        // Everything registered by ClearBreakpoints is cleared first so that the loop below rebuilds the set
        // from scratch. Entries from lines that were removed are therefore not kept.
        DebuggerSession.GetInstance().GetService().ClearBreakpoints();

        foreach (int line in documentHandler.GetBreakpointLines())
        {
            // Each line from GetBreakpointLines is added once, against the same fixed index path.
            DebuggerSession.GetInstance().GetService().AddBreakpoint(AppConstants.TemplatesIndexPath, line);
        }
    }

    private void StartOrContinueRun()
    {
        // When IsActive reports true, this action does nothing at all, including the trial check below.
        if (DebuggerSession.GetInstance().GetService().IsActive())
        {
            return;
        }

        // When a trial has no days left, the delayed connection dialog is shown. The method does
        // not return afterwards, so the start or continue below still runs whatever the dialog's
        // outcome.
        if (LicenseManager.jt().GetViewMode() == ViewMode.Trial && LicenseManager.jt().GetRemainingDays() == 0)
        {
            ShowConnectionDialog(true);
        }

        // When IsRunning is false, the first path refreshes the lines and calls Start. Otherwise the
        // second path refreshes and calls Continue, but only while IsAtBreak is true.
        if (!DebuggerSession.GetInstance().GetService().IsRunning())
        {
            SyncBreakpoints();

            try
            {
                // Start is the only session call in this method that sits inside a try. An
                // exception from Continue in the branch below is not caught here.
                DebuggerSession.GetInstance().GetService().Start();
            }
            catch (Lantevex.RenmeVex.App.AppException exp)
            {
                // Application errors are shown to the user, and so is any other exception.
                MessageService.ShowError(exp.Message);
            }
            catch (Exception exp)
            {
                MessageService.ShowError(exp.Message);
            }
        }
        else if (DebuggerSession.GetInstance().GetService().IsAtBreak())
        {
            // The same line refresh comes before Continue, so the session works from current line data.
            SyncBreakpoints();
            DebuggerSession.GetInstance().GetService().Continue();
        }
    }

    private void StepRun()
    {
        // Step is allowed only while the session is stopped at a break. In any other state, F11
        // and the Step button do nothing.
        if (DebuggerSession.GetInstance().GetService().IsAtBreak())
        {
            // The line refresh happens before Step, as in the primary action.
            SyncBreakpoints();
            DebuggerSession.GetInstance().GetService().Step();
        }
    }

    private void PauseRun()
    {
        // Pause is requested only while the session reports itself active. Otherwise the call is
        // skipped.
        if (DebuggerSession.GetInstance().GetService().IsActive())
        {
            DebuggerSession.GetInstance().GetService().Pause();
        }
    }

    private void StopRun()
    {
        // Stop is guarded by IsRunning rather than IsActive, unlike Pause above.
        if (DebuggerSession.GetInstance().GetService().IsRunning())
        {
            DebuggerSession.GetInstance().GetService().Stop();
        }
    }

    private void OnStartClick(object sender, EventArgs e)
    {
        // The run buttons and the shortcuts in OnMainKeyDown call the same four methods, so both
        // paths apply the same state checks.
        StartOrContinueRun();
    }

    private void OnStepClick(object sender, EventArgs e)
    {
        StepRun();
    }

    private void OnPauseClick(object sender, EventArgs e)
    {
        PauseRun();
    }

    private void OnStopClick(object sender, EventArgs e)
    {
        StopRun();
    }

    /// <summary>
    /// Moves the caret to the line and column recorded in the clicked row of the results table
    /// and activates the editor page.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnResultCellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        // Row index -1, the header row, and any index at or past the table's row count are
        // ignored.
        if (e.RowIndex >= 0 && e.RowIndex < this.resultsTable.Rows.Count)
        {
            try
            {
                // The 1-based line comes from typeDataColumn and the 1-based column from
                // sizeDataColumn. Both are cast straight to int, so a null or non-integer cell
                // throws, and the empty catch below drops the click.
                int lineNo = (int)resultsTable.Rows[e.RowIndex][typeDataColumn];
                int columnNo = (int)resultsTable.Rows[e.RowIndex][sizeDataColumn];

                if (lineNo >= 1 && lineNo <= documentHandler.Document.Lines.Count)
                {
                    documentHandler.SelectedView.GoToLine(lineNo - 1);
                    int newOffSet = documentHandler.SelectedView.Selection.TextRange.StartOffset + columnNo - 1;

                    // Offsets at or past the last character are clamped to Length - 1, so a column
                    // beyond the text lands on the final character. For a document of length 50,
                    // an offset of 60 becomes 49.
                    if (newOffSet >= documentHandler.Document.Length - 1)
                    {
                        newOffSet = documentHandler.Document.Length - 1;
                    }

                    // An empty range at the offset places the caret there without selecting any
                    // text.
                    documentHandler.SelectedView.Selection.TextRange = new TextRange(newOffSet, newOffSet);

                    // The source editor's page is then activated, bringing the caret's new place
                    // into view.
                    ActivatePageWindow(workspacePage);
                }
            }
            catch
            {
            }
        }
    }

    private void ShowHelpTopic()
    {
        HelpNavigator.ShowTopic(ResourceKeys.TitleKey);
    }

    private void ShowAboutDialog()
    {
        // A form shown with ShowDialog is not disposed when it closes, so Dispose is called once
        // the modal dialog returns.
        AboutForm2 dialog = new AboutForm2();
        HelpService.CenterForm(dialog, this);
        dialog.ShowDialog(this);
        dialog.Dispose();
    }

    /// <summary>
    /// The handler of displaying the help topic.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnHelpClick(object sender, EventArgs e)
    {
        ShowHelpTopic();
    }

    private void OnAboutClick(object sender, EventArgs e)
    {
        ShowAboutDialog();
    }

    /// <summary>
    /// BeginBusyState and EndBusyState do not count nesting, so one EndBusyState re-enables the
    /// ribbon, workspace and status strip however many BeginBusyState calls came first. The
    /// document commands pair them in try/finally so the window is re-enabled even when the work
    /// throws.
    /// </summary>
    private void BeginBusyState()
    {
        this.Cursor = Cursors.WaitCursor;
        ribbon.Enabled = false;
        dockableWorkspace.Enabled = false;
        statusStrip.Enabled = false;
    }

    private void EndBusyState()
    {
        this.Cursor = Cursors.Default;
        ribbon.Enabled = true;
        dockableWorkspace.Enabled = true;
        // Keyboard focus returns to the docking workspace once it is enabled again.
        dockableWorkspace.Focus();
        statusStrip.Enabled = true;
    }

    private void LoadRecentFiles()
    {
        // A status message is raised before the list is read. Any exception from Load is
        // swallowed, so an unreadable list leaves recentFiles as it was.
        RaiseMessage(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087845)));

        try
        {
            recentFiles.Load();
        }
        catch
        {
        }
    }

    private void AddRecentFile(string path)
    {
        // A failure in AddRecent propagates to the caller. Only a failure in Save is ignored.
        recentFiles.AddRecent(path);

        try
        {
            // Save runs after each addition so the list on disk follows every successful open or
            // save.
            recentFiles.Save();
        }
        catch
        {
        }
    }

    private string GetDocumentDirectory()
    {
        // Without a document path there is no folder to suggest, and the file dialogs receive an
        // empty InitialDirectory.
        if (DebuggerSession.GetInstance().GetDocumentPath() != string.Empty)
        {
            return Path.GetDirectoryName(DebuggerSession.GetInstance().GetDocumentPath());
        }

        return string.Empty;
    }

    /// <summary>
    /// Returns true only when the dialog is confirmed and SaveAs completes. Cancelling the dialog or a
    /// thrown exception returns false.
    /// </summary>
    private bool SaveDocumentAs()
    {
        // The filter, starting folder and suggested name are reset on every call. The suggested
        // name keeps only the file part of GetDocumentDisplayName, which is the session path or,
        // for a document never saved, a localized name.
        saveFileDialog.Filter = BuildFileFilter();
        saveFileDialog.InitialDirectory = GetDocumentDirectory();
        saveFileDialog.FileName = Path.GetFileName(GetDocumentDisplayName());

        // Any result other than Cancel counts as confirmation.
        if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
        {
            BeginBusyState();
            try
            {
                // The recent list receives the path the session reports after SaveAs, not the
                // dialog's FileName.
                DebuggerSession.GetInstance().SaveAs(saveFileDialog.FileName);
                AddRecentFile(DebuggerSession.GetInstance().GetDocumentPath());
            }
            catch (Exception exp)
            {
                MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087752)), exp.Message);
                // Returning from inside the catch still runs the finally block, so EndBusyState
                // also runs after a failed save.
                return false;
            }
            finally
            {
                EndBusyState();
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns true only if the document ends up saved, either in place or through SaveDocumentAs.
    /// ConfirmDiscardChanges relies on this result to decide whether closing or replacing the
    /// document may go ahead.
    /// </summary>
    private bool SaveDocument()
    {
        // The in-place path is taken only when the session has a path and IsReadOnlyFile reports false for
        // it. Every other case goes through the dialog in SaveDocumentAs.
        if (DebuggerSession.GetInstance().GetDocumentPath() != string.Empty && !HelpService.IsReadOnlyFile(DebuggerSession.GetInstance().GetDocumentPath()))
        {
            BeginBusyState();
            try
            {
                DebuggerSession.GetInstance().Save();
                // The path recorded in the recent list is read back from the session after Save, not
                // taken from the dialog.
                AddRecentFile(DebuggerSession.GetInstance().GetDocumentPath());
            }
            catch (Exception exp)
            {
                MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087752)), exp.Message);
                return false;
            }
            finally
            {
                EndBusyState();
            }

            return true;
        }

        return SaveDocumentAs();
    }

    /// <summary>
    /// Returns the full session path when one is set, and otherwise a localized name from the
    /// string table. The prompts and the Save As dialog use it.
    /// </summary>
    private string GetDocumentDisplayName()
    {
        if (DebuggerSession.GetInstance().GetDocumentPath() != string.Empty)
        {
            return DebuggerSession.GetInstance().GetDocumentPath();
        }

        return Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087807));
    }

    /// <summary>
    /// Returns true when the current document may be replaced or closed, and returns it at once
    /// when there are no changes. With changes the user is asked Yes, No or Cancel. Cancel gives
    /// false, No gives true without saving, and Yes gives the result of SaveDocument, so a failed
    /// or cancelled save also gives false.
    /// </summary>
    private bool ConfirmDiscardChanges()
    {
        if (DebuggerSession.GetInstance().HasChanges())
        {
            // The localized prompt is formatted with the document's display name as its first
            // argument.
            DialogResult result = MessageService.ShowInfo(string.Format(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087704)), GetDocumentDisplayName()), MessageBoxButtons.YesNoCancel);

            if (result == DialogResult.Cancel)
            {
                return false;
            }

            if (result == DialogResult.No)
            {
                return true;
            }

            return result == DialogResult.Yes && SaveDocument();
        }

        return true;
    }

    private void NewDocument()
    {
        // A new document is created only when ConfirmDiscardChanges allows it.
        if (ConfirmDiscardChanges())
        {
            DebuggerSession.GetInstance().New();
        }
    }

    private void OpenDocument(string path)
    {
        if (!ConfirmDiscardChanges())
        {
            return;
        }

        // An empty path, as passed by OpenDocumentWithDialog, asks the user for a file. A non-empty path,
        // such as a recent-document entry, is used as given.
        if (string.IsNullOrEmpty(path))
        {
            // The dialog is reset on each use: it starts in the current document's folder with no
            // file name and the shared filter.
            openFileDialog.InitialDirectory = GetDocumentDirectory();
            openFileDialog.FileName = string.Empty;
            openFileDialog.Filter = BuildFileFilter();

            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            path = openFileDialog.FileName;
        }

        BeginBusyState();
        try
        {
            // The recent list is updated only after Open succeeds, using the path the session
            // reports. On failure the localized error is shown, and the caller is not told, since
            // the method returns nothing.
            DebuggerSession.GetInstance().Open(path);
            AddRecentFile(DebuggerSession.GetInstance().GetDocumentPath());
        }
        catch (Exception exp)
        {
            MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087695)), exp.Message);
        }
        finally
        {
            EndBusyState();
        }
    }

    private void OpenDocumentWithDialog()
    {
        // An empty path makes OpenDocument show its file dialog.
        OpenDocument(string.Empty);
    }

    private void OnNewDocumentClick(object sender, EventArgs e)
    {
        NewDocument();
    }

    private void OnSaveClick(object sender, EventArgs e)
    {
        SaveDocument();
    }

    private void OnSaveDocumentAsClick(object sender, EventArgs e)
    {
        SaveDocumentAs();
    }

    private void OnOpenDocumentClick(object sender, EventArgs e)
    {
        OpenDocumentWithDialog();
    }

    private void OnSourceKeyDown(object sender, KeyEventArgs e)
    {
        // KeyData includes the modifier flags, so plain F9 and Ctrl+Shift+F9 are separate cases,
        // and F9 with only Shift or only Ctrl matches neither.
        switch (e.KeyData)
        {
            case Keys.F9:
                // Caret lines are 0-based, and ToggleBreakpoint is given a 1-based number here. For example,
                // caret line 0 is passed as 1.
                documentHandler.ToggleBreakpoint(documentHandler.Caret.EditPosition.Line + 1);
                break;

            case Keys.F9 | Keys.Shift | Keys.Control:
                documentHandler.ClearBreakpoints();
                break;
        }
    }

    /// <summary>
    /// Finds the page that has the focus in the active window.
    /// </summary>
    /// <returns></returns>
    private KryptonPage FindActivePage()
    {
        // Returns the first page in dockingManager.Pages that is the active page of its docked
        // workspace or floating space and whose form is the application's active form. Returns
        // null when no page qualifies, so callers must handle null.
        foreach (KryptonPage page in this.dockingManager.Pages)
        {
            ComponentFactory.Krypton.Docking.IDockingElement ide = dockingManager.FindPageElement(page);

            // Was focus in docking page?
            ComponentFactory.Krypton.Docking.KryptonDockingWorkspace dw = ide as ComponentFactory.Krypton.Docking.KryptonDockingWorkspace;
            // A page in the docked workspace counts only when it is that workspace's active page
            // and its form has focus.
            if ((dw != null) && (dw.DockableWorkspaceControl != null))
            {
                if ((dw.DockableWorkspaceControl.ActivePage != null) &&
                    (dw.DockableWorkspaceControl.ActivePage == page) &&
                    (dw.DockableWorkspaceControl.ActivePage.FindForm() == Form.ActiveForm))
                {
                    return page;
                }
            }

            // Was focus in floating page?
            ComponentFactory.Krypton.Docking.KryptonDockingFloatspace df = ide as ComponentFactory.Krypton.Docking.KryptonDockingFloatspace;
            // The same three checks apply to a page inside a floating window.
            if ((df != null) && (df.FloatspaceControl != null))
            {
                if ((df.FloatspaceControl.ActivePage != null) &&
                   (df.FloatspaceControl.ActivePage == page) &&
                    (df.FloatspaceControl.ActivePage.FindForm() == Form.ActiveForm))
                {
                    return page;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Gets the pages that belong to the given side.
    /// </summary>
    /// <param name="side"></param>
    /// <returns></returns>
    private KryptonPage[] GetPagesForSide(PageSide side)
    {
        List<KryptonPage> pgList = new List<KryptonPage>();
        KryptonPage pg;

        // Goes through every group from ConfigStore in order and keeps the non-null results of
        // ResolvePage. EmptyTarget adds nothing, and any group ResolvePage does not recognise
        // makes it throw, which also leaves this method.
        foreach (ConfigGroup group in ConfigStore.GetInstance().GetGroups())
        {
            pg = ResolvePage(group, side);

            if (pg != null)
            {
                pgList.Add(pg);
            }
        }

        return pgList.ToArray();
    }

    private KryptonPage[] GetAllPages()
    {
        List<KryptonPage> pgList = new List<KryptonPage>();
        // Left pages come before right pages, and a page is added once for each group that maps to
        // it. With the groups ApplicationState, ProcessTarget and EmptyTarget, the result is
        // secondWorkspacePage twice, then thirdWorkspacePage twice.
        pgList.AddRange(GetPagesForSide(PageSide.Left));
        pgList.AddRange(GetPagesForSide(PageSide.Right));
        return pgList.ToArray();
    }

    /// <summary>
    /// Finds the page for the given group and side.
    /// </summary>
    /// <param name="group"></param>
    /// <param name="side"></param>
    /// <returns></returns>
    private KryptonPage ResolvePage(ConfigGroup group, PageSide side)
    {
        // Both sides follow one rule. ApplicationState and ProcessTarget map to the side's page
        // (secondWorkspacePage on the left, thirdWorkspacePage on the right), EmptyTarget maps to
        // null, and any other group throws. A side that is neither Left nor Right throws with a
        // different message.
        if (side == PageSide.Left)
        {
            if ((group == ApplicationState.GetInstance()) || (group == ProcessTarget.GetInstance()))
            {
                return secondWorkspacePage;
            }
            else if (group == EmptyTarget.GetInstance())
            {
                return null;
            }
            else
            {
                throw new Exception(StringTable.Lookup(-2117088173));
            }
        }
        else if (side == PageSide.Right)
        {
            if ((group == ApplicationState.GetInstance()) || (group == ProcessTarget.GetInstance()))
            {
                return this.thirdWorkspacePage;
            }
            else if (group == EmptyTarget.GetInstance())
            {
                return null;
            }
            else
            {
                throw new Exception(StringTable.Lookup(-2117088173));
            }
        }
        else
        {
            throw new Exception(StringTable.Lookup(-2117088073));
        }
    }

    private KryptonPage GetPrimaryTargetPage()
    {
        // When the left target is EmptyTarget, secondWorkspacePage is left out of page cycling.
        if (DebuggerSession.GetInstance().GetLeftTarget() == EmptyTarget.GetInstance())
        {
            return null;
        }

        return this.secondWorkspacePage;
    }

    private KryptonPage GetSecondaryTargetPage()
    {
        // When the right target is EmptyTarget, thirdWorkspacePage is left out of page cycling.
        if (DebuggerSession.GetInstance().GetRightTarget() == EmptyTarget.GetInstance())
        {
            return null;
        }

        return this.thirdWorkspacePage;
    }

    /// <summary>
    /// Moves to the next page when "Ctrl+Tab" is pressed.
    /// </summary>
    private void CycleToNextPage()
    {
        // Pages cycle in the order workspacePage, secondWorkspacePage if the left target is set,
        // thirdWorkspacePage if the right target is set, then back to workspacePage. For example,
        // with only the right target set, a press from workspacePage goes to thirdWorkspacePage,
        // and the next press returns to workspacePage.
        KryptonPage selectedPage = this.FindActivePage();
        KryptonPage targetPage = null;

        if (selectedPage == this.secondWorkspacePage)
        {
            targetPage = GetSecondaryTargetPage();

            if (targetPage == null)
            {
                targetPage = this.workspacePage;
            }
        }
        else if (selectedPage == this.thirdWorkspacePage)
        {
            targetPage = this.workspacePage;
        }
        else
        {
            // Any page other than the two target pages, including workspacePage, moves to the
            // first target page that exists.
            targetPage = GetPrimaryTargetPage();

            if (targetPage == null)
            {
                targetPage = GetSecondaryTargetPage();
            }

            if (targetPage == null)
            {
                // When neither target page exists, the workspace cell that holds the selected page
                // moves to its own next page and the method ends. If no cell holds it, nothing
                // changes.
                ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell wc = this.dockableWorkspace.CellForPage(selectedPage);
                if (wc != null)
                {
                    wc.SelectNextPage(true);
                    return;
                }
            }
        }
        if (targetPage != null)
        {
            ActivatePageWindow(targetPage);
        }
    }

    private void OnMainKeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyData)
        {
            case Keys.F1:
                // F1 opens the help for whichever control has focus.
                helpNavigator.ShowHelp(HelpService.GetFocusedControl(this));
                break;

            case Keys.F5:
                StartOrContinueRun();
                break;

            case Keys.F11:
                StepRun();
                break;

            case Keys.F5 | Keys.Shift:
                StopRun();
                break;

            case Keys.N | Keys.Control:
                NewDocument();
                break;

            case Keys.O | Keys.Control:
                OpenDocumentWithDialog();
                break;

            case Keys.S | Keys.Control:
                SaveDocument();
                break;

            // Keys.Cancel is the Break key code, so this case is Ctrl+Alt+Break.
            case Keys.Cancel | Keys.Alt | Keys.Control:
                PauseRun();
                break;

            // Keys.Back is 8 and Keys.LButton is 1, and together they make 9, the value of
            // Keys.Tab, so this case tests for Ctrl+Tab.
            case Keys.Back | Keys.LButton | Keys.Control:
                CycleToNextPage();
                break;
        }
    }

    /// <summary>
    /// The edit boxes and grids take Ctrl+Tab as a move to the next control before the form's
    /// KeyDown sees it, so it is caught here first.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        if (keyData == (Keys.Tab | Keys.Control))
        {
            CycleToNextPage();
            // Returning true marks the key as handled, so neither the focused control nor the
            // form's KeyDown handler processes it any further.
            return true;
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void OnExitClick(object sender, EventArgs e)
    {
        this.Close();
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        // The close is cancelled when the user chooses Cancel or when a save the user asked for
        // does not complete.
        e.Cancel = !ConfirmDiscardChanges();
    }

    private void OnEditorMouseDown(object sender, EditorViewMouseEventArgs e)
    {
        int lineNo;

        if (e.HitTestResult.Target == SyntaxEditorHitTestTarget.IndicatorMargin)
        {
            lineNo = e.HitTestResult.DisplayLineIndex + 1;
            documentHandler.ToggleBreakpoint(lineNo);
            return;
        }

        if (e.HitTestResult.Token != null)
        {
            string key = e.HitTestResult.Token.Key;

            if (key != null)
            {
                // Only tokens whose Key equals one of three string-table entries react. All other
                // tokens leave the click to the editor.
                if (key != StringTable.Lookup(-2117087714) &&
                    key != StringTable.Lookup(-2117087644) &&
                    key != StringTable.Lookup(-2117087675))
                {
                    return;
                }

                // ModifierKeys must equal Control exactly, so Ctrl+Shift+click opens nothing.
                // Setting e.Cancel keeps the editor from handling the click itself, and the
                // token's text is passed to OpenLink.
                if ((e.Button == MouseButtons.Left) && (Control.ModifierKeys == Keys.Control))
                {
                    e.Cancel = true;
                    HelpService.OpenLink(documentHandler.Document.GetTokenText(e.HitTestResult.Token));
                }
            }
        }
    }

    #region MRU
    private void OnRecentDocClick(object sender, EventArgs e)
    {
        ComponentFactory.Krypton.Ribbon.KryptonRibbonRecentDoc clickedMenuRecentDoc =
            sender as ComponentFactory.Krypton.Ribbon.KryptonRibbonRecentDoc;

        if (clickedMenuRecentDoc != null)
        {
            // The item's Text is a path, so OpenDocument skips its dialog but still asks about
            // unsaved changes first.
            OpenDocument(clickedMenuRecentDoc.Text);
        }
    }

    private void OnAppMenuOpening(object sender, CancelEventArgs e)
    {
        // The recent-document list is rebuilt from recentFiles each time the menu opens. Clearing
        // it first keeps entries from piling up, and each new item gets its own Click handler.
        this.ribbon.RibbonAppButton.AppButtonRecentDocs.Clear();

        ComponentFactory.Krypton.Ribbon.KryptonRibbonRecentDoc kryptonRibbonRecentDoc;
        foreach (string mruItem in recentFiles.GetItems())
        {
            kryptonRibbonRecentDoc = new ComponentFactory.Krypton.Ribbon.KryptonRibbonRecentDoc();
            kryptonRibbonRecentDoc.Text = mruItem;
            kryptonRibbonRecentDoc.Click += new EventHandler(this.OnRecentDocClick);
            this.ribbon.RibbonAppButton.AppButtonRecentDocs.Add(kryptonRibbonRecentDoc);
        }

        ContextCommand command;
        foreach (KryptonContextMenuItem item in selectContextItems.Items)
        {
            // An item is checked only when its Tag is a ContextCommand whose name equals the
            // current language's name. Items without such a tag are unchecked.
            command = item.Tag as ContextCommand;
            item.Checked = command != null && command.GetName() == Localizer.GetInstance().GetCurrentLanguage().GetName();
            // A new Font is created on each opening, bold for the checked item and regular for the
            // others; the one made at the last opening is disposed.
            Font oldFont = item.StateNormal.ItemTextStandard.ShortText.Font;
            item.StateNormal.ItemTextStandard.ShortText.Font = new Font(
                paletteManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ContextMenuItemTextStandard, PaletteState.Normal),
                item.Checked ? FontStyle.Bold : FontStyle.Regular);
            if (oldFont != null)
                oldFont.Dispose();
        }
    }

    #endregion

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        // The engine is shut down before settings are saved. For a trial, the connection dialog
        // comes last, after the form has closed.
        ShutdownEngine();
        SaveSettings();

        if (LicenseManager.jt().GetViewMode() == ViewMode.Trial)
        {
            ShowConnectionDialog(true);
        }
    }

    private void OnDocsLinkClick(object sender, EventArgs e)
    {
        HelpService.OpenLink(AppConstants.InstallVersionFolder);
    }

    private void OnSupportLinkClick(object sender, EventArgs e)
    {
        HelpService.OpenLink(AppConstants.InstallFolder);
    }

    private void OnPageEnter(object sender, EventArgs e)
    {
        KryptonPage page = sender as KryptonPage;

        if (page != null)
        {
            // Entering a page selects the ribbon tab that belongs to it.
            SelectRibbonTabForPage(page);
        }
    }

    private void OnConnectionSettingsClick(object sender, EventArgs e)
    {
        SettingsDialog dialog = new SettingsDialog();

        // The dialog shows the document path, or a localized string when no path is set.
        if (!string.IsNullOrEmpty(DebuggerSession.GetInstance().GetDocumentPath()))
        {
            dialog.SetFileName(DebuggerSession.GetInstance().GetDocumentPath());
        }
        else
        {
            dialog.SetFileName(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117083956)));
        }

        dialog.SetNotesUrl(DebuggerSession.GetInstance().GetNotesUrl());
        dialog.SetDownloadUrl(DebuggerSession.GetInstance().GetDownloadUrl());

        // The two URLs are written back to the session only on OK, and any other result discards
        // the edits. The dialog is disposed in both cases.
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            DebuggerSession.GetInstance().SetNotesUrl(dialog.GetNotesUrl());
            DebuggerSession.GetInstance().SetDownloadUrl(dialog.GetDownloadUrl());
        }

        dialog.Dispose();
    }

    private void OnLeftTargetSelected(object sender, EventArgs e)
    {
        // The combo's index is used directly as an index into ConfigStore's group list, so the
        // combo entries must be in the same order as GetGroups. Index -1, no selection, is
        // ignored.
        if (leftTargetComboBox.SelectedIndex >= 0)
        {
            // The confirmation appears only when the session reports false and a different group
            // was chosen. Picking the group that is already current keeps it and its data.
            if (!DebuggerSession.GetInstance().GetLeftData().IsEmpty() &&
                DebuggerSession.GetInstance().GetLeftTarget() != ConfigStore.GetInstance().GetGroups()[leftTargetComboBox.SelectedIndex] &&
                MessageService.ShowInfo(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087572)), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                // On No, the combo is set back to the current target's index. If this raises the
                // handler again, the index now matches the current target, so no prompt appears.
                // If the current target is not in the list, IndexOf gives -1 and the handler skips
                // it.
                leftTargetComboBox.SelectedIndex = ConfigStore.GetInstance().GetGroups().IndexOf(DebuggerSession.GetInstance().GetLeftTarget());
                return;
            }

            DebuggerSession.GetInstance().SetLeftTarget(ConfigStore.GetInstance().GetGroups()[leftTargetComboBox.SelectedIndex]);
        }
    }

    private void OnRightTargetSelected(object sender, EventArgs e)
    {
        if (rightTargetComboBox.SelectedIndex >= 0)
        {
            // Mirrors the left-side check, reading the right data, the right target and
            // rightTargetComboBox.
            if (!DebuggerSession.GetInstance().GetRightData().IsEmpty() &&
                DebuggerSession.GetInstance().GetRightTarget() != ConfigStore.GetInstance().GetGroups()[rightTargetComboBox.SelectedIndex] &&
                MessageService.ShowInfo(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087572)), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                rightTargetComboBox.SelectedIndex = ConfigStore.GetInstance().GetGroups().IndexOf(DebuggerSession.GetInstance().GetRightTarget());
                return;
            }

            DebuggerSession.GetInstance().SetRightTarget(ConfigStore.GetInstance().GetGroups()[rightTargetComboBox.SelectedIndex]);
        }
    }

    private void OnLeftFirstRowHeaderChanged(object sender, EventArgs e)
    {
        // This handler copies the button state into the table, and OnLeftHeaderCheckSync copies
        // the table flag back, so each follows the other.
        leftGridEditor.GetTable().FirstRowIsHeader = leftHeaderRowButton.Checked;
    }

    private void OnLeftInsertRowsBeforeClick(object sender, EventArgs e)
    {
        leftGridEditor.InsertRows(InsertDirection.Before);
    }

    private void OnLeftInsertRowsAfterClick(object sender, EventArgs e)
    {
        leftGridEditor.InsertRows(InsertDirection.After);
    }

    private void OnLeftInsertColumnsBeforeClick(object sender, EventArgs e)
    {
        leftGridEditor.InsertColumns(InsertDirection.Before);
    }

    private void OnLeftInsertColumnsAfterClick(object sender, EventArgs e)
    {
        leftGridEditor.InsertColumns(InsertDirection.After);
    }

    private void OnLeftClearTableClick(object sender, EventArgs e)
    {
        leftGridEditor.ClearTable();
    }

    private void OnLeftGridPasteClick(object sender, EventArgs e)
    {
        leftGridEditor.PasteFromClipboard();
    }

    private void OnLeftGridCutClick(object sender, EventArgs e)
    {
        leftGridEditor.CutSelection();
    }

    private void OnLeftGridCopyClick(object sender, EventArgs e)
    {
        leftGridEditor.CopySelection();
    }

    private void OnLeftDeleteColumnsClick(object sender, EventArgs e)
    {
        // The false argument is passed to DeleteColumns, and the same value goes to
        // CanDeleteColumns when the menu decides whether the command is enabled.
        leftGridEditor.DeleteColumns(false);
    }

    private void OnLeftDeleteRowsClick(object sender, EventArgs e)
    {
        leftGridEditor.DeleteRows(false);
    }

    private void OnLeftGridOpenClick(object sender, EventArgs e)
    {
        leftGridEditor.ShowOpenDialog();
    }

    private void OnLeftGridSaveClick(object sender, EventArgs e)
    {
        leftGridEditor.ShowSaveDialog();
    }

    private void OnLeftMenuOpening(object sender, CancelEventArgs e)
    {
        // printPreviewItem and printItem take their enabled state from CanDeleteColumns(false) and
        // CanDeleteRows(false) on the left grid. The check runs again each time the menu opens.
        printPreviewItem.Enabled = leftGridEditor.CanDeleteColumns(false);
        printItem.Enabled = leftGridEditor.CanDeleteRows(false);
    }

    private void OnRightMenuOpening(object sender, CancelEventArgs e)
    {
        // macroStopItem and macroRecordItem follow the same checks against the right grid.
        macroStopItem.Enabled = rightGridEditor.CanDeleteColumns(false);
        macroRecordItem.Enabled = rightGridEditor.CanDeleteRows(false);
    }

    private void OnRightDeleteRowsClick(object sender, EventArgs e)
    {
        rightGridEditor.DeleteRows(false);
    }

    private void OnRightDeleteColumnsClick(object sender, EventArgs e)
    {
        rightGridEditor.DeleteColumns(false);
    }

    private void OnRightGridOpenClick(object sender, EventArgs e)
    {
        rightGridEditor.ShowOpenDialog();
    }

    private void OnRightGridSaveClick(object sender, EventArgs e)
    {
        rightGridEditor.ShowSaveDialog();
    }

    private void OnRightClearTableClick(object sender, EventArgs e)
    {
        rightGridEditor.ClearTable();
    }

    private void OnRightGridPasteClick(object sender, EventArgs e)
    {
        rightGridEditor.PasteFromClipboard();
    }

    private void OnRightGridCutClick(object sender, EventArgs e)
    {
        rightGridEditor.CutSelection();
    }

    private void OnRightGridCopyClick(object sender, EventArgs e)
    {
        rightGridEditor.CopySelection();
    }

    private void OnRightFirstRowHeaderChanged(object sender, EventArgs e)
    {
        // The right-side pair works like the left one: this handler copies the button into the
        // table, and OnRightHeaderCheckSync copies it back.
        rightGridEditor.GetTable().FirstRowIsHeader = rightHeaderRowButton.Checked;
    }

    private void OnRightInsertRowsBeforeClick(object sender, EventArgs e)
    {
        rightGridEditor.InsertRows(InsertDirection.Before);
    }

    private void OnRightInsertRowsAfterClick(object sender, EventArgs e)
    {
        rightGridEditor.InsertRows(InsertDirection.After);
    }

    private void OnRightInsertColumnsBeforeClick(object sender, EventArgs e)
    {
        rightGridEditor.InsertColumns(InsertDirection.Before);
    }

    private void OnRightInsertColumnsAfterClick(object sender, EventArgs e)
    {
        rightGridEditor.InsertColumns(InsertDirection.After);
    }

    private void OnLeftEditorOpenClick(object sender, EventArgs e)
    {
        leftTextEditor.OpenFile();
    }

    private void OnLeftEditorSaveClick(object sender, EventArgs e)
    {
        leftTextEditor.SaveFile();
    }

    private void OnRightEditorOpenClick(object sender, EventArgs e)
    {
        rightTextEditor.OpenFile();
    }

    private void OnRightEditorSaveClick(object sender, EventArgs e)
    {
        rightTextEditor.SaveFile();
    }

    private void ApplyViewMode(ViewMode mode)
    {
        // For example, Trial shows helpButtonSpec, selectWordItem, newFileItem and openFileItem
        // and hides selectLineItem. Registered shows only selectLineItem. Expired shows
        // newFileItem and selectLineItem and hides the rest.
        helpButtonSpec.Visible = mode == ViewMode.Trial;
        selectWordItem.Visible = mode == ViewMode.Trial;
        newFileItem.Visible = mode != ViewMode.Registered;
        openFileItem.Visible = mode == ViewMode.Trial;
        selectLineItem.Visible = mode != ViewMode.Trial;

        // Only Expired sets a formatted title suffix. Every other mode clears TextExtra.
        if (mode == ViewMode.Expired)
        {
            base.TextExtra = string.Format(StringTable.Lookup(-2117087608), Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087588)));
            return;
        }

        base.TextExtra = string.Empty;
    }

    private void ShowConnectionDialog(bool delayed)
    {
        // The second argument is 5 only when the dialog is asked for as delayed and no days
        // remain, and 0 otherwise. StartOrContinueRun and OnFormClosed pass true, and
        // OnConnectionMenuClick passes false.
        NagDialog dialog = new NagDialog((byte)LicenseManager.jt().GetRemainingDays(), delayed && LicenseManager.jt().GetRemainingDays() == 0 ? 5 : 0);
        // The dialog receives OnConnectRequested through the it call. OptionsDialog below receives
        // the same handler.
        dialog.it(new EventHandler<ResultEventArgs>(OnConnectRequested));
        HelpService.CenterForm(dialog, this);
        dialog.ShowDialog(this);
        dialog.Dispose();
    }

    private void ShowSettingsDialog()
    {
        OptionsDialog dialog = new OptionsDialog();
        dialog.it(new EventHandler<ResultEventArgs>(OnConnectRequested));
        dialog.jd(LicenseManager.jt().GetViewMode());
        HelpService.CenterForm(dialog, this);
        dialog.ShowDialog(this);
        dialog.Dispose();
    }

    private void OnConnectRequested(object sender, ResultEventArgs e)
    {
        // On a successful TryActivate, the controls are updated for the new view mode before the
        // request is marked handled. On failure, only SetHandled(false) is called, and the
        // controls stay as they were.
        if (LicenseManager.jt().TryActivate(e.GetText(), e.GetSource()))
        {
            ApplyViewMode(LicenseManager.jt().GetViewMode());
            e.SetHandled(true);
            return;
        }

        e.SetHandled(false);
    }

    private void OnConnectionMenuClick(object sender, EventArgs e)
    {
        ShowConnectionDialog(false);
    }

    private void OnFirstPaint(object sender, PaintEventArgs e)
    {
        // firstPaintDone works as a run-once flag, so this body runs only on the first paint.
        if (!firstPaintDone)
        {
            // Assigning TextExtra to itself runs its setter again with the current text. This
            // happens only when the text is not empty.
            if (TextExtra != string.Empty)
            {
                TextExtra = TextExtra;
            }
            firstPaintDone = true;
        }

    }

    private void OnSettingsMenuClick(object sender, EventArgs e)
    {
        ShowSettingsDialog();
    }

    private void OnLeftHeaderCheckSync(object sender, EventArgs e)
    {
        // Reads the table's header flag back into the button, the reverse of
        // OnLeftFirstRowHeaderChanged.
        leftHeaderRowButton.Checked = leftGridEditor.GetTable().FirstRowIsHeader;
    }

    private void OnRightHeaderCheckSync(object sender, EventArgs e)
    {
        rightHeaderRowButton.Checked = rightGridEditor.GetTable().FirstRowIsHeader;
    }

    private void OnDocsMenuClick(object sender, EventArgs e)
    {
        HelpService.OpenLink(AppConstants.InstallUpdatesFolder);
    }

    private void OnSupportMenuClick(object sender, EventArgs e)
    {
        HelpService.OpenLink(AppConstants.InstallBackupFolder);
    }

    private void OnLeftWordWrapClick(object sender, EventArgs e)
    {
        // The wrap button pushes its state into the editor, and OnLeftWordWrapChanged copies the
        // editor's state back into the button.
        leftTextEditor.SetWordWrap(leftWordWrapButton.Checked);
    }

    private void OnRightWordWrapClick(object sender, EventArgs e)
    {
        rightTextEditor.SetWordWrap(rightWordWrapButton.Checked);
    }

    private void OnLeftWordWrapChanged(object sender, EventArgs e)
    {
        leftWordWrapButton.Checked = leftTextEditor.GetWordWrap();
    }

    private void OnRightWordWrapChanged(object sender, EventArgs e)
    {
        rightWordWrapButton.Checked = rightTextEditor.GetWordWrap();
    }

    private void OnFileDialogOpening(object sender, FileDialogEventArgs e)
    {
        // Every file dialog these editors raise gets the same custom places before it is shown.
        AddCustomPlaces(e.GetDialog());
    }

    private void OnBusyStarted(object sender, EventArgs e)
    {
        // Other components can drive the busy state through these two handlers. Because the state
        // is not counted, one OnBusyEnded re-enables the whole window.
        BeginBusyState();
    }

    private void OnBusyEnded(object sender, EventArgs e)
    {
        EndBusyState();
    }

    private void OnEditorPositionChanged(object sender, EventArgs e)
    {
        // Only EditorControl senders update the label, and other senders are ignored.
        EditorControl editor = sender as EditorControl;

        if (editor != null)
        {
            ShowEditorPosition(editor);
        }
    }

    private void OnGridPositionChanged(object sender, EventArgs e)
    {
        // GridEditor senders are handled the same way through ShowGridPosition.
        GridEditor editor = sender as GridEditor;

        if (editor != null)
        {
            ShowGridPosition(editor);
        }
    }

    private void OnEditorLeave(object sender, EventArgs e)
    {
        // Leaving an editor clears the position label, so the label does not keep the position of
        // the editor that lost focus.
        statusPositionLabel.Text = string.Empty;
    }

    private void OnLeftCommitClick(object sender, EventArgs e)
    {
        // Each commit or message button acts only on its own side's object panel.
        leftObjectPanel.CommitChanges();
    }

    private void OnLeftShowMessageClick(object sender, EventArgs e)
    {
        leftObjectPanel.ShowMessage();
    }

    private void OnRightCommitClick(object sender, EventArgs e)
    {
        rightObjectPanel.CommitChanges();
    }

    private void OnRightShowMessageClick(object sender, EventArgs e)
    {
        rightObjectPanel.ShowMessage();
    }

    private void OnLeftPluginSelected(object sender, EventArgs e)
    {
        if (leftPluginComboBox.SelectedIndex >= 0)
        {
            // The combo index is used directly as an index into PluginRegistry's plugin list, so
            // both must keep the same order. Index -1 is ignored.
            leftObjectPanel.GetModel().SetKey(PluginRegistry.GetInstance().GetPlugins()[leftPluginComboBox.SelectedIndex]);
        }
    }

    private void OnRightPluginSelected(object sender, EventArgs e)
    {
        if (rightPluginComboBox.SelectedIndex >= 0)
        {
            rightObjectPanel.GetModel().SetKey(PluginRegistry.GetInstance().GetPlugins()[rightPluginComboBox.SelectedIndex]);
        }
    }

    private void OnEditorAbortMemberList(object sender, EventArgs e)
    {
        // After the member list is aborted, the status label is cleared the same way as when an
        // editor loses focus.
        documentHandler.IntelliPrompt.MemberList.Abort();
        OnEditorLeave(this, e);
    }

    private void ShowEditorPosition(EditorControl editor)
    {
        // Nothing is written unless the editor has focus. The format receives the editor's search
        // text, then the cursor's Y value, then its X value.
        if (editor.Focused)
        {
            statusPositionLabel.Text = string.Format(StringTable.Lookup(-2117087493), editor.GetSearchText(), editor.GetCursorLocation().Y, editor.GetCursorLocation().X);
        }
    }

    private void ShowGridPosition(GridEditor editor)
    {
        if (editor.Focused)
        {
            // The label depends on which table has focus. Any editor other than leftGridEditor
            // gets the second label.
            statusPositionLabel.Text = string.Format(StringTable.Lookup(-2117087529),
                editor == leftGridEditor ? StringTable.Lookup(-2117079909) : StringTable.Lookup(-2117079708),
                editor.GetCurrentCellLocation().Y,
                editor.GetCurrentCellLocation().X);
        }
    }

    private void ShowSourceCaretStatus()
    {
        if (documentHandler.Focused)
        {
            // Only the focused source editor writes the label, using its file path and the caret's
            // display line and display character column.
            statusPositionLabel.Text = string.Format(StringTable.Lookup(-2117087493), documentHandler.GetFilePath(), documentHandler.Caret.DisplayDocumentPosition.Line, documentHandler.Caret.DisplayCharacterColumn);
        }
    }

    /// <summary>
    /// Updates the caret position (actually, current line and current column) of the source editor in the status bar.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnSelectionChanged(object sender, SelectionEventArgs e)
    {
        // Both selection changes and entering the editor refresh the same caret status.
        ShowSourceCaretStatus();
    }

    private void OnSourceEditorEnter(object sender, EventArgs e)
    {
        ShowSourceCaretStatus();
    }

    private void OnSourceFileDrop(object sender, PasteDragDropEventArgs e)
    {
        // Only file-list data is handled, and only the first file in the list counts. During
        // DragOver the event's Text is set when that file exists on disk. On DragDrop, files[0]
        // goes straight to documentHandler.OpenFile, and any other files are ignored.
        if (e.DataObject.GetDataPresent(DataFormats.FileDrop))
        {
            string[] files = e.DataObject.GetData(DataFormats.FileDrop) as string[];

            if (files != null && files.Length > 0)
            {
                switch (e.Source)
                {
                    case PasteDragDropSource.DragOver:
                        if (File.Exists(files[0]))
                        {
                            e.Text = StringTable.Lookup(-2117087440);
                        }
                        break;

                    case PasteDragDropSource.DragDrop:
                        documentHandler.OpenFile(files[0]);
                        break;
                }
            }
        }
    }
}
