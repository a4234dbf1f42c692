/*
 * Sets up and keeps up the main window. ApplyLocalizedText writes localized strings into the
 * ribbon, menus, docking pages, grid columns and the third-party editor resources, and runs again
 * whenever the language changes. Startup helpers open a document from the command line or the
 * recent list, set up file dialogs, register help topics and start the parser host. SaveSettings
 * and LoadSettings keep the docking layout as a compressed blob under a current-user registry key.
 * Messages reach listeners through the messageHandler delegate. Each side pane's control and
 * ribbon groups are chosen from the session's current left or right target.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;

/// <summary>
/// The main form.
/// </summary>
public sealed partial class MainForm : KryptonForm {
    /// <summary>
    /// Multicast delegate built up by AddMessageHandler and RemoveMessageHandler; it is null while
    /// no handler is attached, which is why RaiseMessage checks it before invoking.
    /// </summary>
    EventHandler<ChangeArgs> messageHandler;

    /// <summary>
    /// Adds a handler that receives the messages raised by this form.
    /// </summary>
    /// <param name="handler">The handler to add.</param>
    public void AddMessageHandler(EventHandler<ChangeArgs> handler) {
        // Delegate combination appends the handler, so adding the same handler twice makes it run
        // twice per message.
        messageHandler += handler;
    }

    /// <summary>
    /// Removes a handler that receives the messages raised by this form.
    /// </summary>
    /// <param name="handler">The handler to remove.</param>
    public void RemoveMessageHandler(EventHandler<ChangeArgs> handler) {
        // Delegate removal drops the last matching entry; removing a handler that was never added
        // leaves the list unchanged.
        messageHandler -= handler;
    }

    /// <summary>
    /// Handles a change of the user interface language.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    void OnLanguageChanged(object sender, EventArgs e) {
        // Rebuilding every localized string, the window title included, is all a language change
        // needs here.
        ApplyLocalizedText();
    }

    /// <summary>
    /// Sets the text of the button with specified two line texts.
    /// </summary>
    /// <param name="btn">The button whose text is to set.</param>
    /// <param name="twoLinesText">The text of two lines, separated with BlackQuestionMarkOrnament, BlackDiamondMinusWhite or WhiteHexagon.</param>
    void SetButtonTwoLineText(KryptonRibbonGroupButton btn, string twoLinesText) {
        // Split with None keeps empty parts and always returns at least one element for a non-null
        // string; a null text throws before any button text changes.
        string[] lines = twoLinesText.Split(new string[] { "\u2753", "\u229f", "\u2b21" }, StringSplitOptions.None);
        if (lines.Length >= 1) {
            btn.TextLine1 = lines[0];
        }
        else {
            btn.TextLine1 = string.Empty;
        }
        // With no separator there is a single part, so TextLine2 is cleared; with three or more
        // parts, everything after the second is dropped.
        if (lines.Length >= 2) {
            btn.TextLine2 = lines[1];
        }
        else {
            btn.TextLine2 = string.Empty;
        }
    }

    /// <summary>
    /// Gets the factored title.
    /// Title can be the file name of the current source file, or it is the default title.
    /// </summary>
    /// <returns>Title</returns>
    string GetDocumentName() {
        // The session is asked for the path twice, once for the test and once for the result; an
        // empty or null path falls through to the localized default name.
        if (!string.IsNullOrEmpty(DebuggerSession.GetInstance().GetDocumentPath())) {
            // Only the file-name part is shown, so "dir\sample.txt" yields "sample.txt".
            return Path.GetFileName(DebuggerSession.GetInstance().GetDocumentPath());
        }
        else {
            return Localizer.GetInstance().ResolveUIString("OBJ_CON_NAME");
        }
    }
    /// <summary>
    /// <para>Sets the title of the window.</para>
    /// </summary>
    void UpdateWindowTitle() {
        // The title is the document name, then a fixed string from StringTable, then the
        // application's product name.
        Text = GetDocumentName() + StringTable.Lookup(-2117083941) + Application.ProductName;
    }
    /// <summary>
    /// <para>Update the UI.</para>
    /// </summary>
    void ApplyLocalizedText() {
        // One Localizer instance serves every lookup below, so the whole pass resolves against the
        // same language.
        Localizer localizer = Localizer.GetInstance();
        // The title is refreshed first because it also depends on the open document, not only on
        // the language.
        UpdateWindowTitle();
        // Appbutton
        ribbon.RibbonAppButton.AppButtonText = localizer.ResolveUIString("UI_APPBTN_NAME");

        #region Menus

        contextCutItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083870));
        contextCopyItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083895));
        contextPasteItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083881));
        contextDeleteItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083779));
        contextSelectAllItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083835));
        appTitleItem.Text = Application.ProductName;
        selectWordItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083735));
        newFileItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083764));
        openFileItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083665));
        selectLineItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083660));
        selectAllItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083684));
        // The localized text is a format string whose {0} is filled with the product name; a text
        // without {0} is used unchanged.
        saveFileItem.Text = string.Format(localizer.ResolveUIString(StringTable.Lookup(-2117083611)), Application.ProductName);
        docsFileItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083593));
        // Same formatting as the save item: {0} in the localized text becomes the product name.
        exitFileItem.Text = string.Format(localizer.ResolveUIString(StringTable.Lookup(-2117083623)), Application.ProductName);
        contextExitItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083543));
        helpButtonSpec.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083665));
        // Quick access toolbar buttons are set by position through SetQatButtonText, not through
        // fields.
        SetQatButtonText(0, localizer.ResolveUIString(StringTable.Lookup(-2117083895)));
        SetQatButtonText(1, localizer.ResolveUIString(StringTable.Lookup(-2117083881)));
        SetQatButtonText(2, localizer.ResolveUIString(StringTable.Lookup(-2117083779)));

        #endregion

        #region ribbon.Tabs home

        leftPaneTab.Text = localizer.ResolveUIString(StringTable.Lookup(-2117079909));
        clipboardGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083522));
        stylesLabel.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083553));

        #endregion

        #region ribbon.Tabs edit

        rightPaneTab.Text = localizer.ResolveUIString(StringTable.Lookup(-2117079708));
        editorGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083522));
        editorLabel.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083483));

        #endregion

        #region ribbon.Tabs view

        scriptTab.Text = localizer.ResolveUIString("UI_PRINTERVIEW");
        optionsGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083470));
        optionsButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117086636));
        resetButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117081621));
        clearAllButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117086490));
        viewGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083496));
        // These localized texts carry one of the separators SetButtonTwoLineText splits on, so
        // each button gets its two text lines from a single string.
        SetButtonTwoLineText(startButton, localizer.ResolveUIString(StringTable.Lookup(-2117083395)));
        SetButtonTwoLineText(stepButton, localizer.ResolveUIString(StringTable.Lookup(-2117083445)));
        SetButtonTwoLineText(pauseButton, localizer.ResolveUIString(StringTable.Lookup(-2117083432)));
        SetButtonTwoLineText(stopButton, localizer.ResolveUIString(StringTable.Lookup(-2117083352)));
        windowGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083335));
        windowNewButton.TextLine1 = localizer.ResolveUIString("CON_FILEPASTE");
        windowCloseButton.TextLine1 = localizer.ResolveUIString("CON_FILECUT");
        windowSplitButton.TextLine1 = localizer.ResolveUIString("CON_FILECOPY");
        helpGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083390));
        helpButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117077143));
        aboutButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117085778));

        #endregion

        #region Font and paragraph groups

        fontGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083291));
        pasteButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117086636));
        cutButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117081621));
        findNextItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083313));
        findPrevItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083298));
        paragraphGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083335));
        copyButton.TextLine1 = localizer.ResolveUIString("CON_FILEPASTE");
        formatButton.TextLine1 = localizer.ResolveUIString("CON_FILECUT");
        boldButton.TextLine1 = localizer.ResolveUIString("CON_FILECOPY");
        stylesGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083390));
        italicButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117077143));
        underlineButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117085778));
        SetButtonTwoLineText(leftWordWrapButton, localizer.ResolveUIString(StringTable.Lookup(-2117083223)));

        #endregion

        #region Search and tools groups

        searchGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083291));
        findButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117086636));
        replaceButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117086490));
        gotoLineItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083313));
        gotoBookmarkItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083298));
        navigateGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083335));
        gotoButton.TextLine1 = localizer.ResolveUIString("CON_FILEPASTE");
        previousButton.TextLine1 = localizer.ResolveUIString("CON_FILECUT");
        nextButton.TextLine1 = localizer.ResolveUIString("CON_FILECOPY");
        toolsGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083390));
        compileButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117077143));
        runButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117085778));
        SetButtonTwoLineText(rightWordWrapButton, localizer.ResolveUIString(StringTable.Lookup(-2117083223)));

        #endregion

        #region File groups

        fileGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083291));
        newButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117086636));
        recentButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117081621));
        recentFirstItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083215));
        recentSecondItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083263));
        exportGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083335));
        pinButton.TextLine1 = localizer.ResolveUIString("CON_FILEPASTE");
        insertPictureButton.TextLine1 = localizer.ResolveUIString("CON_FILECUT");
        insertTableButton.TextLine1 = localizer.ResolveUIString("CON_FILECOPY");
        openGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083247));
        SetButtonTwoLineText(leftHeaderRowButton, localizer.ResolveUIString(StringTable.Lookup(-2117083151)));
        saveFileButton.TextLine1 = localizer.ResolveUIString("CON_DELETEC");
        printItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117080517));
        printPreviewItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117080569));
        SetButtonTwoLineText(printButton, localizer.ResolveUIString(StringTable.Lookup(-2117083173)));
        SetButtonTwoLineText(printPreviewButton, localizer.ResolveUIString(StringTable.Lookup(-2117091294)));
        SetButtonTwoLineText(printSetupButton, localizer.ResolveUIString(StringTable.Lookup(-2117091323)));
        SetButtonTwoLineText(exportButton, localizer.ResolveUIString(StringTable.Lookup(-2117091218)));

        #endregion

        #region Insert and comment groups

        insertGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083291));
        insertLinkButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117086636));
        insertBookmarkButton.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117086490));
        undoItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083215));
        redoItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117083263));
        commentGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083335));
        commentButton.TextLine1 = localizer.ResolveUIString("CON_FILEPASTE");
        uncommentButton.TextLine1 = localizer.ResolveUIString("CON_FILECUT");
        commentBlockButton.TextLine1 = localizer.ResolveUIString("CON_FILECOPY");
        indentGroup.TextLine1 = localizer.ResolveUIString(StringTable.Lookup(-2117083247));
        SetButtonTwoLineText(rightHeaderRowButton, localizer.ResolveUIString(StringTable.Lookup(-2117083151)));
        outdentButton.TextLine1 = localizer.ResolveUIString("CON_DELETEC");
        macroRecordItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117080517));
        macroStopItem.Text = localizer.ResolveUIString(StringTable.Lookup(-2117080569));
        SetButtonTwoLineText(bookmarkButton, localizer.ResolveUIString(StringTable.Lookup(-2117083173)));
        SetButtonTwoLineText(bookmarkNextButton, localizer.ResolveUIString(StringTable.Lookup(-2117091294)));
        SetButtonTwoLineText(bookmarkPrevButton, localizer.ResolveUIString(StringTable.Lookup(-2117091323)));
        SetButtonTwoLineText(macroButton, localizer.ResolveUIString(StringTable.Lookup(-2117091218)));

        #endregion

        // Both side panels are shown after relabelling; RestoreConfig calls the same methods with
        // false.
        ShowPrimaryPanel(true);
        ShowSecondaryPanel(true);

        #region Windows

        // The workspace page and the print title of documentHandler use the same key, so printed
        // output carries the page's caption.
        workspacePage.Text = localizer.ResolveUIString("UI_PRINTERVIEW");
        documentHandler.PrintSettings.DocumentTitle = localizer.ResolveUIString("UI_PRINTERVIEW");
        editorPage.Text = localizer.ResolveUIString("UI_RENMEVEXMESSAGELIST");
        typeColumn.HeaderText = localizer.ResolveUIString("UI_MESSAGEINDEX");
        sizeColumn.HeaderText = localizer.ResolveUIString("UI_MESSAGECONTENT");
        valueColumn.HeaderText = localizer.ResolveUIString("UI_MESSAGETYPE");
        outputPage.Text = localizer.ResolveUIString("UI_MESSAGETRANSLATING");
        outputEditor.PrintSettings.DocumentTitle = localizer.ResolveUIString("UI_MESSAGETRANSLATING");
        // Toolbar state is taken from the session's current runtime state, the same call
        // RefreshToolbarState makes.
        UpdateToolbarState(DebuggerSession.GetInstance().GetService().GetRuntimeState());
        #endregion

        #region Docking

        // Captions of the docking manager's own menus are replaced with localized text.
        dockingManager.Strings.TextWindowLocation = localizer.ResolveUIString("CON_DOCKING_GROUP");
        dockingManager.Strings.TextFloat = localizer.ResolveUIString("CON_TOFLOAT");
        dockingManager.Strings.TextTabbedDocument = localizer.ResolveUIString("CON_TABBED_DOCUMENT");

        #endregion

        #region Syntax Editor

        // Resources of the SyntaxEditor assembly are overridden by resource name, so its built-in
        // menus and messages show the localized captions.
        var editorResources = ActiproSoftware.Products.SyntaxEditor.AssemblyInfo.Instance.Resources;
        // Each clipboard and undo entry reuses the key of the matching ribbon or menu command, so
        // the same action reads the same everywhere.
        editorResources.SetCustomString("VE_OPENS_COPY", localizer.ResolveUIString("CON_FILECOPY"));
        editorResources.SetCustomString("VE_OPENS_CUT", localizer.ResolveUIString("CON_FILECUT"));
        editorResources.SetCustomString("VE_OPENS_DELETE", localizer.ResolveUIString("CON_DELETEC"));
        editorResources.SetCustomString("VE_OPENS_PASTE", localizer.ResolveUIString("CON_FILEPASTE"));
        editorResources.SetCustomString("VE_OPENS_REDO", localizer.ResolveUIString("CON_DOREDO"));
        editorResources.SetCustomString("VE_OPENS_SELECT_ALL", localizer.ResolveUIString("CON_SELECTALL"));
        editorResources.SetCustomString("VE_OPENS_UNDO", localizer.ResolveUIString("CON_DOUNDO"));
        // Here both the resource name and the localized key come from StringTable.
        editorResources.SetCustomString(StringTable.Lookup(-2117090724), localizer.ResolveUIString(StringTable.Lookup(-2117078873)));
        editorResources.SetCustomString(StringTable.Lookup(-2117090628), localizer.ResolveUIString(StringTable.Lookup(-2117077644)));
        editorResources.SetCustomString(StringTable.Lookup(-2117090659), localizer.ResolveUIString(StringTable.Lookup(-2117078868)));
        editorResources.SetCustomString(StringTable.Lookup(-2117090591), localizer.ResolveUIString(StringTable.Lookup(-2117090622)));
        editorResources.SetCustomString(StringTable.Lookup(-2117090518), localizer.ResolveUIString(StringTable.Lookup(-2117090532)));

        // The .NET add-on keeps its own resource set, separate from the core editor's, so it is
        // localized separately.
        var dotNetResources = ActiproSoftware.Products.SyntaxEditor.Addons.DotNet.AssemblyInfo.Instance.Resources;
        dotNetResources.SetCustomString(StringTable.Lookup(-2117090435), localizer.ResolveUIString(StringTable.Lookup(-2117090475)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117090376), localizer.ResolveUIString(StringTable.Lookup(-2117090310)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117090269), localizer.ResolveUIString(StringTable.Lookup(-2117090207)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117090222), localizer.ResolveUIString(StringTable.Lookup(-2117090169)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117090073), localizer.ResolveUIString(StringTable.Lookup(-2117090002)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117090020), localizer.ResolveUIString(StringTable.Lookup(-2117089955)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089911), localizer.ResolveUIString(StringTable.Lookup(-2117089796)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089826), localizer.ResolveUIString(StringTable.Lookup(-2117089786)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089675), localizer.ResolveUIString(StringTable.Lookup(-2117089605)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089564), localizer.ResolveUIString(StringTable.Lookup(-2117089491)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089535), localizer.ResolveUIString(StringTable.Lookup(-2117089465)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089360), localizer.ResolveUIString(StringTable.Lookup(-2117089334)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089269), localizer.ResolveUIString(StringTable.Lookup(-2117089185)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089122), localizer.ResolveUIString(StringTable.Lookup(-2117089059)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117089009), localizer.ResolveUIString(StringTable.Lookup(-2117088911)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117088858), localizer.ResolveUIString(StringTable.Lookup(-2117088795)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117088809), localizer.ResolveUIString(StringTable.Lookup(-2117088757)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117088662), localizer.ResolveUIString(StringTable.Lookup(-2117088599)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117088613), localizer.ResolveUIString(StringTable.Lookup(-2117088565)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117088474), localizer.ResolveUIString(StringTable.Lookup(-2117088489)));
        dotNetResources.SetCustomString(StringTable.Lookup(-2117088397), localizer.ResolveUIString(StringTable.Lookup(-2117088341)));

        // Syntax editor menu
        QWhale.Common.StringConsts.MenuCopyCaption = localizer.ResolveUIString("CON_FILECOPY");
        QWhale.Common.StringConsts.MenuCutCaption = localizer.ResolveUIString("CON_FILECUT");
        // These captions are static, so they hold for every editor that reads them, not only for
        // one instance.
        QWhale.Common.StringConsts.MenuDeleteCaption = localizer.ResolveUIString("CON_DELETEC");
        QWhale.Common.StringConsts.MenuPasteCaption = localizer.ResolveUIString("CON_FILEPASTE");
        QWhale.Common.StringConsts.MenuRedoCaption = localizer.ResolveUIString("CON_DOREDO");
        QWhale.Common.StringConsts.MenuSelectAllCaption = localizer.ResolveUIString("CON_SELECTALL");
        QWhale.Common.StringConsts.MenuUndoCaption = localizer.ResolveUIString("CON_DOUNDO");

        // The current default menu of each side editor was built before the captions above
        // changed; it is disposed and the property set to null.
        if (leftTextEditor.GetEditor().DefaultMenu != null) {
            leftTextEditor.GetEditor().DefaultMenu.Dispose();
            leftTextEditor.GetEditor().DefaultMenu = null;
        }
        // Same handling for the right-side editor.
        if (rightTextEditor.GetEditor().DefaultMenu != null) {
            rightTextEditor.GetEditor().DefaultMenu.Dispose();
            rightTextEditor.GetEditor().DefaultMenu = null;
        }

        #endregion
    }


    void InitializePages() {
        // The docking manager takes over the workspace and uses this form for floating windows;
        // both calls come before the page loop.
        dockingManager.ManageWorkspace(dockableWorkspace);
        dockingManager.ManageFloating(this);

        // Only pages already in dockingManager.Pages at this point get the Enter handler and the
        // flag change; pages added later are not touched here.
        foreach (KryptonPage page in dockingManager.Pages) {
            page.Enter += new EventHandler(OnPageEnter);
            // With AllowConfigSave cleared on these pages, the Krypton docking manager leaves them
            // out of saved configuration, such as the layout SaveSettings stores.
            page.ClearFlags(KryptonPageFlags.AllowConfigSave);
        }
    }
    /// <summary>
    /// Raises a message to the registered message handlers.
    /// </summary>
    /// <param name="message">The message text.</param>
    /// <param name="detail">Name of the file, or the details of the message.</param>
    protected void RaiseMessage(string message, string detail) {
        // With no handler attached, the message is dropped without error.
        if (messageHandler != null) {
            // Every handler receives this form as sender and a new ChangeArgs built from the
            // message and the detail; either may be null.
            messageHandler(this, new ChangeArgs(message, detail));
        }
    }
    /// <summary>
    /// Raises a message to the registered message handlers.
    /// </summary>
    /// <param name="message">The message text.</param>
    protected void RaiseMessage(string message) {
        // The detail is passed as null; WarnIfNoFiles uses the two-argument form with a null
        // message instead.
        RaiseMessage(message, null);
    }
    void OpenCommandLineFile() {
        // Element 0 is the program itself, so the first user argument is at index 1; any further
        // arguments are ignored.
        string[] cmds = System.Environment.GetCommandLineArgs();
        // A missing or nonexistent path opens nothing and raises no message.
        if (cmds.Length >= 2 && System.IO.File.Exists(cmds[1])) {
            RaiseMessage(Localizer.GetInstance().ResolveUIString("UI_OPENPROGRAM"));
            OpenDocument(cmds[1]);
        }
    }
    void OpenRecentOrDefaultFile() {
        // Nothing is opened when the user setting is off or when a document path is already set,
        // so a document opened earlier is never replaced.
        if (UserSettings.GetInstance().IsEnabled() && string.IsNullOrEmpty(DebuggerSession.GetInstance().GetDocumentPath())) {
            // 1. Reopen the file opened last.
            if (recentFiles.GetItems().Length > 0) {
                // Only the first recent entry is tried; if that file is gone, later entries are
                // not looked at.
                string openedFileName = recentFiles.GetItems()[0];
                if (System.IO.File.Exists(openedFileName)) {
                    RaiseMessage(Localizer.GetInstance().ResolveUIString("UI_OPENLASTFILE"));
                    OpenDocument(openedFileName);
                    // Returning here keeps the fallback below from opening a second document.
                    return;
                }
            }
            // 2. Open the default file, also when the last file is gone.
            if (File.Exists(AppConstants.UserCacheFolder)) {
                RaiseMessage(Localizer.GetInstance().ResolveUIString("UI_SOURCE_DIRECTORY"));
                OpenDocument(AppConstants.UserCacheFolder);
            }
        }
    }
    void AddCustomPlaces(FileDialog dialog) {
        // Clearing first lets this run more than once on the same dialog without repeating
        // entries.
        dialog.CustomPlaces.Clear();
        // A folder is added only if it exists when this runs.
        if (Directory.Exists(AppConstants.UserSettingsFolder)) {
            dialog.CustomPlaces.Add(AppConstants.UserSettingsFolder);
        }
        if (Directory.Exists(AppConstants.UserLogFolder)) {
            dialog.CustomPlaces.Add(AppConstants.UserLogFolder);
        }
    }
    void ConfigureFileDialogs() {
        // Substring(1) drops the first character of HelpFileName, so a value such as ".ext" gives
        // the default extension "ext".
        openFileDialog.DefaultExt = AppConstants.HelpFileName.Substring(1);
        saveFileDialog.DefaultExt = AppConstants.HelpFileName.Substring(1);
        AddCustomPlaces(openFileDialog);
        AddCustomPlaces(saveFileDialog);
    }
    void WarnIfNoFiles() {
        bool needShowMessage = false;
        // Only the top level of the shared data folder is searched for .gsf files; subfolders are
        // not counted.
        if (Directory.Exists(AppConstants.SharedDataPath)) {
            needShowMessage = Directory.GetFiles(AppConstants.SharedDataPath, "*.gsf", SearchOption.TopDirectoryOnly).Length == 0;
        }
        else {
            // A missing folder counts the same as a folder with no matching files.
            needShowMessage = true;
        }
        if (needShowMessage) {
            // The intro text goes in the detail argument with a null message.
            RaiseMessage(null, Localizer.GetInstance().ResolveUIString("INTROMESSAGE"));
        }
    }
    ResourceKey GetHelpTopicForGroup(ConfigGroup group) {
        // Targets are matched by reference to the singleton instances; any other group,
        // EmptyTarget included, gets null.
        if (group == ApplicationState.GetInstance()) {
            return ResourceKeys.HeaderKey;
        }
        else if (group == ProcessTarget.GetInstance()) {
            return ResourceKeys.FooterKey;
        }
        else if (group == ModuleTarget.GetInstance()) {
            return ResourceKeys.ErrorKey;
        }
        return null;
    }
    ResourceKey GetPrimaryHelpTopic() {
        // Reads the session's left target on every call, so the topic follows whatever target is
        // current.
        return GetHelpTopicForGroup(DebuggerSession.GetInstance().GetLeftTarget());
    }
    ResourceKey GetSecondaryHelpTopic() {
        return GetHelpTopicForGroup(DebuggerSession.GetInstance().GetRightTarget());
    }
    void RegisterHelpTopics() {
        // The form gets a fixed title topic, while the two pages below get delegates instead of
        // fixed keys.
        helpNavigator.RegisterTipGroup(this, ResourceKeys.TitleKey);
        // Passing GetPrimaryHelpTopic as a KeyProvider defers the choice of topic until the
        // delegate is called, so it can follow a change of the left target.
        helpNavigator.RegisterTipGroup(secondWorkspacePage, new HelpNavigator.KeyProvider(GetPrimaryHelpTopic));
        helpNavigator.RegisterTipGroup(thirdWorkspacePage, new HelpNavigator.KeyProvider(GetSecondaryHelpTopic));
        helpNavigator.RegisterTipGroup(workspacePage, ResourceKeys.WarningKey);
        // documentHandler and the workspace page share one topic, as do the output and editor
        // pages below.
        helpNavigator.RegisterTipGroup(documentHandler, ResourceKeys.WarningKey);
        helpNavigator.RegisterTipGroup(outputPage, ResourceKeys.InfoKey);
        helpNavigator.RegisterTipGroup(editorPage, ResourceKeys.InfoKey);
    }
    void ApplyHeaderFont() {
        // The palette's short-text font for list-item buttons in the normal state is copied with
        // its style forced to Regular and used for the header's long text.
        base.StateCommon.Header.Content.LongText.Font = new Font(paletteManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.ButtonListItem, PaletteState.Normal), FontStyle.Regular);
    }

    void InitializeEngine() {
        // The start message is raised before the host is built, so listeners see it even if
        // initialization fails.
        RaiseMessage(Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117088256)));
        // The field is assigned before Initialize, so it still holds the host when Initialize
        // throws; that exception is swallowed here.
        parserHost = new ParserHost(this);
        try {
            parserHost.Initialize();
        }
        catch {
        }
    }
    void ShutdownEngine() {
        try {
            // Any exception from Uninitialize, including one from a parserHost that was never
            // created, is caught and ignored.
            parserHost.Uninitialize();
        }
        catch {
        }
    }
    void SaveSettings() {
        try {
            // The layout bytes are compressed with HelpService.Compress; LoadSettings reverses
            // this with HelpService.Decompress.
            byte[] buffer = HelpService.Compress(dockingManager.SaveConfigToArray());

            // CreateSubKey opens the key if it exists and creates it otherwise; any failure on
            // this path is swallowed by the catch below.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(AppConstants.ShortcutPath);
            if (key != null) {
                // A marker value is written next to the layout; LoadSettings compares against the
                // same StringTable entry before it reads the blob.
                key.SetValue(StringTable.Lookup(-2117088158), StringTable.Lookup(-2117076895));
                // The compressed layout is stored as a binary registry value.
                key.SetValue(StringTable.Lookup(-2117088185), buffer, RegistryValueKind.Binary);
                key.Close();
            }
        }
        catch {
        }
    }
    void CaptureConfig() {
        // Holds the layout as it stands now so RestoreConfig can return to it; RestoreConfig
        // depends on this having run first.
        initialDockingLayout = dockingManager.SaveConfigToArray();
    }
    void RestoreConfig() {
        // After the layout is reloaded, both side panels are hidden.
        dockingManager.LoadConfigFromArray(initialDockingLayout);
        ShowPrimaryPanel(false);
        ShowSecondaryPanel(false);
    }
    void LoadSettings() {
        try {
            byte[] buffer = null;
            // The key is closed on every path, also when the buffer cannot be read.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(AppConstants.ShortcutPath)) {
                if (key != null) {
                    // The default for a missing marker is the expected value itself, so a key
                    // without the marker still passes the test below.
                    string willZip = (string)key.GetValue(StringTable.Lookup(-2117088158), StringTable.Lookup(-2117076895));
                    if (willZip == StringTable.Lookup(-2117076895)) {
                        // The as cast yields null when the value is missing or not binary, and
                        // then the current layout stays in place.
                        buffer = key.GetValue(StringTable.Lookup(-2117088185), null) as byte[];
                        if (buffer != null) {
                            // Any exception while decompressing or loading the layout is swallowed
                            // by the outer catch, leaving the layout as it was.
                            dockingManager.LoadConfigFromArray(HelpService.Decompress(buffer));
                        }
                    }
                }
            }
        }
        catch {
        }
    }
    void RefreshToolbarState() {
        UpdateToolbarState(DebuggerSession.GetInstance().GetService().GetRuntimeState());
    }
    void OnScriptEditorRequested(object sender, PayloadEventArgs<SyntaxCodeEditor> e) {
        // Every request for the script editor is answered with documentHandler, whatever the
        // sender.
        e.SetPayload(documentHandler);
    }
    void OnPaneControlRequested(object sender, ConfigEventArgs e) {
        // Known configs are compared with Equals and then split by side: text editors for
        // ApplicationState, grid editors for ProcessTarget, object panels for ModuleTarget.
        if (e.GetConfig().Equals(ApplicationState.GetInstance())) {
            if (e.GetView() == PageSide.Left) {
                e.SetPayload(leftTextEditor);
                return;
            }
            if (e.GetView() == PageSide.Right) {
                e.SetPayload(rightTextEditor);
                return;
            }
        }
        else if (e.GetConfig().Equals(ProcessTarget.GetInstance())) {
            // For any known config, a side that is neither Left nor Right leaves the payload unset
            // and raises no error.
            if (e.GetView() == PageSide.Left) {
                e.SetPayload(leftGridEditor);
                return;
            }
            if (e.GetView() == PageSide.Right) {
                e.SetPayload(rightGridEditor);
                return;
            }
        }
        else if (e.GetConfig().Equals(ModuleTarget.GetInstance())) {
            if (e.GetView() == PageSide.Left) {
                e.SetPayload(leftObjectPanel);
                return;
            }
            if (e.GetView() == PageSide.Right) {
                e.SetPayload(rightObjectPanel);
                return;
            }
        }
        else {
            // EmptyTarget yields an explicit null payload; any config not listed here throws
            // ArgumentException.
            if (e.GetConfig().Equals(EmptyTarget.GetInstance())) {
                e.SetPayload(null);
                return;
            }
            throw new ArgumentException(StringTable.Lookup(-2117088173));
        }
    }
    KryptonRibbonGroupCollection GetRibbonGroups(ConfigGroup group, PageSide side) {
        // Unlike OnPaneControlRequested, targets are compared here with == against the singletons.
        if (side == PageSide.Left) {
            if (group == ApplicationState.GetInstance()) {
                return fileTab.Groups;
            }
            else if (group == ProcessTarget.GetInstance()) {
                return formatTab.Groups;
            }
            else if (group == ModuleTarget.GetInstance()) {
                return reviewTab.Groups;
            }
            else if (group == EmptyTarget.GetInstance()) {
                // EmptyTarget gets a new empty collection each call, so the rebuild removes every
                // group it can and adds none.
                return new KryptonRibbonGroupCollection();
            }
            else {
                // An unknown target throws, as does an unknown side below.
                throw new System.Exception(StringTable.Lookup(-2117088173));
            }
        }
        else if (side == PageSide.Right) {
            if (group == ApplicationState.GetInstance()) {
                return insertTab.Groups;
            }
            else if (group == ProcessTarget.GetInstance()) {
                // Right-side targets map to a different set of tabs than the left ones: insert,
                // tool and develop.
                return toolTab.Groups;
            }
            else if (group == ModuleTarget.GetInstance()) {
                return developTab.Groups;
            }
            else if (group == EmptyTarget.GetInstance()) {
                return new KryptonRibbonGroupCollection();
            }
            else {
                throw new System.Exception(StringTable.Lookup(-2117088173));
            }
        }
        else {
            throw new System.Exception(StringTable.Lookup(-2117088073));
        }
    }
    void RebuildRibbonGroups(PageSide side) {
        ConfigGroup group = null;
        KryptonRibbonTab tabControl = null;
        // The target and the ribbon tab are taken from the same side, so the tab's groups follow
        // that side's current target.
        if (side == PageSide.Left) {
            group = DebuggerSession.GetInstance().GetLeftTarget();
            tabControl = this.leftPaneTab;
        }
        else if (side == PageSide.Right) {
            group = DebuggerSession.GetInstance().GetRightTarget();
            tabControl = this.rightPaneTab;
        }
        else {
            throw new System.Exception(StringTable.Lookup(-2117088073));
        }
        KryptonRibbonGroupCollection finalGroups = GetRibbonGroups(group, side);
        // Walking backwards keeps the indexes of unvisited groups stable while RemoveAt runs. The
        // loop stops before index 0, so the tab's first group is never removed. Example: groups
        // [G0, A, B] with target groups [B, C]; B stays, A goes, G0 stays.
        for (int i = tabControl.Groups.Count - 1; i > 0; i--) {
            KryptonRibbonGroup ribbonGroup = tabControl.Groups[i];
            if (finalGroups.Contains(ribbonGroup)) {
                continue;
            }
            tabControl.Groups.RemoveAt(i);
        }
        // Missing target groups are appended in their collection's order, so the example above
        // ends as [G0, B, C]; groups already present are not added again.
        foreach (KryptonRibbonGroup item2 in finalGroups) {
            if (tabControl.Groups.Contains(item2)) {
                continue;
            }
            tabControl.Groups.Add(item2);
        }
    }
}
