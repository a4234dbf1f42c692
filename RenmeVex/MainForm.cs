/*
 * MainForm is the main window: a Krypton ribbon form that declares designer-made docking,
 * workspace, ribbon, context-menu, editor, grid and status-bar fields. The constructor runs one
 * fixed setup sequence. It registers an optional message handler, builds the designer controls,
 * and prepares help, the engine, the view mode and the menus. It then builds the panels and the
 * toolbar state and fills the lists, subscribes to language changes and applies localized text.
 * Last it loads pages and settings, attaches session events and opens a file. Dispose undoes the
 * links to process-wide objects before it frees the designer container and calls the base class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

public sealed partial class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
{
    /// <summary>
    /// Holds designer-created components. Dispose frees it only when disposing is true and the
    /// field is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ComponentFactory.Krypton.Docking.KryptonDockingManager dockingManager;
    private ComponentFactory.Krypton.Docking.KryptonDockableWorkspace dockableWorkspace;
    private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell workspaceCell;
    private ComponentFactory.Krypton.Navigator.KryptonPage workspacePage;
    private ComponentFactory.Krypton.Workspace.KryptonWorkspaceSequence workspaceSequence;
    private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell secondWorkspaceCell;
    private ComponentFactory.Krypton.Navigator.KryptonPage secondWorkspacePage;
    private ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell thirdWorkspaceCell;
    private ComponentFactory.Krypton.Navigator.KryptonPage thirdWorkspacePage;
    /// <summary>
    /// A KryptonManager holds the palette settings shared by the Krypton controls on the form.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonManager paletteManager;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbon ribbon;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab leftPaneTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab rightPaneTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab scriptTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup clipboardGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines clipboardLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup fontGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup paragraphGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup stylesGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel stylesLabel;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple stylesTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton pasteButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton cutButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple copyTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton copyButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines copyLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton formatButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton boldButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines boldLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton italicButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton underlineButton;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextCutItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextCopyItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextPasteItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextDeleteItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator contextFirstSeparator;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextSelectAllItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem appTitleItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem contextExitItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator contextSecondSeparator;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny startButtonSpec;
    /// <summary>
    /// Declared with the type ParserHelper despite its name. Setup code must treat it as that type,
    /// not as a combo box.
    /// </summary>
    private ParserHelper leftTargetComboBox;
    private SyntaxCodeEditor documentHandler;
    private ActiproSoftware.SyntaxEditor.Addons.CSharp.CSharpSyntaxLanguage csharpLanguage;
    private System.Windows.Forms.StatusStrip statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel statusLabel;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup editorGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines editorLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel editorLabel;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup searchGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple searchTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton findButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton replaceButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup navigateGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple navigateTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton gotoButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines navigateLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton previousButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton nextButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup toolsGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines toolsLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton compileButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton runButton;
    /// <summary>
    /// Declared with the same ParserHelper type as leftTargetComboBox.
    /// </summary>
    private ParserHelper rightTargetComboBox;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup optionsGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple optionsTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton optionsButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton resetButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup viewGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple viewTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton startButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton stepButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton pauseButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple wrapTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton stopButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup windowGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple windowTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton windowNewButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines windowLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton windowCloseButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton windowSplitButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup helpGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines helpLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton helpButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton aboutButton;
    private ComponentFactory.Krypton.Navigator.KryptonPage editorPage;
    private ComponentFactory.Krypton.Navigator.KryptonPage outputPage;
    private FindReplaceEditor outputEditor;
    /// <summary>
    /// The results grid shows four text columns. The DataSet below declares four DataColumns with
    /// matching names.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonDataGridView resultsGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn sizeColumn;
    private System.Data.DataSet resultsDataSet;
    private System.Data.DataTable resultsTable;
    private System.Data.DataColumn nameDataColumn;
    private System.Data.DataColumn valueDataColumn;
    private System.Data.DataColumn typeDataColumn;
    private System.Data.DataColumn sizeDataColumn;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny openButtonSpec;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny saveButtonSpec;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems fileMenuItems;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem newFileItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem openFileItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator fileSeparatorOne;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem saveFileItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem docsFileItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator fileSeparatorTwo;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem exitFileItem;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab fileTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab insertTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab formatTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab toolTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup fileGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple fileTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton newButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup openGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple openTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton leftHeaderRowButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator openSeparator;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple saveTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton saveFileButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator saveSeparator;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple printTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton printButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton printPreviewButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton printSetupButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple exportTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton exportButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup exportGroup;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenu fileContextMenu;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems fileContextItems;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem printItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem printPreviewItem;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton recentButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple recentTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton pinButton;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenu recentContextMenu;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems recentContextItems;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem recentFirstItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem recentSecondItem;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines insertLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton insertPictureButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton insertTableButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple insertLinkTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton insertLinkButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton insertBookmarkButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup insertGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup commentGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple commentTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton commentButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines commentLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton uncommentButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton commentBlockButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup indentGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple indentTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton rightHeaderRowButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator indentSeparator;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple outdentTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton outdentButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator outdentSeparator;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple bookmarkTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton bookmarkButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton bookmarkNextButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton bookmarkPrevButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple macroTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton macroButton;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenu macroContextMenu;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems macroContextItems;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem macroRecordItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem macroStopItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenu editContextMenu;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems editContextItems;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem undoItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem redoItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenu findContextMenu;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems findContextItems;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem findNextItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem findPrevItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenu gotoContextMenu;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems gotoContextItems;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem gotoLineItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem gotoBookmarkItem;
    private ComponentFactory.Krypton.Toolkit.ButtonSpecAny helpButtonSpec;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem selectWordItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem selectLineItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem selectAllItem;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems selectContextItems;
    private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator selectSeparator;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple selectTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton leftWordWrapButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple clearTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton rightWordWrapButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton clearAllButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab reviewTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab developTab;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup debugGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines debugLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel debugLabel;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox leftPluginComboBox;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple debugTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton breakButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton continueButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator debugSeparator;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup watchGroup;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines watchLines;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel watchLabel;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox rightPluginComboBox;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator watchSeparator;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple stepTriple;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton stepOverButton;
    private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton stepIntoButton;
    private System.Windows.Forms.ToolStripStatusLabel statusMessageLabel;
    private System.Windows.Forms.ToolStripStatusLabel statusPositionLabel;
    private ParserHost parserHost;
    /// <summary>
    /// Kept as raw bytes rather than a parsed object. Any code that restores a docking layout from
    /// it has to hand the bytes to the docking manager in the format that produced them.
    /// </summary>
    private byte[] initialDockingLayout;
    /// <summary>
    /// Starts false, like any bool field, until code sets it.
    /// </summary>
    private bool firstPaintDone;
    /// <summary>
    /// The editors come in left and right pairs of the same types. Code that handles one side
    /// usually has a mirror for the other.
    /// </summary>
    private EditorControl leftTextEditor;
    private EditorControl rightTextEditor;
    private GridEditor leftGridEditor;
    private GridEditor rightGridEditor;
    private ObjectEditorPanel leftObjectPanel;
    private ObjectEditorPanel rightObjectPanel;
    /// <summary>
    /// Field initializers run in the constructor that chains to the base class, before the base
    /// KryptonForm constructor and before any body code. So recentFiles already exists when
    /// LoadRecentFiles is called later. Its constructor argument comes from StringTable.Lookup with
    /// a fixed key.
    /// </summary>
    private MruList recentFiles = new MruList(StringTable.Lookup(-2117084029));
    /// <summary>
    /// Created by its initializer before the constructor body, so it is not null when
    /// RegisterHelpTopics runs.
    /// </summary>
    private HelpNavigator helpNavigator = new HelpNavigator();

    /// <summary>
    /// The handler parameter may be null. The parameterless constructor passes null and so skips
    /// registration entirely.
    /// </summary>
    public MainForm(System.EventHandler<ChangeArgs> handler)
    {
        // Only a non-null handler is registered. With null the form still builds fully and has no
        // message handler from this call.
        if (handler != null)
        {
            // Registration comes before every other setup step, so the handler is already attached
            // while the later calls run.
            AddMessageHandler(handler);
        }
        // Runs before InitializeComponent, so it cannot rely on any designer-created field that
        // InitializeComponent assigns.
        WarnIfNoFiles();
        InitializeComponent();
        RegisterHelpTopics();
        // Runs right after InitializeComponent and RegisterHelpTopics, once the designer controls
        // exist.
        ApplyHeaderFont();
        // The engine is set up before the view mode, the menus and the panels, and each of those
        // comes after it in this sequence.
        InitializeEngine();
        // The view mode is read through LicenseManager.jt() and applied before BuildPanels. So the
        // panels are created after the mode is set, not rebuilt because of it.
        ApplyViewMode(LicenseManager.jt().GetViewMode());
        // The language menu is rebuilt before the panels and the localized text.
        // ApplyLocalizedText later runs over the items already built here.
        RebuildLanguageMenu();
        BuildPanels();
        // UpdateToolbarState reads the side panels, so this runs once BuildPanels has made them.
        RefreshToolbarState();
        // The target lists are refreshed after BuildPanels and the toolbar refresh, so they fill
        // controls that already exist.
        RefreshTargetLists();
        // Plugin lists follow the target lists in the same post-panel phase.
        RefreshPluginLists();
        // Quick-access buttons are added after the ribbon has been built by InitializeComponent.
        AddQatButtons();
        // The recent-file list already exists from its field initializer, so loading it here has
        // an object to work on.
        LoadRecentFiles();
        ConfigureFileDialogs();
        // This subscription is paired with the unsubscription in Dispose. Both must name the same
        // method, OnLanguageChanged, or the removal there will not match.
        Localizer.GetInstance().AddLanguageChangedHandler(new System.EventHandler<System.EventArgs>(OnLanguageChanged));
        // Localized text is applied after the subscription, so a change that arrives later is
        // still handled by OnLanguageChanged.
        ApplyLocalizedText();
        // Application.ProductName comes from the assembly's product information. Because it is
        // assigned after ApplyLocalizedText, it replaces any text that localization gave this
        // item, and a later language change does not restore it unless OnLanguageChanged sets it
        // again.
        appTitleItem.Text = System.Windows.Forms.Application.ProductName;
        // Pages are prepared after localization, so any text the pages take from the current
        // language is already in place.
        InitializePages();
        // CaptureConfig runs before LoadSettings. Anything it records therefore reflects the state
        // built by the constructor so far, not the loaded settings.
        CaptureConfig();
        LoadSettings();
        // Session events are attached only after settings are loaded. The files opened on the next
        // two lines then run with those events in place.
        AttachSessionEvents();
        // The file named on the command line is opened first. OpenRecentOrDefaultFile comes after
        // it, so swapping these two lines would change which file the form opens first.
        OpenCommandLineFile();
        OpenRecentOrDefaultFile();
        // Selecting the active page is the last step, after every file-opening call has run.
        SelectActivePageForForm(this);
    }

    /// <summary>
    /// Chains to the main constructor with a null handler, so the full setup sequence runs with no
    /// message handler registered.
    /// </summary>
    public MainForm() : this(null)
    {
    }

    // 表单重写 Dispose 以清理组件列表。
    protected override void Dispose(bool disposing)
    {
        // Managed cleanup runs only when disposing is true, which is the case for a call through
        // Dispose(). A finalizer call passes false, skips this block and goes straight to
        // base.Dispose.
        if (disposing)
        {
            // Unsubscribes the handler added in the constructor. A new delegate over the same
            // instance method compares equal, so this removes the original subscription. Without
            // it, the object returned by Localizer.GetInstance() would keep this form reachable and could
            // call OnLanguageChanged on a disposed form.
            Localizer.GetInstance().RemoveLanguageChangedHandler(new System.EventHandler<System.EventArgs>(this.OnLanguageChanged));
            // Stop is called on the type, not on an instance, so it acts on the SyntaxEditor's
            // process-wide semantic parser service rather than on one editor.
            ActiproSoftware.SyntaxEditor.SemanticParserService.Stop();
            // The object returned by GetProjectResolver() is disposed first, and the cache is pruned on the same
            // object afterwards.
            DebuggerSession.GetInstance().GetProjectResolver().Dispose();
            // The empty catch discards any exception from PruneCache. Disposal then always goes on
            // to free the components container and call base.Dispose.
            try
            {
                DebuggerSession.GetInstance().GetProjectResolver().PruneCache();
            }
            catch { }
            // The container may be null. The check keeps Dispose from throwing a
            // NullReferenceException in that case.
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }
        // Called on both paths, with disposing true or false, so the KryptonForm base always gets
        // its own cleanup after the code above.
        base.Dispose(disposing);
    }
}
