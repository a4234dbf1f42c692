/*
 * Connects the debugger session singleton to the form's ribbon, docking pages and editors.
 * AttachSessionEvents subscribes handlers to the session and its service, then starts the session.
 * A left or right target change places one of three editor controls, built once in BuildPanels,
 * into that side's workspace page and re-syncs that side's ribbon combo box. Runtime-state,
 * current-line, exception and console-output events reach the controls through HelpService.Invoke.
 * Compile errors fill resultsTable, and docking activation events keep the selected ribbon tab
 * matched to the page that has focus.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.CodeDom.Compiler;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Docking;

using Lantevex.RenmeVex.Debugger;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Ast;
using ActiproSoftware.SyntaxEditor.Addons.DotNet.Dom;

public sealed partial class MainForm : KryptonForm
{
    /// <summary>
    /// Picks the left page's content by comparing the session's left target, by reference, against
    /// four singleton instances. With captionOnly true only the page caption is refreshed and the
    /// hosted control and visibility are left as they are; with false the page is emptied and the
    /// matching control is added, shown and focused.
    /// </summary>
    private void ShowPrimaryPanel(bool captionOnly)
    {
        // Clearing first keeps exactly one editor on the page. Controls.Clear removes the reused
        // editors without disposing them, so they can be added back on a later switch.
        if (!captionOnly)
        {
            secondWorkspacePage.Controls.Clear();
        }

        // GetLeftTarget is called again in each branch, so every test reads the session's current
        // value.
        if (DebuggerSession.GetInstance().GetLeftTarget() == ApplicationState.GetInstance())
        {
            secondWorkspacePage.Text = Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076913));
            if (!captionOnly)
            {
                secondWorkspacePage.Controls.Add(leftTextEditor);
                secondWorkspacePage.Visible = true;
                secondWorkspacePage.Focus();
            }
        }
        else if (DebuggerSession.GetInstance().GetLeftTarget() == ProcessTarget.GetInstance())
        {
            secondWorkspacePage.Text = Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117078065));
            if (!captionOnly)
            {
                secondWorkspacePage.Controls.Add(leftGridEditor);
                secondWorkspacePage.Visible = true;
                secondWorkspacePage.Focus();
            }
        }
        else if (DebuggerSession.GetInstance().GetLeftTarget() == ModuleTarget.GetInstance())
        {
            // Unlike the other two captions, this one is taken straight from the string table
            // without ResolveUIString.
            secondWorkspacePage.Text = StringTable.Lookup(-2117088101);
            if (!captionOnly)
            {
                secondWorkspacePage.Controls.Add(leftObjectPanel);
                secondWorkspacePage.Visible = true;
                secondWorkspacePage.Focus();
            }
        }
        else if (DebuggerSession.GetInstance().GetLeftTarget() == EmptyTarget.GetInstance())
        {
            // An empty target hides the page. In caption-only mode it changes nothing, and the
            // previous caption stays.
            if (!captionOnly)
            {
                secondWorkspacePage.Visible = false;
            }
        }
        else
        {
            // Any target that is none of the four singletons raises here, so a new target kind
            // needs a branch in both this method and ShowSecondaryPanel.
            throw new Exception(StringTable.Lookup(-2117088173));
        }
    }

    private void ShowSecondaryPanel(bool captionOnly)
    {
        // Mirrors ShowPrimaryPanel for the right-hand page, hosting the secondary editors instead of
        // the primary ones.
        if (!captionOnly)
        {
            thirdWorkspacePage.Controls.Clear();
        }

        // Same four-way test on the right target, using the same captions as the left page.
        if (DebuggerSession.GetInstance().GetRightTarget() == ApplicationState.GetInstance())
        {
            thirdWorkspacePage.Text = Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076913));
            if (!captionOnly)
            {
                thirdWorkspacePage.Controls.Add(rightTextEditor);
                thirdWorkspacePage.Visible = true;
                thirdWorkspacePage.Focus();
            }
        }
        else if (DebuggerSession.GetInstance().GetRightTarget() == ProcessTarget.GetInstance())
        {
            thirdWorkspacePage.Text = Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117078065));
            if (!captionOnly)
            {
                thirdWorkspacePage.Controls.Add(rightGridEditor);
                thirdWorkspacePage.Visible = true;
                thirdWorkspacePage.Focus();
            }
        }
        else if (DebuggerSession.GetInstance().GetRightTarget() == ModuleTarget.GetInstance())
        {
            thirdWorkspacePage.Text = StringTable.Lookup(-2117088101);
            if (!captionOnly)
            {
                thirdWorkspacePage.Controls.Add(rightObjectPanel);
                thirdWorkspacePage.Visible = true;
                thirdWorkspacePage.Focus();
            }
        }
        else if (DebuggerSession.GetInstance().GetRightTarget() == EmptyTarget.GetInstance())
        {
            if (!captionOnly)
            {
                thirdWorkspacePage.Visible = false;
            }
        }
        else
        {
            throw new Exception(StringTable.Lookup(-2117088173));
        }
    }

    /// <summary>
    /// Replaces the page content first, then moves the left target combo to the new target, then
    /// rebuilds the ribbon groups for the left side.
    /// </summary>
    private void OnLeftTargetChanged(object sender, EventArgs e)
    {
        ShowPrimaryPanel(false);
        SyncTargetComboBox(PageSide.Left);
        RebuildRibbonGroups(PageSide.Left);
    }

    /// <summary>
    /// Right-hand counterpart of OnLeftTargetChanged, wired to the session's right-target change.
    /// </summary>
    private void OnRightTargetChanged(object sender, EventArgs e)
    {
        ShowSecondaryPanel(false);
        SyncTargetComboBox(PageSide.Right);
        RebuildRibbonGroups(PageSide.Right);
    }

    /// <summary>
    /// Rows are appended to whatever the error list already holds; only ClearErrorList empties it.
    /// AddErrorRow drops warnings.
    /// </summary>
    private void ShowCompileErrors(object sender, CompilerErrorsEventArgs e)
    {
        foreach (CompilerError error in e.GetErrors())
        {
            AddErrorRow(error);
        }
    }

    /// <summary>
    /// The same caption is passed to RaiseMessage and shown in the status bar label.
    /// </summary>
    private void SetStatusText(string caption)
    {
        RaiseMessage(caption);
        statusLabel.Text = caption;
    }

    /// <summary>
    /// Each session message replaces the status bar text, so only the latest one stays visible.
    /// </summary>
    private void OnLogMessage(object sender, MessageEventArgs e)
    {
        SetStatusText(e.GetMessage());
    }

    private void OnDocumentPathChanged(object sender, MessageEventArgs e)
    {
        // Only the title is refreshed; the message carried by the event is not read here.
        UpdateWindowTitle();
    }

    private void OnBreakpointHit(object sender, BreakpointEventArgs e)
    {
    }

    /// <summary>
    /// The event args and this form are packed into a PageContext, and its Run is executed through
    /// HelpService.Invoke with workspacePage as the control whose thread is used.
    /// </summary>
    private void OnSourceLineChanged(object sender, CodeRangeEventArgs e)
    {
        PageContext context = new PageContext();
        context.Target = e;
        context.Owner = this;
        HelpService.Invoke(workspacePage, new Action(context.Run));
    }

    /// <summary>
    /// Sets each control from one RuntimeState. For example, Running or Starting makes both grids
    /// read-only, disables the object panels and Start, enables Pause and Stop, and disables Step.
    /// Paused re-enables the grids and Start, enables Step and Stop, and keeps the document
    /// read-only. Ready makes everything editable and disables Stop, Step and Pause.
    /// </summary>
    private void UpdateToolbarState(RuntimeState state)
    {
        leftGridEditor.SetReadOnly(state == RuntimeState.Running || state == RuntimeState.Starting);
        // The object panel's enabled state follows the grid's read-only flag, so the two always
        // change together.
        leftObjectPanel.Enabled = !leftGridEditor.IsReadOnly();
        rightGridEditor.SetReadOnly(state == RuntimeState.Running || state == RuntimeState.Starting);
        rightObjectPanel.Enabled = !rightGridEditor.IsReadOnly();

        startButton.Enabled = state != RuntimeState.Running && state != RuntimeState.Starting;

        // The button spec uses the ButtonEnabled enum rather than a bool, so it is set from
        // startButton's value.
        if (startButton.Enabled)
        {
            startButtonSpec.Enabled = ButtonEnabled.True;
        }
        else
        {
            startButtonSpec.Enabled = ButtonEnabled.False;
        }

        stepButton.Enabled = state == RuntimeState.Paused;
        pauseButton.Enabled = state == RuntimeState.Running || state == RuntimeState.Starting;
        // Stop is available in every state except Ready, including Paused and Starting.
        stopButton.Enabled = !(state == RuntimeState.Ready);
        // The source document can be edited only in Ready.
        documentHandler.Document.ReadOnly = !(state == RuntimeState.Ready);

        optionsButton.Enabled = state == RuntimeState.Ready;
        // These buttons copy optionsButton, so they too are usable only in Ready.
        resetButton.Enabled = optionsButton.Enabled;
        clearAllButton.Enabled = optionsButton.Enabled;
        windowNewButton.Enabled = optionsButton.Enabled;
        windowCloseButton.Enabled = optionsButton.Enabled;
        windowSplitButton.Enabled = optionsButton.Enabled;
        aboutButton.Enabled = optionsButton.Enabled;
    }

    /// <summary>
    /// Marshalled to the UI thread through the form for the same reason as OnSourceLineChanged
    /// (the hidden output page may have no handle yet, and one made on the event's thread blocks Invoke).
    /// </summary>
    private void OnRuntimeStateChanged(object sender, RuntimeStateEventArgs e)
    {
        RuntimeStateContext context = new RuntimeStateContext();
        context.Args = e;
        context.Owner = this;
        HelpService.Invoke(this, new Action(context.Run));
    }

    /// <summary>
    /// Shows the text in a modal viewer centred on this form. The form is disposed after ShowDialog
    /// returns, because a dialog closed by the user is not disposed on its own.
    /// </summary>
    private void ShowTextDialog(string text)
    {
        TextViewForm form = new TextViewForm();
        form.SetDetailsText(text);
        HelpService.CenterForm(form, this);
        form.ShowDialog(this);
        form.Dispose();
    }

    /// <summary>
    /// Marshalled through workspacePage in the same way as the current-line event, using an
    /// ExceptionContext to carry the args and this form.
    /// </summary>
    private void OnExceptionThrown(object sender, ExceptionEventArgs e)
    {
        ExceptionContext context = new ExceptionContext();
        context.Args = e;
        context.Owner = this;
        HelpService.Invoke(workspacePage, new Action(context.Run));
    }

    private void OnConsoleOutput(object sender, ConsoleOutputEventArgs e)
    {
        // No marshalling is needed here because AppendOutputText does its own Invoke.
        AppendOutputText(e.Text);
    }

    /// <summary>
    /// All handlers are attached before Start, so any event the session raises while starting
    /// already has a handler. Calling this twice would attach every handler twice.
    /// </summary>
    private void AttachSessionEvents()
    {
        RaiseMessage(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117088031)));

        // These seven handlers go on the session itself; the five below go on the object returned
        // by GetService.
        DebuggerSession.GetInstance().AddEditorRequested(new EventHandler<PayloadEventArgs<SyntaxCodeEditor>>(OnScriptEditorRequested));
        DebuggerSession.GetInstance().AddConfigApplied(new EventHandler<ConfigEventArgs>(OnPaneControlRequested));
        DebuggerSession.GetInstance().AddLeftTargetChanged(new EventHandler(OnLeftTargetChanged));
        DebuggerSession.GetInstance().AddRightTargetChanged(new EventHandler(OnRightTargetChanged));
        DebuggerSession.GetInstance().AddCompileErrors(new EventHandler<CompilerErrorsEventArgs>(ShowCompileErrors));
        DebuggerSession.GetInstance().AddMessage(new EventHandler<MessageEventArgs>(OnLogMessage));
        DebuggerSession.GetInstance().AddDocumentChanged(new EventHandler<MessageEventArgs>(OnDocumentPathChanged));

        DebuggerSession.GetInstance().GetService().AddStateHandler(new EventHandler<RuntimeStateEventArgs>(OnRuntimeStateChanged));
        DebuggerSession.GetInstance().GetService().AddCurrentLineHandler(new EventHandler<CodeRangeEventArgs>(OnSourceLineChanged));
        DebuggerSession.GetInstance().GetService().AddBreakpointHitHandler(new EventHandler<BreakpointEventArgs>(OnBreakpointHit));
        DebuggerSession.GetInstance().GetService().AddExceptionHandler(new EventHandler<ExceptionEventArgs>(OnExceptionThrown));
        DebuggerSession.GetInstance().GetService().AddConsoleOutputHandler(new EventHandler<ConsoleOutputEventArgs>(OnConsoleOutput));

        // A failed start is reported in an error box and not rethrown, so the form keeps running
        // with the handlers still attached.
        try
        {
            DebuggerSession.GetInstance().Start();
        }
        catch (Exception e)
        {
            MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117088034)), e.Message);
        }
    }

    /// <summary>
    /// Menu items built in RebuildLanguageMenu carry their ContextCommand in Tag; any other sender
    /// or tag is ignored.
    /// </summary>
    private void OnLanguageItemClick(object sender, EventArgs e)
    {
        KryptonContextMenuItem item = sender as KryptonContextMenuItem;
        if (item == null)
            return;

        ContextCommand command = item.Tag as ContextCommand;
        if (command == null)
            return;

        try
        {
            // The language is chosen by the command's name. A failure is shown to the user and the
            // current language stays in place.
            Localizer.GetInstance().ChangeLanguage(command.GetName());
        }
        catch (Exception error)
        {
            MessageService.ShowError(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087965)), error.Message);
        }
    }

    /// <summary>
    /// The select-all item and its separator appear only when more than one language is available.
    /// The submenu is rebuilt from scratch, so each call reflects the current language list.
    /// </summary>
    private void RebuildLanguageMenu()
    {
        selectAllItem.Visible = Localizer.GetInstance().GetLanguages().Length > 1;
        fileSeparatorTwo.Visible = selectAllItem.Visible;

        selectContextItems.Items.Clear();
        KryptonContextMenuItem menuItem;
        foreach (ContextCommand command in Localizer.GetInstance().GetLanguages())
        {
            menuItem = new KryptonContextMenuItem(command.GetText());

            // The command goes into Tag so that OnLanguageItemClick can read it back from the
            // clicked item.
            menuItem.Tag = command;

            menuItem.Image = command.GetBitmap();
            menuItem.Click += new EventHandler(OnLanguageItemClick);

            selectContextItems.Items.Add(menuItem);
        }
    }

    /// <summary>
    /// Returns the plugin key of the model shown in that side's object panel. Any side other than
    /// Left or Right throws.
    /// </summary>
    private ColumnKey GetPanelPlugin(PageSide side)
    {
        if (side == PageSide.Left)
        {
            return leftObjectPanel.Model.GetKey();
        }
        if (side == PageSide.Right)
        {
            return rightObjectPanel.Model.GetKey();
        }
        throw new Exception(StringTable.Lookup(-2117088073));
    }

    private void SyncPluginComboBox(PageSide side)
    {
        KryptonRibbonGroupComboBox comboBox = null;
        if (side == PageSide.Left)
        {
            comboBox = leftPluginComboBox;
        }
        else if (side == PageSide.Right)
        {
            comboBox = rightPluginComboBox;
        }
        else
        {
            throw new Exception(StringTable.Lookup(-2117088073));
        }

        // IndexOf gives -1 when the key is not in the plugin list, and that -1 is then written to
        // the combo as well.
        int index = PluginRegistry.GetInstance().GetPlugins().IndexOf(GetPanelPlugin(side));
        // The index is assigned only when it differs, so an unchanged selection is not set again.
        if (index != comboBox.SelectedIndex)
        {
            comboBox.SelectedIndex = index;
        }
    }

    /// <summary>
    /// Both lists are filled from the same plugin list in the same order, so an index in either
    /// list matches the position used by SyncPluginComboBox.
    /// </summary>
    private void RefreshPluginLists()
    {
        // Both lists are cleared first so that repeated calls do not duplicate entries.
        leftPluginComboBox.Items.Clear();
        rightPluginComboBox.Items.Clear();

        foreach (ColumnKey key in PluginRegistry.GetInstance().GetPlugins())
        {
            leftPluginComboBox.Items.Add(new KryptonListItem(key.Name));
            rightPluginComboBox.Items.Add(new KryptonListItem(key.Name));
        }
    }

    /// <summary>
    /// Each side gets its own editor, grid and object panel; ShowPrimaryPanel and ShowSecondaryPanel
    /// move them in and out of the pages instead of creating new ones.
    /// </summary>
    private void BuildPanels()
    {
        leftTextEditor = new EditorControl();
        // Each editor gets its own search text from the string table.
        leftTextEditor.SetSearchText(StringTable.Lookup(-2117079909));
        leftTextEditor.Dock = DockStyle.Fill;
        leftTextEditor.AddDialogOpening(new EventHandler<FileDialogEventArgs>(OnFileDialogOpening));
        leftTextEditor.AddWordWrapChanged(new EventHandler(OnLeftWordWrapChanged));
        leftTextEditor.AddBusyStarted(new EventHandler(OnBusyStarted));
        leftTextEditor.AddBusyEnded(new EventHandler(OnBusyEnded));
        leftTextEditor.AddCaretMoved(new EventHandler(OnEditorPositionChanged));
        // Enter goes to the same handler as caret moves, so the position shown is refreshed when
        // focus returns without the caret moving.
        leftTextEditor.Enter += new EventHandler(OnEditorPositionChanged);
        leftTextEditor.Leave += new EventHandler(OnEditorLeave);

        rightTextEditor = new EditorControl();
        rightTextEditor.SetSearchText(StringTable.Lookup(-2117079708));
        rightTextEditor.Dock = DockStyle.Fill;
        rightTextEditor.AddDialogOpening(new EventHandler<FileDialogEventArgs>(OnFileDialogOpening));
        rightTextEditor.AddWordWrapChanged(new EventHandler(OnRightWordWrapChanged));
        rightTextEditor.AddBusyStarted(new EventHandler(OnBusyStarted));
        rightTextEditor.AddBusyEnded(new EventHandler(OnBusyEnded));
        rightTextEditor.AddCaretMoved(new EventHandler(OnEditorPositionChanged));
        rightTextEditor.Enter += new EventHandler(OnEditorPositionChanged);
        rightTextEditor.Leave += new EventHandler(OnEditorLeave);

        leftGridEditor = new GridEditor();
        leftGridEditor.Dock = DockStyle.Fill;
        leftGridEditor.AddFileDialogShowing(new EventHandler<FileDialogEventArgs>(OnFileDialogOpening));
        // Content changes go to a handler for each side, while the busy and selection handlers are
        // shared by both grids.
        leftGridEditor.AddContentChanged(new EventHandler<EventArgs>(OnLeftHeaderCheckSync));
        leftGridEditor.AddBusyStarted(new EventHandler<EventArgs>(OnBusyStarted));
        leftGridEditor.AddBusyEnded(new EventHandler<EventArgs>(OnBusyEnded));
        leftGridEditor.AddSelectionChanged(new EventHandler(OnGridPositionChanged));
        leftGridEditor.Enter += new EventHandler(OnGridPositionChanged);
        leftGridEditor.Leave += new EventHandler(OnEditorLeave);
        // The grids start editable; UpdateToolbarState switches them to read-only while code runs.
        leftGridEditor.SetReadOnly(false);

        rightGridEditor = new GridEditor();
        rightGridEditor.Dock = DockStyle.Fill;
        rightGridEditor.AddFileDialogShowing(new EventHandler<FileDialogEventArgs>(OnFileDialogOpening));
        rightGridEditor.AddContentChanged(new EventHandler<EventArgs>(OnRightHeaderCheckSync));
        rightGridEditor.AddBusyStarted(new EventHandler<EventArgs>(OnBusyStarted));
        rightGridEditor.AddBusyEnded(new EventHandler<EventArgs>(OnBusyEnded));
        rightGridEditor.AddSelectionChanged(new EventHandler(OnGridPositionChanged));
        rightGridEditor.Enter += new EventHandler(OnGridPositionChanged);
        rightGridEditor.Leave += new EventHandler(OnEditorLeave);
        rightGridEditor.SetReadOnly(false);

        leftObjectPanel = new ObjectEditorPanel();
        leftObjectPanel.AddModelChanged(new EventHandler(OnLeftPanelModelChanged));
        leftObjectPanel.Dock = DockStyle.Fill;

        rightObjectPanel = new ObjectEditorPanel();
        rightObjectPanel.AddModelChanged(new EventHandler(OnRightPanelModelChanged));
        rightObjectPanel.Dock = DockStyle.Fill;

        // The file paths of the source document and the output editor are set before their fonts
        // are applied.
        documentHandler.FilePath = StringTable.Lookup(-2117079593);
        documentHandler.ApplyEditorFont();
        outputEditor.FilePath = StringTable.Lookup(-2117079083);
        outputEditor.ApplyEditorFont();

        // The syntax editor is configured last, after the document handler has its path and font.
        ConfigureSyntaxEditor();
    }

    /// <summary>
    /// When a new model is shown in the left panel, the left plugin combo is moved to that model's
    /// key.
    /// </summary>
    protected void OnLeftPanelModelChanged(object sender, EventArgs e)
    {
        SyncPluginComboBox(PageSide.Left);
    }

    protected void OnRightPanelModelChanged(object sender, EventArgs e)
    {
        SyncPluginComboBox(PageSide.Right);
    }

    /// <summary>
    /// Starts the semantic parser service before the C# language is given to the document. It then
    /// hooks the member-list prefilter; the cast throws if csharpLanguage is not a
    /// DotNetSyntaxLanguage.
    /// </summary>
    private void ConfigureSyntaxEditor()
    {
        SemanticParserService.Start();

        documentHandler.Document.Language = csharpLanguage;

        ((DotNetSyntaxLanguage)csharpLanguage).SyntaxEditorIntelliPromptMemberListPreFilter +=
            new IntelliPromptMemberListPreFilterEventHandler(FilterDocumentedMembers);
    }

    /// <summary>
    /// Removes from the IntelliPrompt member list every item whose documentation contains the
    /// marker string. For example, with three items where one type member's documentation holds the
    /// marker, that item's key is collected and removed, and the other two stay in the list.
    /// </summary>
    private void FilterDocumentedMembers(object sender, IntelliPromptMemberListPreFilterEventArgs e)
    {
        List<object> arrKeys = new List<object>();

        IntelliPromptMemberListItem memberListItem;
        string strDocumentation;
        foreach (DictionaryEntry objItem in e.Items)
        {
            memberListItem = (IntelliPromptMemberListItem)objItem.Value;
            // The value is reset for each item, so an item with no readable documentation is never
            // removed.
            strDocumentation = null;

            if (memberListItem.Tag is TypeMemberDeclaration)
            {
                TypeMemberDeclaration declaration = (TypeMemberDeclaration)memberListItem.Tag;

                // The text is kept from before the Replace below, so the marker test further down
                // still sees the marker even though the declaration's stored documentation has
                // been stripped of it.
                strDocumentation = declaration.Documentation;
                if (strDocumentation != null)
                {
                    // This changes the declaration itself, so later tooltips for this member show
                    // the documentation without the marker.
                    declaration.Documentation = strDocumentation.Replace(StringTable.Lookup(-2117087992), string.Empty);
                }
            }
            else if (memberListItem.Tag is VariableDeclarator)
            {
                VariableDeclarator declaration = (VariableDeclarator)memberListItem.Tag;

                // Variables without a documentation provider keep a null value and stay in the
                // list.
                if (declaration.DocumentationProvider != null)
                {
                    strDocumentation = declaration.DocumentationProvider.Documentation;
                }
            }

            if (strDocumentation != null && strDocumentation.Contains(StringTable.Lookup(-2117087992)))
            {
                arrKeys.Add(objItem.Key);
            }
        }

        // Keys are removed after the loop because removing entries from e.Items while enumerating
        // it would break the enumeration.
        foreach (object item in arrKeys)
        {
            e.Items.Remove(item);
        }
    }

    /// <summary>
    /// Both target combos are filled from the same group list in the same order, so
    /// SyncTargetComboBox can use one index for either side.
    /// </summary>
    private void RefreshTargetLists()
    {
        leftTargetComboBox.Items.Clear();
        rightTargetComboBox.Items.Clear();

        foreach (ConfigGroup group in ConfigStore.GetInstance().GetGroups())
        {
            leftTargetComboBox.Items.Add(
                new KryptonListItem(group.Name, string.Empty, group.Image));
            rightTargetComboBox.Items.Add(
                new KryptonListItem(group.Name, string.Empty, group.Image));
        }
    }

    /// <summary>
    /// Reads that side's current target from the session; any side other than Left or Right throws.
    /// </summary>
    private ConfigGroup GetSelectedTarget(PageSide side)
    {
        if (side == PageSide.Left)
        {
            return DebuggerSession.GetInstance().GetLeftTarget();
        }
        if (side == PageSide.Right)
        {
            return DebuggerSession.GetInstance().GetRightTarget();
        }
        throw new Exception(StringTable.Lookup(-2117088073));
    }

    private void SyncTargetComboBox(PageSide side)
    {
        KryptonRibbonGroupComboBox comboBox = null;
        if (side == PageSide.Left)
        {
            comboBox = leftTargetComboBox;
        }
        else if (side == PageSide.Right)
        {
            comboBox = rightTargetComboBox;
        }
        else
        {
            throw new Exception(StringTable.Lookup(-2117088073));
        }

        // IndexOf gives -1 when the target is not one of the stored groups, and that -1 is then
        // written to the combo.
        int index = ConfigStore.GetInstance().GetGroups().IndexOf(GetSelectedTarget(side));
        if (index != comboBox.SelectedIndex)
        {
            comboBox.SelectedIndex = index;
        }
    }

    /// <summary>
    /// Renames a quick access toolbar button by position. An index past the end, or an entry that
    /// is not a KryptonRibbonQATButton, is skipped without error.
    /// </summary>
    private void SetQatButtonText(byte index, string text)
    {
        if (index < ribbon.QATButtons.Count)
        {
            KryptonRibbonQATButton button = ribbon.QATButtons[index] as KryptonRibbonQATButton;
            if (button != null)
            {
                button.Text = text;
            }
        }
    }

    /// <summary>
    /// Appends to the end of the QAT collection, so a button's index for SetQatButtonText is its
    /// position in the order of these calls.
    /// </summary>
    private void AddQatButton(string text, Image image, EventHandler handler)
    {
        KryptonRibbonQATButton button = new KryptonRibbonQATButton();
        button.Text = text;
        button.Image = image;
        button.Click += handler;
        ribbon.QATButtons.Add(button);
    }

    private void AddQatButtons()
    {
        // Each caption is copied from a context menu item's Text at the time of the call; a later
        // change to that item does not reach the button.
        AddQatButton(contextCopyItem.Text, ImageResources.Load32LanguageConfig(), new EventHandler(OnOpenDocumentClick));
        AddQatButton(contextPasteItem.Text, ImageResources.Load16ToolsRefresh(), new EventHandler(OnSaveClick));
        AddQatButton(contextDeleteItem.Text, ImageResources.Load16ToolsConsole(), new EventHandler(OnSaveDocumentAsClick));
    }

    /// <summary>
    /// Empties the error table and hides the page that shows it.
    /// </summary>
    private void ClearErrorList()
    {
        resultsTable.Clear();
        editorPage.Visible = false;
    }

    private void AddErrorRow(CompilerError error)
    {
        if (error.IsWarning)
        {
            return;
        }

        int line = -1;
        int column = -1;

        if (DebuggerSession.GetInstance().IsErrorInUserCode(error))
        {
            line = error.Line - DebuggerSession.GetInstance().GetService().GetLineOffset();
            column = error.Column;
        }

        // The first column is a 1-based row number taken from the row count before the add, so the
        // first row gets 1.
        resultsTable.Rows.Add(
            new object[]{
                resultsTable.Rows.Count + 1,
                error.ErrorText,
                line,
                column});

        editorPage.Visible = true;
        ActivatePageWindow(editorPage);
    }

    /// <summary>
    /// Posts a startup message, then brings the form to the front.
    /// </summary>
    private void OnMainFormLoad(object sender, EventArgs e)
    {
        RaiseMessage(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087969)));
        Activate();
    }

    /// <summary>
    /// Each new workspace cell loses its close and context buttons, gets the tab context menu
    /// handler, and is drawn in ribbon tab-group mode with the padding and gap set here.
    /// </summary>
    private void ConfigureCell(object sender, WorkspaceCellEventArgs e)
    {
        e.Cell.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
        e.Cell.Button.CloseButtonAction = CloseButtonAction.None;
        e.Cell.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
        e.Cell.ShowContextMenu += new EventHandler<ShowContextMenuArgs>(OnTabContextMenu);

        e.Cell.NavigatorMode = NavigatorMode.BarRibbonTabGroup;
        e.Cell.StateCommon.RibbonTab.Content.AdjacentGap = 4;
        e.Cell.StateCommon.RibbonTab.Content.Padding = new Padding(5, -1, 5, -1);
    }

    private void OnRestoreLayoutClick(object sender, EventArgs e)
    {
        RestoreConfig();
    }

    /// <summary>
    /// Replaces the entries of the menu's second item group with one restore-layout entry. Menus
    /// with fewer than two items are left untouched, and the cast throws if the second item is not
    /// a KryptonContextMenuItems.
    /// </summary>
    private void OnTabContextMenu(object sender, ShowContextMenuArgs e)
    {
        KryptonContextMenu menu = e.KryptonContextMenu;

        if (menu.Items.Count >= 2)
        {
            KryptonContextMenuItems items = (KryptonContextMenuItems)menu.Items[1];

            items.Items.Clear();
            items.Items.Add(new KryptonContextMenuItem(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087878)), new EventHandler(OnRestoreLayoutClick)));
        }
    }

    /// <summary>
    /// Only .NET languages get the session's project resolver as the document's language data; any
    /// other language is ignored.
    /// </summary>
    private void OnSyntaxLanguageLoaded(object sender, SyntaxLanguageEventArgs e)
    {
        if (e.Language is DotNetSyntaxLanguage)
        {
            documentHandler.Document.LanguageData = DebuggerSession.GetInstance().GetProjectResolver();
        }
    }

    private void OnRightEditorClearClick(object sender, EventArgs e)
    {
        // Select moves focus back to the editor after the toolbar click.
        rightTextEditor.ClearText();
        rightTextEditor.Select();
    }

    private void ClearOutput()
    {
        // Writes directly to the control, unlike AppendOutputText, which goes through Invoke.
        outputEditor.Text = string.Empty;
    }

    /// <summary>
    /// The text and this form go into an OutputUpdate, whose Run is executed through
    /// HelpService.Invoke on the form.
    /// </summary>
    private void AppendOutputText(string text)
    {
        OutputUpdate update = new OutputUpdate();
        update.Text = text;
        update.Owner = this;
        HelpService.Invoke(this, new Action(update.Run));
    }

    /// <summary>
    /// Brings a page forward in whichever workspace or floating space holds it. A null page returns
    /// at once, and a page whose element is neither kind is left alone.
    /// </summary>
    private void ActivatePageWindow(KryptonPage doc)
    {
        if (doc == null)
            return;

        IDockingElement element = dockingManager.FindPageElement(doc);
        KryptonDockingWorkspace ws = element as KryptonDockingWorkspace;
        if ((ws != null) && (ws.DockableWorkspaceControl != null))
        {
            KryptonWorkspaceCell cell = ws.DockableWorkspaceControl.CellForPage(doc);
            if (cell != null)
            {
                ws.DockableWorkspaceControl.ActiveCell = cell;
                cell.SelectedPage = doc;
                Form form = cell.FindForm();
                if (form != null)
                {
                    // The form that hosts the cell is selected before the cell, so a page in a
                    // floating window brings that window forward as well.
                    form.Select();
                }
                cell.Select();
            }
        }

        KryptonDockingFloatspace floatSpace = element as KryptonDockingFloatspace;
        if ((floatSpace != null) && (floatSpace.FloatspaceControl != null))
        {
            KryptonWorkspaceCell cell = floatSpace.FloatspaceControl.CellForPage(doc);
            if (cell != null)
            {
                floatSpace.FloatspaceControl.ActiveCell = cell;
                cell.SelectedPage = doc;
                Form form = cell.FindForm();
                if (form != null)
                {
                    form.Select();
                }
                cell.Select();
            }
        }
    }

    /// <summary>
    /// The output page is visible only while the output editor has text, and it is brought forward
    /// whenever it does.
    /// </summary>
    private void UpdateOutputPageVisibility(object sender, EventArgs e)
    {
        outputPage.Visible = outputEditor.Text.Length > 0;
        if (outputEditor.Text.Length > 0)
        {
            ActivatePageWindow(outputPage);
        }
    }

    private void OnLeftEditorClearClick(object sender, EventArgs e)
    {
        leftTextEditor.ClearText();
        leftTextEditor.Select();
    }

    /// <summary>
    /// Builds a dialog filter from a format string in the string table. Its first argument is a
    /// localized string formatted with the product name, and its second is another localized
    /// string.
    /// </summary>
    private string BuildFileFilter()
    {
        return string.Format(StringTable.Lookup(-2117087906),
            string.Format(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117087820)), Application.ProductName),
            Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076334)));
    }

    private void OnLeftEditorPasteClick(object sender, EventArgs e)
    {
        leftTextEditor.PasteSelection();
        leftTextEditor.Select();
    }

    private void OnLeftEditorCutClick(object sender, EventArgs e)
    {
        leftTextEditor.CutSelection();
        leftTextEditor.Select();
    }

    /// <summary>
    /// Copy selects the editor before copying, while cut and paste select it afterwards.
    /// </summary>
    private void OnLeftEditorCopyClick(object sender, EventArgs e)
    {
        leftTextEditor.Select();
        leftTextEditor.CopySelection();
    }

    private void OnLeftEditorFindClick(object sender, EventArgs e)
    {
        leftTextEditor.ShowFindDialog();
    }

    private void OnRightEditorFindClick(object sender, EventArgs e)
    {
        rightTextEditor.ShowFindDialog();
    }

    private void OnSourceFindClick(object sender, EventArgs e)
    {
        documentHandler.ShowFindDialog();
    }

    /// <summary>
    /// The first workspace page maps to leftPaneTab, the second to rightPaneTab, and the shared tool pages
    /// to scriptTab. Any other page returns null, which leaves the ribbon tab unchanged.
    /// </summary>
    private KryptonRibbonTab GetRibbonTabForPage(KryptonPage page)
    {
        if (page == secondWorkspacePage)
        {
            return leftPaneTab;
        }
        if (page == thirdWorkspacePage)
        {
            return rightPaneTab;
        }
        if (page == workspacePage || page == editorPage || page == outputPage)
        {
            return scriptTab;
        }
        return null;
    }

    /// <summary>
    /// Does nothing when no page is given or the ribbon is minimized, and assigns the tab only when
    /// it differs from the one already selected.
    /// </summary>
    private void SelectRibbonTabForPage(KryptonPage page)
    {
        if (page != null && !ribbon.MinimizedMode)
        {
            KryptonRibbonTab tab = GetRibbonTabForPage(page);
            if (tab != null && ribbon.SelectedTab != tab)
            {
                ribbon.SelectedTab = tab;
            }
        }
    }

    /// <summary>
    /// Finds the page that is the selected page of the active cell in a workspace or floating space
    /// owned by the given form. The first match wins; if none is found, activePage stays null and
    /// the ribbon tab is not changed.
    /// </summary>
    private void SelectActivePageForForm(Form form)
    {
        if (ribbon.MinimizedMode)
            return;

        KryptonPage activePage = null;
        IDockingElement element;
        KryptonDockingWorkspace ws;
        KryptonDockingFloatspace floatSpace;
        foreach (KryptonPage page in dockingManager.Pages)
        {
            element = dockingManager.FindPageElement(page);

            ws = element as KryptonDockingWorkspace;
            if (ws != null && ws.DockableWorkspaceControl != null
                && ws.DockableWorkspaceControl.ActiveCell != null
                && ws.DockableWorkspaceControl.ParentForm == form
                && ws.DockableWorkspaceControl.ActiveCell.SelectedPage == page)
            {
                activePage = page;
                break;
            }

            floatSpace = element as KryptonDockingFloatspace;
            if (floatSpace != null && floatSpace.FloatspaceControl != null
                && floatSpace.FloatspaceControl.ActiveCell != null
                && floatSpace.FloatspaceControl.ParentForm == form
                && floatSpace.FloatspaceControl.ActiveCell.SelectedPage == page)
            {
                activePage = page;
                break;
            }
        }

        SelectRibbonTabForPage(activePage);
    }

    private void OnRibbonMinimizedModeChanged(object sender, EventArgs e)
    {
        // Uses whatever form is active at that moment; when the ribbon has just been minimized,
        // SelectActivePageForForm returns without doing anything.
        SelectActivePageForForm(Form.ActiveForm);
    }

    private void OnActivePageChanged(object sender, ActivePageChangedEventArgs e)
    {
        SelectRibbonTabForPage(e.NewPage);
    }

    /// <summary>
    /// Floating windows receive the main form's key handling through KeyPreview, a minimum size of
    /// 240 by 160, and handlers for activation and closing.
    /// </summary>
    private void ConfigureFloatingWindow(object sender, FloatingWindowEventArgs e)
    {
        e.FloatingWindow.Activated += new EventHandler(OnFloatingWindowActivated);
        e.FloatingWindow.KeyPreview = true;
        e.FloatingWindow.KeyDown += new KeyEventHandler(OnMainKeyDown);
        e.FloatingWindow.FormClosing += new FormClosingEventHandler(OnFloatingWindowClosing);
        e.FloatingWindow.MinimumSize = new Size(240, 160);
    }

    /// <summary>
    /// When the user closes a floating window, every page it hosts is sent back to the workspace
    /// instead of being lost. Closes for other reasons are ignored.
    /// </summary>
    private void OnFloatingWindowClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing)
        {
            KryptonFloatingWindow window = sender as KryptonFloatingWindow;
            if (window != null)
            {
                foreach (KryptonPage page in dockingManager.Pages)
                {
                    if (page.FindForm() == window)
                    {
                        dockingManager.MakeWorkspaceRequest(page.UniqueName);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Focus is moved to the status strip, then the ribbon tab is matched to the activated window's
    /// current page.
    /// </summary>
    private void OnFloatingWindowActivated(object sender, EventArgs e)
    {
        statusStrip.Select();
        SelectActivePageForForm(sender as Form);
    }
}
