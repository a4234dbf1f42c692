using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.CSharp;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class MainForm : KryptonForm
{
	/// <summary>
	/// Builds every control and wires handlers; BeginInit/SuspendLayout calls must stay paired with
	/// the EndInit/ResumeLayout calls at the end.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
		Document document = new Document();
		VisualStudio2005SyntaxEditorRenderer visualStudio2005SyntaxEditorRenderer = new VisualStudio2005SyntaxEditorRenderer();
		Document document2 = new Document();
		VisualStudio2005SyntaxEditorRenderer visualStudio2005SyntaxEditorRenderer2 = new VisualStudio2005SyntaxEditorRenderer();
		this.dockingManager = new KryptonDockingManager();
		this.dockableWorkspace = new KryptonDockableWorkspace();
		this.workspaceSequence = new KryptonWorkspaceSequence();
		this.secondWorkspaceCell = new KryptonWorkspaceCell();
		this.secondWorkspacePage = new KryptonPage();
		this.thirdWorkspaceCell = new KryptonWorkspaceCell();
		this.thirdWorkspacePage = new KryptonPage();
		this.workspaceCell = new KryptonWorkspaceCell();
		this.workspacePage = new KryptonPage();
		this.startButtonSpec = new ButtonSpecAny();
		this.documentHandler = new SyntaxCodeEditor();
		this.editorPage = new KryptonPage();
		this.resultsGrid = new KryptonDataGridView();
		this.nameColumn = new DataGridViewTextBoxColumn();
		this.valueColumn = new DataGridViewTextBoxColumn();
		this.typeColumn = new DataGridViewTextBoxColumn();
		this.sizeColumn = new DataGridViewTextBoxColumn();
		this.resultsDataSet = new DataSet();
		this.resultsTable = new DataTable();
		this.nameDataColumn = new DataColumn();
		this.valueDataColumn = new DataColumn();
		this.typeDataColumn = new DataColumn();
		this.sizeDataColumn = new DataColumn();
		this.outputPage = new KryptonPage();
		this.outputEditor = new FindReplaceEditor();
		this.paletteManager = new KryptonManager(this.components);
		this.ribbon = new KryptonRibbon();
		this.helpButtonSpec = new ButtonSpecAny();
		this.saveButtonSpec = new ButtonSpecAny();
		this.openButtonSpec = new ButtonSpecAny();
		this.contextCutItem = new KryptonContextMenuItem();
		this.contextCopyItem = new KryptonContextMenuItem();
		this.contextPasteItem = new KryptonContextMenuItem();
		this.contextDeleteItem = new KryptonContextMenuItem();
		this.contextFirstSeparator = new KryptonContextMenuSeparator();
		this.contextSelectAllItem = new KryptonContextMenuItem();
		this.appTitleItem = new KryptonContextMenuItem();
		this.fileMenuItems = new KryptonContextMenuItems();
		this.selectWordItem = new KryptonContextMenuItem();
		this.newFileItem = new KryptonContextMenuItem();
		this.openFileItem = new KryptonContextMenuItem();
		this.selectLineItem = new KryptonContextMenuItem();
		this.fileSeparatorOne = new KryptonContextMenuSeparator();
		this.selectAllItem = new KryptonContextMenuItem();
		this.selectContextItems = new KryptonContextMenuItems();
		this.fileSeparatorTwo = new KryptonContextMenuSeparator();
		this.saveFileItem = new KryptonContextMenuItem();
		this.docsFileItem = new KryptonContextMenuItem();
		this.selectSeparator = new KryptonContextMenuSeparator();
		this.exitFileItem = new KryptonContextMenuItem();
		this.contextSecondSeparator = new KryptonContextMenuSeparator();
		this.contextExitItem = new KryptonContextMenuItem();
		this.leftPaneTab = new KryptonRibbonTab();
		this.clipboardGroup = new KryptonRibbonGroup();
		this.clipboardLines = new KryptonRibbonGroupLines();
		this.stylesLabel = new KryptonRibbonGroupLabel();
		this.leftTargetComboBox = new ParserHelper();
		this.rightPaneTab = new KryptonRibbonTab();
		this.editorGroup = new KryptonRibbonGroup();
		this.editorLines = new KryptonRibbonGroupLines();
		this.editorLabel = new KryptonRibbonGroupLabel();
		this.rightTargetComboBox = new ParserHelper();
		this.scriptTab = new KryptonRibbonTab();
		this.optionsGroup = new KryptonRibbonGroup();
		this.optionsTriple = new KryptonRibbonGroupTriple();
		this.optionsButton = new KryptonRibbonGroupButton();
		this.resetButton = new KryptonRibbonGroupButton();
		this.clearAllButton = new KryptonRibbonGroupButton();
		this.viewGroup = new KryptonRibbonGroup();
		this.viewTriple = new KryptonRibbonGroupTriple();
		this.startButton = new KryptonRibbonGroupButton();
		this.stepButton = new KryptonRibbonGroupButton();
		this.pauseButton = new KryptonRibbonGroupButton();
		this.wrapTriple = new KryptonRibbonGroupTriple();
		this.stopButton = new KryptonRibbonGroupButton();
		this.windowGroup = new KryptonRibbonGroup();
		this.windowTriple = new KryptonRibbonGroupTriple();
		this.windowNewButton = new KryptonRibbonGroupButton();
		this.windowLines = new KryptonRibbonGroupLines();
		this.windowCloseButton = new KryptonRibbonGroupButton();
		this.windowSplitButton = new KryptonRibbonGroupButton();
		this.helpGroup = new KryptonRibbonGroup();
		this.helpLines = new KryptonRibbonGroupLines();
		this.helpButton = new KryptonRibbonGroupButton();
		this.aboutButton = new KryptonRibbonGroupButton();
		this.fileTab = new KryptonRibbonTab();
		this.fontGroup = new KryptonRibbonGroup();
		this.stylesTriple = new KryptonRibbonGroupTriple();
		this.pasteButton = new KryptonRibbonGroupButton();
		this.cutButton = new KryptonRibbonGroupButton();
		this.findContextMenu = new KryptonContextMenu();
		this.findContextItems = new KryptonContextMenuItems();
		this.findNextItem = new KryptonContextMenuItem();
		this.findPrevItem = new KryptonContextMenuItem();
		this.paragraphGroup = new KryptonRibbonGroup();
		this.copyTriple = new KryptonRibbonGroupTriple();
		this.copyButton = new KryptonRibbonGroupButton();
		this.copyLines = new KryptonRibbonGroupLines();
		this.formatButton = new KryptonRibbonGroupButton();
		this.boldButton = new KryptonRibbonGroupButton();
		this.stylesGroup = new KryptonRibbonGroup();
		this.boldLines = new KryptonRibbonGroupLines();
		this.italicButton = new KryptonRibbonGroupButton();
		this.underlineButton = new KryptonRibbonGroupButton();
		this.selectTriple = new KryptonRibbonGroupTriple();
		this.leftWordWrapButton = new KryptonRibbonGroupButton();
		this.insertTab = new KryptonRibbonTab();
		this.searchGroup = new KryptonRibbonGroup();
		this.searchTriple = new KryptonRibbonGroupTriple();
		this.findButton = new KryptonRibbonGroupButton();
		this.replaceButton = new KryptonRibbonGroupButton();
		this.gotoContextMenu = new KryptonContextMenu();
		this.gotoContextItems = new KryptonContextMenuItems();
		this.gotoLineItem = new KryptonContextMenuItem();
		this.gotoBookmarkItem = new KryptonContextMenuItem();
		this.navigateGroup = new KryptonRibbonGroup();
		this.navigateTriple = new KryptonRibbonGroupTriple();
		this.gotoButton = new KryptonRibbonGroupButton();
		this.navigateLines = new KryptonRibbonGroupLines();
		this.previousButton = new KryptonRibbonGroupButton();
		this.nextButton = new KryptonRibbonGroupButton();
		this.toolsGroup = new KryptonRibbonGroup();
		this.toolsLines = new KryptonRibbonGroupLines();
		this.compileButton = new KryptonRibbonGroupButton();
		this.runButton = new KryptonRibbonGroupButton();
		this.clearTriple = new KryptonRibbonGroupTriple();
		this.rightWordWrapButton = new KryptonRibbonGroupButton();
		this.formatTab = new KryptonRibbonTab();
		this.fileGroup = new KryptonRibbonGroup();
		this.fileTriple = new KryptonRibbonGroupTriple();
		this.newButton = new KryptonRibbonGroupButton();
		this.recentButton = new KryptonRibbonGroupButton();
		this.recentContextMenu = new KryptonContextMenu();
		this.recentContextItems = new KryptonContextMenuItems();
		this.recentFirstItem = new KryptonContextMenuItem();
		this.recentSecondItem = new KryptonContextMenuItem();
		this.exportGroup = new KryptonRibbonGroup();
		this.recentTriple = new KryptonRibbonGroupTriple();
		this.pinButton = new KryptonRibbonGroupButton();
		this.insertLines = new KryptonRibbonGroupLines();
		this.insertPictureButton = new KryptonRibbonGroupButton();
		this.insertTableButton = new KryptonRibbonGroupButton();
		this.openGroup = new KryptonRibbonGroup();
		this.openTriple = new KryptonRibbonGroupTriple();
		this.leftHeaderRowButton = new KryptonRibbonGroupButton();
		this.openSeparator = new KryptonRibbonGroupSeparator();
		this.saveTriple = new KryptonRibbonGroupTriple();
		this.saveFileButton = new KryptonRibbonGroupButton();
		this.fileContextMenu = new KryptonContextMenu();
		this.fileContextItems = new KryptonContextMenuItems();
		this.printItem = new KryptonContextMenuItem();
		this.printPreviewItem = new KryptonContextMenuItem();
		this.saveSeparator = new KryptonRibbonGroupSeparator();
		this.printTriple = new KryptonRibbonGroupTriple();
		this.printButton = new KryptonRibbonGroupButton();
		this.printPreviewButton = new KryptonRibbonGroupButton();
		this.printSetupButton = new KryptonRibbonGroupButton();
		this.exportTriple = new KryptonRibbonGroupTriple();
		this.exportButton = new KryptonRibbonGroupButton();
		this.toolTab = new KryptonRibbonTab();
		this.insertGroup = new KryptonRibbonGroup();
		this.insertLinkTriple = new KryptonRibbonGroupTriple();
		this.insertLinkButton = new KryptonRibbonGroupButton();
		this.insertBookmarkButton = new KryptonRibbonGroupButton();
		this.editContextMenu = new KryptonContextMenu();
		this.editContextItems = new KryptonContextMenuItems();
		this.undoItem = new KryptonContextMenuItem();
		this.redoItem = new KryptonContextMenuItem();
		this.commentGroup = new KryptonRibbonGroup();
		this.commentTriple = new KryptonRibbonGroupTriple();
		this.commentButton = new KryptonRibbonGroupButton();
		this.commentLines = new KryptonRibbonGroupLines();
		this.uncommentButton = new KryptonRibbonGroupButton();
		this.commentBlockButton = new KryptonRibbonGroupButton();
		this.indentGroup = new KryptonRibbonGroup();
		this.indentTriple = new KryptonRibbonGroupTriple();
		this.rightHeaderRowButton = new KryptonRibbonGroupButton();
		this.indentSeparator = new KryptonRibbonGroupSeparator();
		this.outdentTriple = new KryptonRibbonGroupTriple();
		this.outdentButton = new KryptonRibbonGroupButton();
		this.macroContextMenu = new KryptonContextMenu();
		this.macroContextItems = new KryptonContextMenuItems();
		this.macroRecordItem = new KryptonContextMenuItem();
		this.macroStopItem = new KryptonContextMenuItem();
		this.outdentSeparator = new KryptonRibbonGroupSeparator();
		this.bookmarkTriple = new KryptonRibbonGroupTriple();
		this.bookmarkButton = new KryptonRibbonGroupButton();
		this.bookmarkNextButton = new KryptonRibbonGroupButton();
		this.bookmarkPrevButton = new KryptonRibbonGroupButton();
		this.macroTriple = new KryptonRibbonGroupTriple();
		this.macroButton = new KryptonRibbonGroupButton();
		this.reviewTab = new KryptonRibbonTab();
		this.debugGroup = new KryptonRibbonGroup();
		this.debugLines = new KryptonRibbonGroupLines();
		this.debugLabel = new KryptonRibbonGroupLabel();
		this.leftPluginComboBox = new KryptonRibbonGroupComboBox();
		this.debugSeparator = new KryptonRibbonGroupSeparator();
		this.debugTriple = new KryptonRibbonGroupTriple();
		this.breakButton = new KryptonRibbonGroupButton();
		this.continueButton = new KryptonRibbonGroupButton();
		this.developTab = new KryptonRibbonTab();
		this.watchGroup = new KryptonRibbonGroup();
		this.watchLines = new KryptonRibbonGroupLines();
		this.watchLabel = new KryptonRibbonGroupLabel();
		this.rightPluginComboBox = new KryptonRibbonGroupComboBox();
		this.watchSeparator = new KryptonRibbonGroupSeparator();
		this.stepTriple = new KryptonRibbonGroupTriple();
		this.stepOverButton = new KryptonRibbonGroupButton();
		this.stepIntoButton = new KryptonRibbonGroupButton();
		this.csharpLanguage = new CSharpSyntaxLanguage(this.components);
		this.statusStrip = new StatusStrip();
		this.statusLabel = new ToolStripStatusLabel();
		this.statusMessageLabel = new ToolStripStatusLabel();
		this.statusPositionLabel = new ToolStripStatusLabel();
		this.openFileDialog = new OpenFileDialog();
		this.saveFileDialog = new SaveFileDialog();
		this.dockableWorkspace.BeginInit();
		this.dockableWorkspace.SuspendLayout();
		this.secondWorkspaceCell.BeginInit();
		this.secondWorkspaceCell.SuspendLayout();
		this.secondWorkspacePage.BeginInit();
		this.thirdWorkspaceCell.BeginInit();
		this.thirdWorkspaceCell.SuspendLayout();
		this.thirdWorkspacePage.BeginInit();
		this.workspaceCell.BeginInit();
		this.workspaceCell.SuspendLayout();
		this.workspacePage.BeginInit();
		this.workspacePage.SuspendLayout();
		this.editorPage.BeginInit();
		this.editorPage.SuspendLayout();
		this.resultsGrid.BeginInit();
		this.resultsDataSet.BeginInit();
		this.resultsTable.BeginInit();
		this.outputPage.BeginInit();
		this.outputPage.SuspendLayout();
		this.ribbon.BeginInit();
		this.statusStrip.SuspendLayout();
		base.SuspendLayout();
		this.dockingManager.FloatspaceAdding += new EventHandler<FloatspaceEventArgs>(this.HookFloatspacePageChanged);
		this.dockingManager.FloatingWindowAdding += new EventHandler<FloatingWindowEventArgs>(this.ConfigureFloatingWindow);
		this.dockableWorkspace.AutoHiddenHost = false;
		this.dockableWorkspace.CompactFlags = CompactFlags.RemoveEmptyCells | CompactFlags.RemoveEmptySequences | CompactFlags.PromoteLeafs;
		this.dockableWorkspace.Dock = DockStyle.Fill;
		this.dockableWorkspace.Location = new Point(0, 115);
		this.dockableWorkspace.Name = StringTable.Lookup(-2117080122);
		KryptonWorkspaceCollection children = this.dockableWorkspace.Root.Children;
		Component[] array = new Component[]
		{
			this.workspaceSequence,
			this.workspaceCell
		};
		children.AddRange(array);
		this.dockableWorkspace.Root.Orientation = Orientation.Vertical;
		this.dockableWorkspace.Root.UniqueName = StringTable.Lookup(-2117080025);
		this.dockableWorkspace.Root.WorkspaceControl = this.dockableWorkspace;
		this.dockableWorkspace.ShowMaximizeButton = false;
		this.dockableWorkspace.Size = new Size(892, 463);
		this.dockableWorkspace.TabIndex = 6;
		this.dockableWorkspace.TabStop = true;
		this.dockableWorkspace.WorkspaceCellAdding += new EventHandler<WorkspaceCellEventArgs>(this.ConfigureCell);
		this.dockableWorkspace.ActivePageChanged += new EventHandler<ActivePageChangedEventArgs>(this.OnActivePageChanged);
		KryptonWorkspaceCollection children2 = this.workspaceSequence.Children;
		Component[] array2 = new Component[]
		{
			this.secondWorkspaceCell,
			this.thirdWorkspaceCell
		};
		children2.AddRange(array2);
		this.workspaceSequence.UniqueName = StringTable.Lookup(-2117080036);
		this.workspaceSequence.WorkspaceControl = null;
		this.secondWorkspaceCell.AllowPageDrag = true;
		this.secondWorkspaceCell.AllowTabFocus = false;
		this.secondWorkspaceCell.Name = StringTable.Lookup(-2117079947);
		KryptonPageCollection pages = this.secondWorkspaceCell.Pages;
		KryptonPage[] pages2 = new KryptonPage[]
		{
			this.secondWorkspacePage
		};
		pages.AddRange(pages2);
		this.secondWorkspaceCell.SelectedIndex = 0;
		this.secondWorkspaceCell.UniqueName = StringTable.Lookup(-2117079979);
		this.secondWorkspacePage.AutoHiddenSlideSize = new Size(200, 200);
		this.secondWorkspacePage.Flags = 65534;
		this.secondWorkspacePage.ImageSmall = ImageResources.LoadRiskUserdefined32();
		this.secondWorkspacePage.LastVisibleSet = true;
		this.secondWorkspacePage.MinimumSize = new Size(50, 50);
		this.secondWorkspacePage.Name = StringTable.Lookup(-2117079886);
		this.secondWorkspacePage.Size = new Size(441, 202);
		this.secondWorkspacePage.Text = StringTable.Lookup(-2117079909);
		this.secondWorkspacePage.TextDescription = string.Empty;
		this.secondWorkspacePage.TextTitle = string.Empty;
		this.secondWorkspacePage.ToolTipTitle = StringTable.Lookup(-2117076075);
		this.secondWorkspacePage.UniqueName = StringTable.Lookup(-2117079825);
		this.secondWorkspacePage.Visible = false;
		this.thirdWorkspaceCell.AllowPageDrag = true;
		this.thirdWorkspaceCell.AllowTabFocus = false;
		this.thirdWorkspaceCell.Bar.TabStyle = TabStyle.StandardProfile;
		this.thirdWorkspaceCell.Name = StringTable.Lookup(-2117079868);
		KryptonPageCollection pages3 = this.thirdWorkspaceCell.Pages;
		KryptonPage[] pages4 = new KryptonPage[]
		{
			this.thirdWorkspacePage
		};
		pages3.AddRange(pages4);
		this.thirdWorkspaceCell.SelectedIndex = 0;
		this.thirdWorkspaceCell.UniqueName = StringTable.Lookup(-2117079769);
		this.thirdWorkspacePage.AutoHiddenSlideSize = new Size(200, 200);
		this.thirdWorkspacePage.Flags = 65534;
		this.thirdWorkspacePage.ImageSmall = ImageResources.LoadRiskHigh32();
		this.thirdWorkspacePage.LastVisibleSet = true;
		this.thirdWorkspacePage.MinimumSize = new Size(50, 50);
		this.thirdWorkspacePage.Name = StringTable.Lookup(-2117079780);
		this.thirdWorkspacePage.Size = new Size(442, 202);
		this.thirdWorkspacePage.Text = StringTable.Lookup(-2117079708);
		this.thirdWorkspacePage.TextDescription = string.Empty;
		this.thirdWorkspacePage.TextTitle = string.Empty;
		this.thirdWorkspacePage.ToolTipTitle = StringTable.Lookup(-2117076075);
		this.thirdWorkspacePage.UniqueName = StringTable.Lookup(-2117079685);
		this.thirdWorkspacePage.Visible = false;
		this.workspaceCell.AllowPageDrag = true;
		this.workspaceCell.AllowTabFocus = false;
		this.workspaceCell.Bar.TabStyle = TabStyle.StandardProfile;
		this.workspaceCell.Name = StringTable.Lookup(-2117079728);
		KryptonPageCollection pages5 = this.workspaceCell.Pages;
		KryptonPage[] pages6 = new KryptonPage[]
		{
			this.workspacePage,
			this.editorPage,
			this.outputPage
		};
		pages5.AddRange(pages6);
		this.workspaceCell.SelectedIndex = 0;
		this.workspaceCell.UniqueName = StringTable.Lookup(-2117079631);
		this.workspacePage.AutoHiddenSlideSize = new Size(200, 200);
		PageButtonSpecCollection buttonSpecs = this.workspacePage.ButtonSpecs;
		ButtonSpecAny[] specs = new ButtonSpecAny[]
		{
			this.startButtonSpec
		};
		buttonSpecs.AddRange(specs);
		this.workspacePage.Controls.Add(this.documentHandler);
		this.workspacePage.Flags = 65534;
		this.workspacePage.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117079570));
		this.workspacePage.LastVisibleSet = true;
		this.workspacePage.MinimumSize = new Size(50, 50);
		this.workspacePage.Name = StringTable.Lookup(-2117079607);
		this.workspacePage.Size = new Size(890, 197);
		this.workspacePage.Text = StringTable.Lookup(-2117079593);
		this.workspacePage.TextDescription = string.Empty;
		this.workspacePage.TextTitle = string.Empty;
		this.workspacePage.ToolTipTitle = StringTable.Lookup(-2117076075);
		this.workspacePage.UniqueName = StringTable.Lookup(-2117079512);
		this.startButtonSpec.Image = (Image)resources.GetObject(StringTable.Lookup(-2117079551));
		this.startButtonSpec.Style = PaletteButtonStyle.Standalone;
		this.startButtonSpec.UniqueName = StringTable.Lookup(-2117079444);
		this.startButtonSpec.Click += new EventHandler(this.OnStartClick);
		this.documentHandler.AllowDrop = true;
		this.documentHandler.BracketHighlightingVisible = true;
		this.documentHandler.FilePath = string.Empty;
		this.documentHandler.Dock = DockStyle.Fill;
		document.AutoConvertTabsToSpaces = true;
		document.FooterText = string.Empty;
		document.HeaderText = string.Empty;
		this.documentHandler.Document = document;
		this.documentHandler.Font = new Font(StringTable.Lookup(-2117082160), 9.75f);
		this.documentHandler.IntelliPrompt.DropShadowEnabled = true;
		this.documentHandler.IntelliPrompt.SmartTag.ClearOnDocumentModification = true;
		this.documentHandler.IntelliPrompt.SmartTag.MultipleSmartTagsEnabled = false;
		this.documentHandler.Location = new Point(0, 0);
		this.documentHandler.MinimumDisplayLineHeight = 0;
		this.documentHandler.Name = StringTable.Lookup(-2117079483);
		this.documentHandler.PrintSettings.DocumentTitle = StringTable.Lookup(-2117079593);
		visualStudio2005SyntaxEditorRenderer.Border = new ActiproSoftware.Drawing.SimpleBorder(ActiproSoftware.Drawing.SimpleBorderStyle.None, Color.Black);
		visualStudio2005SyntaxEditorRenderer.IndicatorMarginBackgroundFill = new ActiproSoftware.Drawing.SolidColorBackgroundFill(Color.FromArgb(240, 240, 240));
		visualStudio2005SyntaxEditorRenderer.ResetAllPropertiesOnSystemColorChange = false;
		this.documentHandler.Renderer = visualStudio2005SyntaxEditorRenderer;
		this.documentHandler.ScrollBarType = ScrollBarType.Native;
		this.documentHandler.Size = new Size(890, 197);
		this.documentHandler.SplitType = SyntaxEditorSplitType.None;
		this.documentHandler.TabIndex = 11;
		this.documentHandler.DocumentSyntaxLanguageLoaded += new SyntaxLanguageEventHandler(this.OnSyntaxLanguageLoaded);
		this.documentHandler.PasteDragDrop += new PasteDragDropEventHandler(this.OnSourceFileDrop);
		this.documentHandler.SelectionChanged += new SelectionEventHandler(this.OnSelectionChanged);
		this.documentHandler.ViewMouseDown += new EditorViewMouseEventHandler(this.OnEditorMouseDown);
		this.documentHandler.Enter += new EventHandler(this.OnSourceEditorEnter);
		this.documentHandler.KeyDown += new KeyEventHandler(this.OnSourceKeyDown);
		this.documentHandler.Leave += new EventHandler(this.OnEditorAbortMemberList);
		this.editorPage.AutoHiddenSlideSize = new Size(200, 200);
		this.editorPage.Controls.Add(this.resultsGrid);
		this.editorPage.Flags = 65534;
		this.editorPage.LastVisibleSet = true;
		this.editorPage.MinimumSize = new Size(50, 50);
		this.editorPage.Name = StringTable.Lookup(-2117079468);
		this.editorPage.Size = new Size(890, 197);
		this.editorPage.Text = StringTable.Lookup(-2117079364);
		this.editorPage.TextDescription = string.Empty;
		this.editorPage.TextTitle = string.Empty;
		this.editorPage.ToolTipTitle = StringTable.Lookup(-2117076075);
		this.editorPage.UniqueName = StringTable.Lookup(-2117079413);
		this.editorPage.Visible = false;
		this.resultsGrid.AllowUserToAddRows = false;
		this.resultsGrid.AllowUserToDeleteRows = false;
		this.resultsGrid.AllowUserToResizeColumns = false;
		this.resultsGrid.AllowUserToResizeRows = false;
		this.resultsGrid.AutoGenerateColumns = false;
		this.resultsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		DataGridViewColumnCollection columns = this.resultsGrid.Columns;
		DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[]
		{
			this.nameColumn,
			this.valueColumn,
			this.typeColumn,
			this.sizeColumn
		};
		columns.AddRange(dataGridViewColumns);
		this.resultsGrid.DataMember = StringTable.Lookup(-2117079328);
		this.resultsGrid.DataSource = this.resultsDataSet;
		this.resultsGrid.Dock = DockStyle.Fill;
		this.resultsGrid.GridStyles.StyleDataCells = GridStyle.Sheet;
		this.resultsGrid.HideOuterBorders = true;
		this.resultsGrid.Location = new Point(0, 0);
		this.resultsGrid.Name = StringTable.Lookup(-2117079305);
		this.resultsGrid.ReadOnly = true;
		this.resultsGrid.RowHeadersVisible = false;
		this.resultsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		this.resultsGrid.ShowCellErrors = false;
		this.resultsGrid.ShowEditingIcon = false;
		this.resultsGrid.ShowRowErrors = false;
		this.resultsGrid.Size = new Size(890, 197);
		this.resultsGrid.StateCommon.Background.Color1 = SystemColors.Window;
		this.resultsGrid.StateCommon.BackStyle = PaletteBackStyle.ControlClient;
		this.resultsGrid.TabIndex = 2;
		this.resultsGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.OnResultCellDoubleClick);
		this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		this.nameColumn.DataPropertyName = StringTable.Lookup(-2117079337);
		this.nameColumn.HeaderText = StringTable.Lookup(-2117077050);
		this.nameColumn.Name = StringTable.Lookup(-2117079254);
		this.nameColumn.ReadOnly = true;
		this.nameColumn.Width = 39;
		this.valueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		this.valueColumn.DataPropertyName = StringTable.Lookup(-2117079296);
		this.valueColumn.HeaderText = StringTable.Lookup(-2117079296);
		this.valueColumn.Name = StringTable.Lookup(-2117079278);
		this.valueColumn.ReadOnly = true;
		this.typeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		this.typeColumn.DataPropertyName = StringTable.Lookup(-2117079225);
		this.typeColumn.HeaderText = StringTable.Lookup(-2117079225);
		this.typeColumn.Name = StringTable.Lookup(-2117079208);
		this.typeColumn.ReadOnly = true;
		this.typeColumn.Width = 58;
		this.sizeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
		this.sizeColumn.DataPropertyName = StringTable.Lookup(-2117079116);
		this.sizeColumn.HeaderText = StringTable.Lookup(-2117079116);
		this.sizeColumn.Name = StringTable.Lookup(-2117079157);
		this.sizeColumn.ReadOnly = true;
		this.sizeColumn.Width = 79;
		this.resultsDataSet.DataSetName = StringTable.Lookup(-2117079071);
		DataTableCollection tables = this.resultsDataSet.Tables;
		DataTable[] tables2 = new DataTable[]
		{
			this.resultsTable
		};
		tables.AddRange(tables2);
		DataColumnCollection columns2 = this.resultsTable.Columns;
		DataColumn[] values = new DataColumn[]
		{
			this.nameDataColumn,
			this.valueDataColumn,
			this.typeDataColumn,
			this.sizeDataColumn
		};
		columns2.AddRange(values);
		this.resultsTable.TableName = StringTable.Lookup(-2117079328);
		this.nameDataColumn.Caption = string.Empty;
		this.nameDataColumn.ColumnName = StringTable.Lookup(-2117079337);
		this.nameDataColumn.DataType = typeof(int);
		this.valueDataColumn.ColumnName = StringTable.Lookup(-2117079296);
		this.typeDataColumn.ColumnName = StringTable.Lookup(-2117079225);
		this.typeDataColumn.DataType = typeof(int);
		this.sizeDataColumn.ColumnName = StringTable.Lookup(-2117079116);
		this.sizeDataColumn.DataType = typeof(int);
		this.outputPage.AutoHiddenSlideSize = new Size(200, 200);
		this.outputPage.Controls.Add(this.outputEditor);
		this.outputPage.Flags = 65534;
		this.outputPage.LastVisibleSet = true;
		this.outputPage.MinimumSize = new Size(50, 50);
		this.outputPage.Name = StringTable.Lookup(-2117079054);
		this.outputPage.Size = new Size(890, 197);
		this.outputPage.Text = StringTable.Lookup(-2117079083);
		this.outputPage.TextDescription = string.Empty;
		this.outputPage.TextTitle = string.Empty;
		this.outputPage.ToolTipTitle = StringTable.Lookup(-2117076075);
		this.outputPage.UniqueName = StringTable.Lookup(-2117087189);
		this.outputPage.Visible = false;
		this.outputEditor.CutCopyDragWithRtf = false;
		this.outputEditor.FilePath = string.Empty;
		this.outputEditor.Dock = DockStyle.Fill;
		document2.FooterText = string.Empty;
		document2.LexicalParsingEnabled = false;
		document2.ReadOnly = true;
		document2.SemanticParsingEnabled = false;
		this.outputEditor.Document = document2;
		this.outputEditor.Font = new Font(StringTable.Lookup(-2117082160), 8f);
		this.outputEditor.IndentationGuidesVisible = false;
		this.outputEditor.IndentType = IndentType.None;
		this.outputEditor.IndicatorMarginVisible = false;
		this.outputEditor.Location = new Point(0, 0);
		this.outputEditor.MinimumDisplayLineHeight = 0;
		this.outputEditor.Name = StringTable.Lookup(-2117087232);
		this.outputEditor.PrintSettings.DocumentTitle = StringTable.Lookup(-2117079083);
		visualStudio2005SyntaxEditorRenderer2.Border = new ActiproSoftware.Drawing.SimpleBorder(ActiproSoftware.Drawing.SimpleBorderStyle.None, Color.Black);
		visualStudio2005SyntaxEditorRenderer2.ResetAllPropertiesOnSystemColorChange = false;
		this.outputEditor.Renderer = visualStudio2005SyntaxEditorRenderer2;
		this.outputEditor.ScrollBarType = ScrollBarType.Native;
		this.outputEditor.SelectionMarginWidth = 3;
		this.outputEditor.Size = new Size(890, 197);
		this.outputEditor.SplitType = SyntaxEditorSplitType.None;
		this.outputEditor.TabIndex = 6;
		this.outputEditor.TextChanged += new EventHandler(this.UpdateOutputPageVisibility);
		this.paletteManager.GlobalPaletteMode = PaletteModeManager.Office2010Silver;
		KryptonRibbon.RibbonButtonSpecAnyCollection buttonSpecs2 = this.ribbon.ButtonSpecs;
		ButtonSpecAny[] specs2 = new ButtonSpecAny[]
		{
			this.helpButtonSpec,
			this.saveButtonSpec,
			this.openButtonSpec
		};
		buttonSpecs2.AddRange(specs2);
		this.ribbon.HideRibbonSize = new Size(300, 150);
		this.ribbon.InDesignHelperMode = true;
		this.ribbon.Name = StringTable.Lookup(-2117087124);
		this.ribbon.QATUserChange = false;
		KryptonContextMenuItemCollection kryptonContextMenuItems = this.ribbon.RibbonAppButton.AppButtonMenuItems;
		KryptonContextMenuItemBase[] items = new KryptonContextMenuItemBase[]
		{
			this.contextCutItem,
			this.contextCopyItem,
			this.contextPasteItem,
			this.contextDeleteItem,
			this.contextFirstSeparator,
			this.contextSelectAllItem,
			this.appTitleItem,
			this.contextSecondSeparator,
			this.contextExitItem
		};
		kryptonContextMenuItems.AddRange(items);
		this.ribbon.RibbonAppButton.AppButtonText = StringTable.Lookup(-2117087112);
		KryptonRibbonTabCollection ribbonTabs = this.ribbon.RibbonTabs;
		KryptonRibbonTab[] tabs = new KryptonRibbonTab[]
		{
			this.leftPaneTab,
			this.rightPaneTab,
			this.scriptTab,
			this.fileTab,
			this.insertTab,
			this.formatTab,
			this.toolTab,
			this.reviewTab,
			this.developTab
		};
		ribbonTabs.AddRange(tabs);
		this.ribbon.SelectedTab = this.leftPaneTab;
		this.ribbon.Size = new Size(892, 115);
		this.ribbon.TabIndex = 7;
		this.ribbon.AppButtonMenuOpening += new CancelEventHandler(this.OnAppMenuOpening);
		this.ribbon.MinimizedModeChanged += new EventHandler(this.OnRibbonMinimizedModeChanged);
		this.helpButtonSpec.Image = ImageResources.Load16EditorOutdent();
		this.helpButtonSpec.Text = StringTable.Lookup(-2117078449);
		this.helpButtonSpec.UniqueName = StringTable.Lookup(-2117087154);
		this.helpButtonSpec.Click += new EventHandler(this.OnConnectionMenuClick);
		this.saveButtonSpec.Image = ImageResources.Load16NavigationPrevious();
		this.saveButtonSpec.UniqueName = StringTable.Lookup(-2117087065);
		this.saveButtonSpec.Click += new EventHandler(this.OnHelpClick);
		this.openButtonSpec.Image = ImageResources.Load16NavigationLast();
		this.openButtonSpec.UniqueName = StringTable.Lookup(-2117087076);
		this.openButtonSpec.Click += new EventHandler(this.OnAboutClick);
		this.contextCutItem.Image = ImageResources.Load16ActionClose();
		this.contextCutItem.Text = StringTable.Lookup(-2117086987);
		this.contextCutItem.Click += new EventHandler(this.OnNewDocumentClick);
		this.contextCopyItem.Image = ImageResources.Load32LanguageSln();
		this.contextCopyItem.Text = StringTable.Lookup(-2117087026);
		this.contextCopyItem.Click += new EventHandler(this.OnOpenDocumentClick);
		this.contextPasteItem.Image = ImageResources.Load16ActionRun();
		this.contextPasteItem.Text = StringTable.Lookup(-2117087038);
		this.contextPasteItem.Click += new EventHandler(this.OnSaveClick);
		this.contextDeleteItem.Image = ImageResources.LoadMinimize();
		this.contextDeleteItem.Text = StringTable.Lookup(-2117087018);
		this.contextDeleteItem.Click += new EventHandler(this.OnSaveDocumentAsClick);
		this.contextSelectAllItem.Image = ImageResources.Load16EditorDelete();
		this.contextSelectAllItem.Text = StringTable.Lookup(-2117086937);
		this.contextSelectAllItem.Click += new EventHandler(this.OnConnectionSettingsClick);
		this.appTitleItem.Image = ImageResources.Load32LanguageCsproj();
		KryptonContextMenuCollection items2 = this.appTitleItem.Items;
		KryptonContextMenuItemBase[] items3 = new KryptonContextMenuItemBase[]
		{
			this.fileMenuItems
		};
		items2.AddRange(items3);
		this.appTitleItem.Text = StringTable.Lookup(-2117082998);
		this.appTitleItem.Click += new EventHandler(this.OnAboutClick);
		KryptonContextMenuItemCollection items4 = this.fileMenuItems.Items;
		KryptonContextMenuItemBase[] items5 = new KryptonContextMenuItemBase[]
		{
			this.selectWordItem,
			this.newFileItem,
			this.openFileItem,
			this.selectLineItem,
			this.fileSeparatorOne,
			this.selectAllItem,
			this.fileSeparatorTwo,
			this.saveFileItem,
			this.docsFileItem,
			this.selectSeparator,
			this.exitFileItem
		};
		items4.AddRange(items5);
		this.selectWordItem.Image = ImageResources.Load16EditorRedo();
		this.selectWordItem.Text = StringTable.Lookup(-2117086967);
		this.selectWordItem.Click += new EventHandler(this.OnDocsMenuClick);
		this.newFileItem.Image = ImageResources.Load16ActionAdd();
		this.newFileItem.Text = StringTable.Lookup(-2117086871);
		this.newFileItem.Click += new EventHandler(this.OnSupportMenuClick);
		this.openFileItem.Image = ImageResources.Load16EditorFormatComment();
		this.openFileItem.Text = StringTable.Lookup(-2117078449);
		this.openFileItem.Click += new EventHandler(this.OnConnectionMenuClick);
		this.selectLineItem.Image = ImageResources.Load16EditorFormatComment();
		this.selectLineItem.Text = StringTable.Lookup(-2117078271);
		this.selectLineItem.Visible = false;
		this.selectLineItem.Click += new EventHandler(this.OnSettingsMenuClick);
		this.selectAllItem.Image = ImageResources.Load16NavigationHome();
		KryptonContextMenuCollection items6 = this.selectAllItem.Items;
		KryptonContextMenuItemBase[] items7 = new KryptonContextMenuItemBase[]
		{
			this.selectContextItems
		};
		items6.AddRange(items7);
		this.selectAllItem.Text = StringTable.Lookup(-2117086900);
		this.selectAllItem.Visible = false;
		this.fileSeparatorTwo.Visible = false;
		this.saveFileItem.Image = ImageResources.Load2_128_24();
		this.saveFileItem.Text = StringTable.Lookup(-2117086891);
		this.saveFileItem.Click += new EventHandler(this.OnSupportLinkClick);
		this.docsFileItem.Image = ImageResources.Load16Logout();
		this.docsFileItem.Text = StringTable.Lookup(-2117086787);
		this.docsFileItem.Click += new EventHandler(this.OnDocsLinkClick);
		this.exitFileItem.Image = ImageResources.Load32LanguageCsproj();
		this.exitFileItem.Text = StringTable.Lookup(-2117086843);
		this.exitFileItem.Click += new EventHandler(this.OnAboutClick);
		this.contextExitItem.Image = ImageResources.Load32MiscError();
		this.contextExitItem.Text = StringTable.Lookup(-2117086829);
		this.contextExitItem.Click += new EventHandler(this.OnExitClick);
		KryptonRibbonGroupCollection groups = this.leftPaneTab.Groups;
		KryptonRibbonGroup[] ribbonGroups = new KryptonRibbonGroup[]
		{
			this.clipboardGroup
		};
		groups.AddRange(ribbonGroups);
		this.leftPaneTab.KeyTip = StringTable.Lookup(-2117086745);
		this.leftPaneTab.Text = StringTable.Lookup(-2117079909);
		this.clipboardGroup.AllowCollapsed = false;
		this.clipboardGroup.DialogBoxLauncher = false;
		this.clipboardGroup.Image = ImageResources.Load16EditorPaste();
		KryptonRibbonGroupContainerCollection items8 = this.clipboardGroup.Items;
		KryptonRibbonGroupContainer[] items9 = new KryptonRibbonGroupContainer[]
		{
			this.clipboardLines
		};
		items8.AddRange(items9);
		this.clipboardGroup.TextLine1 = StringTable.Lookup(-2117086721);
		KryptonRibbonGroupLinesCollection items10 = this.clipboardLines.Items;
		KryptonRibbonGroupItem[] items11 = new KryptonRibbonGroupItem[]
		{
			this.stylesLabel,
			this.leftTargetComboBox
		};
		items10.AddRange(items11);
		this.stylesLabel.TextLine1 = StringTable.Lookup(-2117086773);
		this.leftTargetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.leftTargetComboBox.DropDownWidth = 155;
		this.leftTargetComboBox.FormattingEnabled = false;
		this.leftTargetComboBox.ItemHeight = 15;
		this.leftTargetComboBox.KeyTip = StringTable.Lookup(-2117086763);
		this.leftTargetComboBox.MaximumSize = new Size(155, 0);
		this.leftTargetComboBox.MinimumSize = new Size(155, 0);
		this.leftTargetComboBox.Text = string.Empty;
		this.leftTargetComboBox.SelectedIndexChanged += new EventHandler(this.OnLeftTargetSelected);
		KryptonRibbonGroupCollection groups2 = this.rightPaneTab.Groups;
		KryptonRibbonGroup[] ribbonGroups2 = new KryptonRibbonGroup[]
		{
			this.editorGroup
		};
		groups2.AddRange(ribbonGroups2);
		this.rightPaneTab.KeyTip = StringTable.Lookup(-2117086675);
		this.rightPaneTab.Text = StringTable.Lookup(-2117079708);
		this.editorGroup.AllowCollapsed = false;
		this.editorGroup.DialogBoxLauncher = false;
		this.editorGroup.Image = ImageResources.Load16EditorPaste();
		KryptonRibbonGroupContainerCollection items12 = this.editorGroup.Items;
		KryptonRibbonGroupContainer[] items13 = new KryptonRibbonGroupContainer[]
		{
			this.editorLines
		};
		items12.AddRange(items13);
		this.editorGroup.TextLine1 = StringTable.Lookup(-2117086721);
		KryptonRibbonGroupLinesCollection items14 = this.editorLines.Items;
		KryptonRibbonGroupItem[] items15 = new KryptonRibbonGroupItem[]
		{
			this.editorLabel,
			this.rightTargetComboBox
		};
		items14.AddRange(items15);
		this.editorLabel.TextLine1 = StringTable.Lookup(-2117086683);
		this.rightTargetComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.rightTargetComboBox.DropDownWidth = 155;
		this.rightTargetComboBox.FormattingEnabled = false;
		this.rightTargetComboBox.ItemHeight = 15;
		this.rightTargetComboBox.KeyTip = StringTable.Lookup(-2117086763);
		this.rightTargetComboBox.MaximumSize = new Size(155, 0);
		this.rightTargetComboBox.MinimumSize = new Size(155, 0);
		this.rightTargetComboBox.Text = string.Empty;
		this.rightTargetComboBox.SelectedIndexChanged += new EventHandler(this.OnRightTargetSelected);
		KryptonRibbonGroupCollection groups3 = this.scriptTab.Groups;
		KryptonRibbonGroup[] ribbonGroups3 = new KryptonRibbonGroup[]
		{
			this.optionsGroup,
			this.viewGroup,
			this.windowGroup,
			this.helpGroup
		};
		groups3.AddRange(ribbonGroups3);
		this.scriptTab.KeyTip = StringTable.Lookup(-2117086666);
		this.scriptTab.Text = StringTable.Lookup(-2117086706);
		this.optionsGroup.DialogBoxLauncher = false;
		this.optionsGroup.Image = ImageResources.Load16ActionClear();
		KryptonRibbonGroupContainerCollection items16 = this.optionsGroup.Items;
		KryptonRibbonGroupContainer[] items17 = new KryptonRibbonGroupContainer[]
		{
			this.optionsTriple
		};
		items16.AddRange(items17);
		this.optionsGroup.TextLine1 = StringTable.Lookup(-2117079593);
		KryptonRibbonGroupTripleCollection items18 = this.optionsTriple.Items;
		KryptonRibbonGroupItem[] items19 = new KryptonRibbonGroupItem[]
		{
			this.optionsButton,
			this.resetButton,
			this.clearAllButton
		};
		items18.AddRange(items19);
		this.optionsButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086696));
		this.optionsButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117086594));
		this.optionsButton.KeyTip = StringTable.Lookup(-2117086628);
		this.optionsButton.TextLine1 = StringTable.Lookup(-2117086636);
		this.optionsButton.Click += new EventHandler(this.OnSourceClearClick);
		this.resetButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086552));
		this.resetButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117086583));
		this.resetButton.KeyTip = StringTable.Lookup(-2117086745);
		this.resetButton.TextLine1 = StringTable.Lookup(-2117081621);
		this.resetButton.Click += new EventHandler(this.OnSourceOpenClick);
		this.clearAllButton.ImageLarge = ImageResources.Load16ActionRun();
		this.clearAllButton.ImageSmall = ImageResources.Load16ActionRun();
		this.clearAllButton.KeyTip = StringTable.Lookup(-2117086482);
		this.clearAllButton.TextLine1 = StringTable.Lookup(-2117086490);
		this.clearAllButton.Click += new EventHandler(this.OnSourceSaveClick);
		this.viewGroup.DialogBoxLauncher = false;
		this.viewGroup.Image = ImageResources.Load16WindowsAutohide();
		KryptonRibbonGroupContainerCollection items20 = this.viewGroup.Items;
		KryptonRibbonGroupContainer[] items21 = new KryptonRibbonGroupContainer[]
		{
			this.viewTriple,
			this.wrapTriple
		};
		items20.AddRange(items21);
		this.viewGroup.TextLine1 = StringTable.Lookup(-2117086475);
		KryptonRibbonGroupTripleCollection items22 = this.viewTriple.Items;
		KryptonRibbonGroupItem[] items23 = new KryptonRibbonGroupItem[]
		{
			this.startButton,
			this.stepButton,
			this.pauseButton
		};
		items22.AddRange(items23);
		this.startButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086523));
		this.startButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117086423));
		this.startButton.KeyTip = StringTable.Lookup(-2117086451);
		this.startButton.TextLine1 = StringTable.Lookup(-2117086459);
		this.startButton.TextLine2 = StringTable.Lookup(-2117086439);
		this.startButton.Click += new EventHandler(this.OnStartClick);
		this.stepButton.Enabled = false;
		this.stepButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086354));
		this.stepButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117086387));
		this.stepButton.KeyTip = StringTable.Lookup(-2117086666);
		this.stepButton.TextLine1 = StringTable.Lookup(-2117086384);
		this.stepButton.Click += new EventHandler(this.OnStepClick);
		this.pauseButton.Enabled = false;
		this.pauseButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086299));
		this.pauseButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117086325));
		this.pauseButton.KeyTip = StringTable.Lookup(-2117086231);
		this.pauseButton.TextLine1 = StringTable.Lookup(-2117086239);
		this.pauseButton.Click += new EventHandler(this.OnPauseClick);
		KryptonRibbonGroupTripleCollection items24 = this.wrapTriple.Items;
		KryptonRibbonGroupItem[] items25 = new KryptonRibbonGroupItem[]
		{
			this.stopButton
		};
		items24.AddRange(items25);
		this.stopButton.Enabled = false;
		this.stopButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086219));
		this.stopButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117086248));
		this.stopButton.TextLine1 = StringTable.Lookup(-2117086145);
		this.stopButton.Click += new EventHandler(this.OnStopClick);
		this.windowGroup.DialogBoxLauncher = false;
		this.windowGroup.Image = ImageResources.Load16EditorCopy2();
		KryptonRibbonGroupContainerCollection items26 = this.windowGroup.Items;
		KryptonRibbonGroupContainer[] items27 = new KryptonRibbonGroupContainer[]
		{
			this.windowTriple,
			this.windowLines
		};
		items26.AddRange(items27);
		this.windowGroup.TextLine1 = StringTable.Lookup(-2117086160);
		KryptonRibbonGroupTripleCollection items28 = this.windowTriple.Items;
		KryptonRibbonGroupItem[] items29 = new KryptonRibbonGroupItem[]
		{
			this.windowNewButton
		};
		items28.AddRange(items29);
		this.windowNewButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086208));
		this.windowNewButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117086106));
		this.windowNewButton.KeyTip = StringTable.Lookup(-2117086140);
		this.windowNewButton.TextLine1 = StringTable.Lookup(-2117081162);
		this.windowNewButton.Click += new EventHandler(this.OnPasteClick);
		KryptonRibbonGroupLinesCollection items30 = this.windowLines.Items;
		KryptonRibbonGroupItem[] items31 = new KryptonRibbonGroupItem[]
		{
			this.windowCloseButton,
			this.windowSplitButton
		};
		items30.AddRange(items31);
		this.windowCloseButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086116));
		this.windowCloseButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117086048));
		this.windowCloseButton.KeyTip = StringTable.Lookup(-2117086076);
		this.windowCloseButton.TextLine1 = StringTable.Lookup(-2117081276);
		this.windowCloseButton.Click += new EventHandler(this.OnCutClick);
		this.windowSplitButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117086052));
		this.windowSplitButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085981));
		this.windowSplitButton.KeyTip = StringTable.Lookup(-2117086010);
		this.windowSplitButton.TextLine1 = StringTable.Lookup(-2117081172);
		this.windowSplitButton.Click += new EventHandler(this.OnCopyClick);
		this.helpGroup.DialogBoxLauncher = false;
		this.helpGroup.Image = ImageResources.Load16KeysSearch();
		KryptonRibbonGroupContainerCollection items32 = this.helpGroup.Items;
		KryptonRibbonGroupContainer[] items33 = new KryptonRibbonGroupContainer[]
		{
			this.helpLines
		};
		items32.AddRange(items33);
		this.helpGroup.TextLine1 = StringTable.Lookup(-2117085986);
		KryptonRibbonGroupLinesCollection items34 = this.helpLines.Items;
		KryptonRibbonGroupItem[] items35 = new KryptonRibbonGroupItem[]
		{
			this.helpButton,
			this.aboutButton
		};
		items34.AddRange(items35);
		this.helpButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085908));
		this.helpButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085901));
		this.helpButton.KeyTip = StringTable.Lookup(-2117085930);
		this.helpButton.TextLine1 = StringTable.Lookup(-2117077143);
		this.helpButton.Click += new EventHandler(this.OnSourceFindClick);
		this.aboutButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085842));
		this.aboutButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085874));
		this.aboutButton.KeyTip = StringTable.Lookup(-2117086451);
		this.aboutButton.TextLine1 = StringTable.Lookup(-2117085778);
		this.aboutButton.Click += new EventHandler(this.OnSourceReplaceClick);
		KryptonRibbonGroupCollection groups4 = this.fileTab.Groups;
		KryptonRibbonGroup[] ribbonGroups4 = new KryptonRibbonGroup[]
		{
			this.fontGroup,
			this.paragraphGroup,
			this.stylesGroup
		};
		groups4.AddRange(ribbonGroups4);
		this.fileTab.Text = StringTable.Lookup(-2117085764);
		this.fileTab.Visible = false;
		this.fontGroup.DialogBoxLauncher = false;
		this.fontGroup.Image = ImageResources.Load16ActionClear();
		KryptonRibbonGroupContainerCollection items36 = this.fontGroup.Items;
		KryptonRibbonGroupContainer[] items37 = new KryptonRibbonGroupContainer[]
		{
			this.stylesTriple
		};
		items36.AddRange(items37);
		this.fontGroup.TextLine1 = StringTable.Lookup(-2117085819);
		KryptonRibbonGroupTripleCollection items38 = this.stylesTriple.Items;
		KryptonRibbonGroupItem[] items39 = new KryptonRibbonGroupItem[]
		{
			this.pasteButton,
			this.cutButton
		};
		items38.AddRange(items39);
		this.pasteButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085798));
		this.pasteButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085710));
		this.pasteButton.KeyTip = StringTable.Lookup(-2117086628);
		this.pasteButton.TextLine1 = StringTable.Lookup(-2117086636);
		this.pasteButton.Click += new EventHandler(this.OnLeftEditorClearClick);
		this.cutButton.ButtonType = GroupButtonType.Split;
		this.cutButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085654));
		this.cutButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085669));
		this.cutButton.KeyTip = StringTable.Lookup(-2117086745);
		this.cutButton.KryptonContextMenu = this.findContextMenu;
		this.cutButton.TextLine1 = StringTable.Lookup(-2117081621);
		this.cutButton.Click += new EventHandler(this.OnLeftEditorOpenClick);
		KryptonContextMenuCollection items40 = this.findContextMenu.Items;
		KryptonContextMenuItemBase[] items41 = new KryptonContextMenuItemBase[]
		{
			this.findContextItems
		};
		items40.AddRange(items41);
		KryptonContextMenuItemCollection items42 = this.findContextItems.Items;
		KryptonContextMenuItemBase[] items43 = new KryptonContextMenuItemBase[]
		{
			this.findNextItem,
			this.findPrevItem
		};
		items42.AddRange(items43);
		this.findNextItem.Image = ImageResources.Load32LanguageConfig();
		this.findNextItem.Text = StringTable.Lookup(-2117085624);
		this.findNextItem.Click += new EventHandler(this.OnLeftEditorOpenClick);
		this.findPrevItem.Image = ImageResources.Load16ToolsRefresh();
		this.findPrevItem.Text = StringTable.Lookup(-2117085523);
		this.findPrevItem.Click += new EventHandler(this.OnLeftEditorSaveClick);
		this.paragraphGroup.DialogBoxLauncher = false;
		this.paragraphGroup.Image = ImageResources.Load16EditorCopy2();
		KryptonRibbonGroupContainerCollection items44 = this.paragraphGroup.Items;
		KryptonRibbonGroupContainer[] items45 = new KryptonRibbonGroupContainer[]
		{
			this.copyTriple,
			this.copyLines
		};
		items44.AddRange(items45);
		this.paragraphGroup.TextLine1 = StringTable.Lookup(-2117086160);
		KryptonRibbonGroupTripleCollection items46 = this.copyTriple.Items;
		KryptonRibbonGroupItem[] items47 = new KryptonRibbonGroupItem[]
		{
			this.copyButton
		};
		items46.AddRange(items47);
		this.copyButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085514));
		this.copyButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085458));
		this.copyButton.KeyTip = StringTable.Lookup(-2117086140);
		this.copyButton.TextLine1 = StringTable.Lookup(-2117081162);
		this.copyButton.Click += new EventHandler(this.OnLeftEditorPasteClick);
		KryptonRibbonGroupLinesCollection items48 = this.copyLines.Items;
		KryptonRibbonGroupItem[] items49 = new KryptonRibbonGroupItem[]
		{
			this.formatButton,
			this.boldButton
		};
		items48.AddRange(items49);
		this.formatButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085498));
		this.formatButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085380));
		this.formatButton.KeyTip = StringTable.Lookup(-2117086076);
		this.formatButton.TextLine1 = StringTable.Lookup(-2117081276);
		this.formatButton.Click += new EventHandler(this.OnLeftEditorCutClick);
		this.boldButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085414));
		this.boldButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085325));
		this.boldButton.KeyTip = StringTable.Lookup(-2117086010);
		this.boldButton.TextLine1 = StringTable.Lookup(-2117081172);
		this.boldButton.Click += new EventHandler(this.OnLeftEditorCopyClick);
		this.stylesGroup.DialogBoxLauncher = false;
		this.stylesGroup.Image = ImageResources.Load16KeysSearch();
		KryptonRibbonGroupContainerCollection items50 = this.stylesGroup.Items;
		KryptonRibbonGroupContainer[] items51 = new KryptonRibbonGroupContainer[]
		{
			this.boldLines,
			this.selectTriple
		};
		items50.AddRange(items51);
		this.stylesGroup.TextLine1 = StringTable.Lookup(-2117085986);
		KryptonRibbonGroupLinesCollection items52 = this.boldLines.Items;
		KryptonRibbonGroupItem[] items53 = new KryptonRibbonGroupItem[]
		{
			this.italicButton,
			this.underlineButton
		};
		items52.AddRange(items53);
		this.italicButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085272));
		this.italicButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085311));
		this.italicButton.KeyTip = StringTable.Lookup(-2117085930);
		this.italicButton.TextLine1 = StringTable.Lookup(-2117077143);
		this.italicButton.Click += new EventHandler(this.OnLeftEditorFindClick);
		this.underlineButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085186));
		this.underlineButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085232));
		this.underlineButton.KeyTip = StringTable.Lookup(-2117086451);
		this.underlineButton.TextLine1 = StringTable.Lookup(-2117085778);
		this.underlineButton.Click += new EventHandler(this.OnLeftEditorReplaceClick);
		KryptonRibbonGroupTripleCollection items54 = this.selectTriple.Items;
		KryptonRibbonGroupItem[] items55 = new KryptonRibbonGroupItem[]
		{
			this.leftWordWrapButton
		};
		items54.AddRange(items55);
		this.leftWordWrapButton.ButtonType = GroupButtonType.Check;
		this.leftWordWrapButton.ImageLarge = ImageResources.Load16EditorCut();
		this.leftWordWrapButton.ImageSmall = ImageResources.Load16EditorSelectall();
		this.leftWordWrapButton.KeyTip = StringTable.Lookup(-2117085174);
		this.leftWordWrapButton.TextLine1 = StringTable.Lookup(-2117085182);
		this.leftWordWrapButton.TextLine2 = StringTable.Lookup(-2117085161);
		this.leftWordWrapButton.Click += new EventHandler(this.OnLeftWordWrapClick);
		KryptonRibbonGroupCollection groups5 = this.insertTab.Groups;
		KryptonRibbonGroup[] ribbonGroups5 = new KryptonRibbonGroup[]
		{
			this.searchGroup,
			this.navigateGroup,
			this.toolsGroup
		};
		groups5.AddRange(ribbonGroups5);
		this.insertTab.Text = StringTable.Lookup(-2117085080);
		this.insertTab.Visible = false;
		this.searchGroup.DialogBoxLauncher = false;
		this.searchGroup.Image = ImageResources.Load16ActionClear();
		KryptonRibbonGroupContainerCollection items56 = this.searchGroup.Items;
		KryptonRibbonGroupContainer[] items57 = new KryptonRibbonGroupContainer[]
		{
			this.searchTriple
		};
		items56.AddRange(items57);
		this.searchGroup.TextLine1 = StringTable.Lookup(-2117085819);
		KryptonRibbonGroupTripleCollection items58 = this.searchTriple.Items;
		KryptonRibbonGroupItem[] items59 = new KryptonRibbonGroupItem[]
		{
			this.findButton,
			this.replaceButton
		};
		items58.AddRange(items59);
		this.findButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085072));
		this.findButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117085013));
		this.findButton.KeyTip = StringTable.Lookup(-2117086628);
		this.findButton.TextLine1 = StringTable.Lookup(-2117086636);
		this.findButton.Click += new EventHandler(this.OnRightEditorClearClick);
		this.replaceButton.ButtonType = GroupButtonType.Split;
		this.replaceButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117085054));
		this.replaceButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117084942));
		this.replaceButton.KeyTip = StringTable.Lookup(-2117086482);
		this.replaceButton.KryptonContextMenu = this.gotoContextMenu;
		this.replaceButton.TextLine1 = StringTable.Lookup(-2117086490);
		this.replaceButton.Click += new EventHandler(this.OnRightEditorOpenClick);
		KryptonContextMenuCollection items60 = this.gotoContextMenu.Items;
		KryptonContextMenuItemBase[] items61 = new KryptonContextMenuItemBase[]
		{
			this.gotoContextItems
		};
		items60.AddRange(items61);
		KryptonContextMenuItemCollection items62 = this.gotoContextItems.Items;
		KryptonContextMenuItemBase[] items63 = new KryptonContextMenuItemBase[]
		{
			this.gotoLineItem,
			this.gotoBookmarkItem
		};
		items62.AddRange(items63);
		this.gotoLineItem.Image = ImageResources.Load32LanguageConfig();
		this.gotoLineItem.Text = StringTable.Lookup(-2117085624);
		this.gotoLineItem.Click += new EventHandler(this.OnRightEditorOpenClick);
		this.gotoBookmarkItem.Image = ImageResources.Load16ToolsRefresh();
		this.gotoBookmarkItem.Text = StringTable.Lookup(-2117085523);
		this.gotoBookmarkItem.Click += new EventHandler(this.OnRightEditorSaveClick);
		this.navigateGroup.DialogBoxLauncher = false;
		this.navigateGroup.Image = ImageResources.Load16EditorCopy2();
		KryptonRibbonGroupContainerCollection items64 = this.navigateGroup.Items;
		KryptonRibbonGroupContainer[] items65 = new KryptonRibbonGroupContainer[]
		{
			this.navigateTriple,
			this.navigateLines
		};
		items64.AddRange(items65);
		this.navigateGroup.TextLine1 = StringTable.Lookup(-2117086160);
		KryptonRibbonGroupTripleCollection items66 = this.navigateTriple.Items;
		KryptonRibbonGroupItem[] items67 = new KryptonRibbonGroupItem[]
		{
			this.gotoButton
		};
		items66.AddRange(items67);
		this.gotoButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117084894));
		this.gotoButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117084907));
		this.gotoButton.KeyTip = StringTable.Lookup(-2117086140);
		this.gotoButton.TextLine1 = StringTable.Lookup(-2117081162);
		this.gotoButton.Click += new EventHandler(this.OnRightEditorPasteClick);
		KryptonRibbonGroupLinesCollection items68 = this.navigateLines.Items;
		KryptonRibbonGroupItem[] items69 = new KryptonRibbonGroupItem[]
		{
			this.previousButton,
			this.nextButton
		};
		items68.AddRange(items69);
		this.previousButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117084852));
		this.previousButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117084763));
		this.previousButton.KeyTip = StringTable.Lookup(-2117086076);
		this.previousButton.TextLine1 = StringTable.Lookup(-2117081276);
		this.previousButton.Click += new EventHandler(this.OnRightEditorCutClick);
		this.nextButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117084798));
		this.nextButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117084678));
		this.nextButton.KeyTip = StringTable.Lookup(-2117086010);
		this.nextButton.TextLine1 = StringTable.Lookup(-2117081172);
		this.nextButton.Click += new EventHandler(this.OnRightEditorCopyClick);
		this.toolsGroup.DialogBoxLauncher = false;
		this.toolsGroup.Image = ImageResources.Load16KeysSearch();
		KryptonRibbonGroupContainerCollection items70 = this.toolsGroup.Items;
		KryptonRibbonGroupContainer[] items71 = new KryptonRibbonGroupContainer[]
		{
			this.toolsLines,
			this.clearTriple
		};
		items70.AddRange(items71);
		this.toolsGroup.TextLine1 = StringTable.Lookup(-2117085986);
		KryptonRibbonGroupLinesCollection items72 = this.toolsLines.Items;
		KryptonRibbonGroupItem[] items73 = new KryptonRibbonGroupItem[]
		{
			this.compileButton,
			this.runButton
		};
		items72.AddRange(items73);
		this.compileButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117084718));
		this.compileButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117084662));
		this.compileButton.KeyTip = StringTable.Lookup(-2117085930);
		this.compileButton.TextLine1 = StringTable.Lookup(-2117077143);
		this.compileButton.Click += new EventHandler(this.OnRightEditorFindClick);
		this.runButton.ImageLarge = (Image)resources.GetObject(StringTable.Lookup(-2117084574));
		this.runButton.ImageSmall = (Image)resources.GetObject(StringTable.Lookup(-2117084585));
		this.runButton.KeyTip = StringTable.Lookup(-2117086451);
		this.runButton.TextLine1 = StringTable.Lookup(-2117085778);
		this.runButton.Click += new EventHandler(this.OnRightEditorReplaceClick);
		KryptonRibbonGroupTripleCollection items74 = this.clearTriple.Items;
		KryptonRibbonGroupItem[] items75 = new KryptonRibbonGroupItem[]
		{
			this.rightWordWrapButton
		};
		items74.AddRange(items75);
		this.rightWordWrapButton.ButtonType = GroupButtonType.Check;
		this.rightWordWrapButton.ImageLarge = ImageResources.Load16EditorCut();
		this.rightWordWrapButton.ImageSmall = ImageResources.Load16EditorSelectall();
		this.rightWordWrapButton.KeyTip = StringTable.Lookup(-2117085174);
		this.rightWordWrapButton.TextLine1 = StringTable.Lookup(-2117085182);
		this.rightWordWrapButton.TextLine2 = StringTable.Lookup(-2117085161);
		this.rightWordWrapButton.Click += new EventHandler(this.OnRightWordWrapClick);
		KryptonRibbonGroupCollection groups6 = this.formatTab.Groups;
		KryptonRibbonGroup[] ribbonGroups6 = new KryptonRibbonGroup[]
		{
			this.fileGroup,
			this.exportGroup,
			this.openGroup
		};
		groups6.AddRange(ribbonGroups6);
		this.formatTab.Text = StringTable.Lookup(-2117084536);
		this.formatTab.Visible = false;
		this.fileGroup.DialogBoxLauncher = false;
		this.fileGroup.Image = ImageResources.Load16ActionClear();
		KryptonRibbonGroupContainerCollection items76 = this.fileGroup.Items;
		KryptonRibbonGroupContainer[] items77 = new KryptonRibbonGroupContainer[]
		{
			this.fileTriple
		};
		items76.AddRange(items77);
		this.fileGroup.TextLine1 = StringTable.Lookup(-2117085819);
		KryptonRibbonGroupTripleCollection items78 = this.fileTriple.Items;
		KryptonRibbonGroupItem[] items79 = new KryptonRibbonGroupItem[]
		{
			this.newButton,
			this.recentButton
		};
		items78.AddRange(items79);
		this.newButton.ImageLarge = ImageResources.Load16ActionClose();
		this.newButton.ImageSmall = ImageResources.Load16ActionClear();
		this.newButton.KeyTip = StringTable.Lookup(-2117086628);
		this.newButton.TextLine1 = StringTable.Lookup(-2117086636);
		this.newButton.Click += new EventHandler(this.OnLeftClearTableClick);
		this.recentButton.ButtonType = GroupButtonType.Split;
		this.recentButton.ImageLarge = ImageResources.Load32LanguageSln();
		this.recentButton.ImageSmall = ImageResources.Load32LanguageConfig();
		this.recentButton.KeyTip = StringTable.Lookup(-2117086745);
		this.recentButton.KryptonContextMenu = this.recentContextMenu;
		this.recentButton.TextLine1 = StringTable.Lookup(-2117081621);
		this.recentButton.Click += new EventHandler(this.OnLeftGridOpenClick);
		KryptonContextMenuCollection items80 = this.recentContextMenu.Items;
		KryptonContextMenuItemBase[] items81 = new KryptonContextMenuItemBase[]
		{
			this.recentContextItems
		};
		items80.AddRange(items81);
		KryptonContextMenuItemCollection items82 = this.recentContextItems.Items;
		KryptonContextMenuItemBase[] items83 = new KryptonContextMenuItemBase[]
		{
			this.recentFirstItem,
			this.recentSecondItem
		};
		items82.AddRange(items83);
		this.recentFirstItem.Image = ImageResources.Load32LanguageConfig();
		this.recentFirstItem.Text = StringTable.Lookup(-2117084520);
		this.recentFirstItem.Click += new EventHandler(this.OnLeftGridOpenClick);
		this.recentSecondItem.Image = ImageResources.Load16ToolsRefresh();
		this.recentSecondItem.Text = StringTable.Lookup(-2117084446);
		this.recentSecondItem.Click += new EventHandler(this.OnLeftGridSaveClick);
		this.exportGroup.DialogBoxLauncher = false;
		this.exportGroup.Image = ImageResources.Load16EditorCopy2();
		KryptonRibbonGroupContainerCollection items84 = this.exportGroup.Items;
		KryptonRibbonGroupContainer[] items85 = new KryptonRibbonGroupContainer[]
		{
			this.recentTriple,
			this.insertLines
		};
		items84.AddRange(items85);
		this.exportGroup.TextLine1 = StringTable.Lookup(-2117086160);
		KryptonRibbonGroupTripleCollection items86 = this.recentTriple.Items;
		KryptonRibbonGroupItem[] items87 = new KryptonRibbonGroupItem[]
		{
			this.pinButton
		};
		items86.AddRange(items87);
		this.pinButton.ImageLarge = ImageResources.Load16EditorComment();
		this.pinButton.ImageSmall = ImageResources.Load16EditorCopy2();
		this.pinButton.KeyTip = StringTable.Lookup(-2117086140);
		this.pinButton.TextLine1 = StringTable.Lookup(-2117081162);
		this.pinButton.Click += new EventHandler(this.OnLeftGridPasteClick);
		KryptonRibbonGroupLinesCollection items88 = this.insertLines.Items;
		KryptonRibbonGroupItem[] items89 = new KryptonRibbonGroupItem[]
		{
			this.insertPictureButton,
			this.insertTableButton
		};
		items88.AddRange(items89);
		this.insertPictureButton.ImageLarge = ImageResources.LoadRenmeVex64NoTransp();
		this.insertPictureButton.ImageSmall = ImageResources.LoadRenmeVex48Transp();
		this.insertPictureButton.KeyTip = StringTable.Lookup(-2117086076);
		this.insertPictureButton.TextLine1 = StringTable.Lookup(-2117081276);
		this.insertPictureButton.Click += new EventHandler(this.OnLeftGridCutClick);
		this.insertTableButton.ImageLarge = ImageResources.Load32ActionClose();
		this.insertTableButton.ImageSmall = ImageResources.Load32ActionClear();
		this.insertTableButton.KeyTip = StringTable.Lookup(-2117086010);
		this.insertTableButton.TextLine1 = StringTable.Lookup(-2117081172);
		this.insertTableButton.Click += new EventHandler(this.OnLeftGridCopyClick);
		this.openGroup.DialogBoxLauncher = false;
		this.openGroup.Image = ImageResources.LoadBlank16Transp();
		KryptonRibbonGroupContainerCollection items90 = this.openGroup.Items;
		KryptonRibbonGroupContainer[] items91 = new KryptonRibbonGroupContainer[]
		{
			this.openTriple,
			this.openSeparator,
			this.saveTriple,
			this.saveSeparator,
			this.printTriple,
			this.exportTriple
		};
		items90.AddRange(items91);
		this.openGroup.TextLine1 = StringTable.Lookup(-2117084476);
		KryptonRibbonGroupTripleCollection items92 = this.openTriple.Items;
		KryptonRibbonGroupItem[] items93 = new KryptonRibbonGroupItem[]
		{
			this.leftHeaderRowButton
		};
		items92.AddRange(items93);
		this.leftHeaderRowButton.ButtonType = GroupButtonType.Check;
		this.leftHeaderRowButton.ImageLarge = ImageResources.LoadBlackMin16NoTransp();
		this.leftHeaderRowButton.ImageSmall = ImageResources.LoadBlank16Transp();
		this.leftHeaderRowButton.KeyTip = StringTable.Lookup(-2117084461);
		this.leftHeaderRowButton.TextLine1 = StringTable.Lookup(-2117084373);
		this.leftHeaderRowButton.TextLine2 = StringTable.Lookup(-2117084357);
		this.leftHeaderRowButton.Click += new EventHandler(this.OnLeftFirstRowHeaderChanged);
		KryptonRibbonGroupTripleCollection items94 = this.saveTriple.Items;
		KryptonRibbonGroupItem[] items95 = new KryptonRibbonGroupItem[]
		{
			this.saveFileButton
		};
		items94.AddRange(items95);
		this.saveFileButton.ButtonType = GroupButtonType.DropDown;
		this.saveFileButton.ImageLarge = ImageResources.LoadRenmeVex32Transp();
		this.saveFileButton.ImageSmall = ImageResources.LoadRenmeVex32NoTransp();
		this.saveFileButton.KeyTip = StringTable.Lookup(-2117084405);
		this.saveFileButton.KryptonContextMenu = this.fileContextMenu;
		this.saveFileButton.TextLine1 = StringTable.Lookup(-2117084413);
		KryptonContextMenuCollection items96 = this.fileContextMenu.Items;
		KryptonContextMenuItemBase[] items97 = new KryptonContextMenuItemBase[]
		{
			this.fileContextItems
		};
		items96.AddRange(items97);
		this.fileContextMenu.Opening += new CancelEventHandler(this.OnLeftMenuOpening);
		KryptonContextMenuItemCollection items98 = this.fileContextItems.Items;
		KryptonContextMenuItemBase[] items99 = new KryptonContextMenuItemBase[]
		{
			this.printItem,
			this.printPreviewItem
		};
		items98.AddRange(items99);
		this.printItem.Image = ImageResources.LoadBlackMin16Transp();
		this.printItem.Text = StringTable.Lookup(-2117080896);
		this.printItem.Click += new EventHandler(this.OnLeftDeleteRowsClick);
		this.printPreviewItem.Image = ImageResources.Load32ActionOpen();
		this.printPreviewItem.Text = StringTable.Lookup(-2117080779);
		this.printPreviewItem.Click += new EventHandler(this.OnLeftDeleteColumnsClick);
		KryptonRibbonGroupTripleCollection items100 = this.printTriple.Items;
		KryptonRibbonGroupItem[] items101 = new KryptonRibbonGroupItem[]
		{
			this.printButton,
			this.printPreviewButton,
			this.printSetupButton
		};
		items100.AddRange(items101);
		this.printButton.ImageLarge = ImageResources.LoadRenmeVex24Transp();
		this.printButton.ImageSmall = ImageResources.LoadRenmeVex200Transp();
		this.printButton.KeyTip = StringTable.Lookup(-2117084394);
		this.printButton.TextLine1 = StringTable.Lookup(-2117084306);
		this.printButton.TextLine2 = StringTable.Lookup(-2117084291);
		this.printButton.Click += new EventHandler(this.OnLeftInsertRowsBeforeClick);
		this.printPreviewButton.ImageLarge = ImageResources.LoadRenmeVex16Transp();
		this.printPreviewButton.ImageSmall = ImageResources.LoadRenmeVex16NoTransp();
		this.printPreviewButton.TextLine1 = StringTable.Lookup(-2117084306);
		this.printPreviewButton.TextLine2 = StringTable.Lookup(-2117084303);
		this.printPreviewButton.Click += new EventHandler(this.OnLeftInsertRowsAfterClick);
		this.printSetupButton.ImageLarge = ImageResources.LoadBlank16NoTransp();
		this.printSetupButton.ImageSmall = ImageResources.Load32MiscHome();
		this.printSetupButton.KeyTip = StringTable.Lookup(-2117084347);
		this.printSetupButton.TextLine1 = StringTable.Lookup(-2117084306);
		this.printSetupButton.TextLine2 = StringTable.Lookup(-2117084323);
		this.printSetupButton.Click += new EventHandler(this.OnLeftInsertColumnsBeforeClick);
		KryptonRibbonGroupTripleCollection items102 = this.exportTriple.Items;
		KryptonRibbonGroupItem[] items103 = new KryptonRibbonGroupItem[]
		{
			this.exportButton
		};
		items102.AddRange(items103);
		this.exportButton.ImageLarge = ImageResources.Load16Home();
		this.exportButton.ImageSmall = ImageResources.Load32LanguageXml();
		this.exportButton.KeyTip = StringTable.Lookup(-2117086666);
		this.exportButton.TextLine1 = StringTable.Lookup(-2117084306);
		this.exportButton.TextLine2 = StringTable.Lookup(-2117084330);
		this.exportButton.Click += new EventHandler(this.OnLeftInsertColumnsAfterClick);
		KryptonRibbonGroupCollection groups7 = this.toolTab.Groups;
		KryptonRibbonGroup[] ribbonGroups7 = new KryptonRibbonGroup[]
		{
			this.insertGroup,
			this.commentGroup,
			this.indentGroup
		};
		groups7.AddRange(ribbonGroups7);
		this.toolTab.Text = StringTable.Lookup(-2117084246);
		this.toolTab.Visible = false;
		this.insertGroup.DialogBoxLauncher = false;
		this.insertGroup.Image = ImageResources.Load16ActionClear();
		KryptonRibbonGroupContainerCollection items104 = this.insertGroup.Items;
		KryptonRibbonGroupContainer[] items105 = new KryptonRibbonGroupContainer[]
		{
			this.insertLinkTriple
		};
		items104.AddRange(items105);
		this.insertGroup.TextLine1 = StringTable.Lookup(-2117085819);
		KryptonRibbonGroupTripleCollection items106 = this.insertLinkTriple.Items;
		KryptonRibbonGroupItem[] items107 = new KryptonRibbonGroupItem[]
		{
			this.insertLinkButton,
			this.insertBookmarkButton
		};
		items106.AddRange(items107);
		this.insertLinkButton.ImageLarge = ImageResources.Load16ActionClose();
		this.insertLinkButton.ImageSmall = ImageResources.Load16ActionClear();
		this.insertLinkButton.KeyTip = StringTable.Lookup(-2117086628);
		this.insertLinkButton.TextLine1 = StringTable.Lookup(-2117086636);
		this.insertLinkButton.Click += new EventHandler(this.OnRightClearTableClick);
		this.insertBookmarkButton.ButtonType = GroupButtonType.Split;
		this.insertBookmarkButton.ImageLarge = ImageResources.Load16ActionRun();
		this.insertBookmarkButton.ImageSmall = ImageResources.Load16ToolsRefresh();
		this.insertBookmarkButton.KeyTip = StringTable.Lookup(-2117086482);
		this.insertBookmarkButton.KryptonContextMenu = this.editContextMenu;
		this.insertBookmarkButton.TextLine1 = StringTable.Lookup(-2117086490);
		this.insertBookmarkButton.Click += new EventHandler(this.OnRightGridOpenClick);
		KryptonContextMenuCollection items108 = this.editContextMenu.Items;
		KryptonContextMenuItemBase[] items109 = new KryptonContextMenuItemBase[]
		{
			this.editContextItems
		};
		items108.AddRange(items109);
		KryptonContextMenuItemCollection items110 = this.editContextItems.Items;
		KryptonContextMenuItemBase[] items111 = new KryptonContextMenuItemBase[]
		{
			this.undoItem,
			this.redoItem
		};
		items110.AddRange(items111);
		this.undoItem.Image = ImageResources.Load32LanguageConfig();
		this.undoItem.Text = StringTable.Lookup(-2117084520);
		this.undoItem.Click += new EventHandler(this.OnRightGridOpenClick);
		this.redoItem.Image = ImageResources.Load16ToolsRefresh();
		this.redoItem.Text = StringTable.Lookup(-2117084446);
		this.redoItem.Click += new EventHandler(this.OnRightGridSaveClick);
		this.commentGroup.DialogBoxLauncher = false;
		this.commentGroup.Image = ImageResources.Load16EditorCopy2();
		KryptonRibbonGroupContainerCollection items112 = this.commentGroup.Items;
		KryptonRibbonGroupContainer[] items113 = new KryptonRibbonGroupContainer[]
		{
			this.commentTriple,
			this.commentLines
		};
		items112.AddRange(items113);
		this.commentGroup.TextLine1 = StringTable.Lookup(-2117086160);
		KryptonRibbonGroupTripleCollection items114 = this.commentTriple.Items;
		KryptonRibbonGroupItem[] items115 = new KryptonRibbonGroupItem[]
		{
			this.commentButton
		};
		items114.AddRange(items115);
		this.commentButton.ImageLarge = ImageResources.Load16EditorComment();
		this.commentButton.ImageSmall = ImageResources.Load16EditorCopy2();
		this.commentButton.KeyTip = StringTable.Lookup(-2117086140);
		this.commentButton.TextLine1 = StringTable.Lookup(-2117081162);
		this.commentButton.Click += new EventHandler(this.OnRightGridPasteClick);
		KryptonRibbonGroupLinesCollection items116 = this.commentLines.Items;
		KryptonRibbonGroupItem[] items117 = new KryptonRibbonGroupItem[]
		{
			this.uncommentButton,
			this.commentBlockButton
		};
		items116.AddRange(items117);
		this.uncommentButton.ImageLarge = ImageResources.LoadRenmeVex64NoTransp();
		this.uncommentButton.ImageSmall = ImageResources.LoadRenmeVex48Transp();
		this.uncommentButton.KeyTip = StringTable.Lookup(-2117086076);
		this.uncommentButton.TextLine1 = StringTable.Lookup(-2117081276);
		this.uncommentButton.Click += new EventHandler(this.OnRightGridCutClick);
		this.commentBlockButton.ImageLarge = ImageResources.Load32ActionClose();
		this.commentBlockButton.ImageSmall = ImageResources.Load32ActionClear();
		this.commentBlockButton.KeyTip = StringTable.Lookup(-2117086010);
		this.commentBlockButton.TextLine1 = StringTable.Lookup(-2117081172);
		this.commentBlockButton.Click += new EventHandler(this.OnRightGridCopyClick);
		this.indentGroup.DialogBoxLauncher = false;
		this.indentGroup.Image = ImageResources.LoadBlank16Transp();
		KryptonRibbonGroupContainerCollection items118 = this.indentGroup.Items;
		KryptonRibbonGroupContainer[] items119 = new KryptonRibbonGroupContainer[]
		{
			this.indentTriple,
			this.indentSeparator,
			this.outdentTriple,
			this.outdentSeparator,
			this.bookmarkTriple,
			this.macroTriple
		};
		items118.AddRange(items119);
		this.indentGroup.TextLine1 = StringTable.Lookup(-2117084476);
		KryptonRibbonGroupTripleCollection items120 = this.indentTriple.Items;
		KryptonRibbonGroupItem[] items121 = new KryptonRibbonGroupItem[]
		{
			this.rightHeaderRowButton
		};
		items120.AddRange(items121);
		this.rightHeaderRowButton.ButtonType = GroupButtonType.Check;
		this.rightHeaderRowButton.ImageLarge = ImageResources.LoadBlackMin16NoTransp();
		this.rightHeaderRowButton.ImageSmall = ImageResources.LoadBlank16Transp();
		this.rightHeaderRowButton.KeyTip = StringTable.Lookup(-2117084461);
		this.rightHeaderRowButton.TextLine1 = StringTable.Lookup(-2117084373);
		this.rightHeaderRowButton.TextLine2 = StringTable.Lookup(-2117084357);
		this.rightHeaderRowButton.Click += new EventHandler(this.OnRightFirstRowHeaderChanged);
		KryptonRibbonGroupTripleCollection items122 = this.outdentTriple.Items;
		KryptonRibbonGroupItem[] items123 = new KryptonRibbonGroupItem[]
		{
			this.outdentButton
		};
		items122.AddRange(items123);
		this.outdentButton.ButtonType = GroupButtonType.DropDown;
		this.outdentButton.ImageLarge = ImageResources.LoadRenmeVex32Transp();
		this.outdentButton.ImageSmall = ImageResources.LoadRenmeVex32NoTransp();
		this.outdentButton.KeyTip = StringTable.Lookup(-2117084405);
		this.outdentButton.KryptonContextMenu = this.macroContextMenu;
		this.outdentButton.TextLine1 = StringTable.Lookup(-2117084413);
		KryptonContextMenuCollection items124 = this.macroContextMenu.Items;
		KryptonContextMenuItemBase[] items125 = new KryptonContextMenuItemBase[]
		{
			this.macroContextItems
		};
		items124.AddRange(items125);
		this.macroContextMenu.Opening += new CancelEventHandler(this.OnRightMenuOpening);
		KryptonContextMenuItemCollection items126 = this.macroContextItems.Items;
		KryptonContextMenuItemBase[] items127 = new KryptonContextMenuItemBase[]
		{
			this.macroRecordItem,
			this.macroStopItem
		};
		items126.AddRange(items127);
		this.macroRecordItem.Image = ImageResources.LoadBlackMin16Transp();
		this.macroRecordItem.Text = StringTable.Lookup(-2117080896);
		this.macroRecordItem.Click += new EventHandler(this.OnRightDeleteRowsClick);
		this.macroStopItem.Image = ImageResources.Load32ActionOpen();
		this.macroStopItem.Text = StringTable.Lookup(-2117080779);
		this.macroStopItem.Click += new EventHandler(this.OnRightDeleteColumnsClick);
		KryptonRibbonGroupTripleCollection items128 = this.bookmarkTriple.Items;
		KryptonRibbonGroupItem[] items129 = new KryptonRibbonGroupItem[]
		{
			this.bookmarkButton,
			this.bookmarkNextButton,
			this.bookmarkPrevButton
		};
		items128.AddRange(items129);
		this.bookmarkButton.ImageLarge = ImageResources.LoadRenmeVex24Transp();
		this.bookmarkButton.ImageSmall = ImageResources.LoadRenmeVex200Transp();
		this.bookmarkButton.KeyTip = StringTable.Lookup(-2117084394);
		this.bookmarkButton.TextLine1 = StringTable.Lookup(-2117084306);
		this.bookmarkButton.TextLine2 = StringTable.Lookup(-2117084291);
		this.bookmarkButton.Click += new EventHandler(this.OnRightInsertRowsBeforeClick);
		this.bookmarkNextButton.ImageLarge = ImageResources.LoadRenmeVex16Transp();
		this.bookmarkNextButton.ImageSmall = ImageResources.LoadRenmeVex16NoTransp();
		this.bookmarkNextButton.TextLine1 = StringTable.Lookup(-2117084306);
		this.bookmarkNextButton.TextLine2 = StringTable.Lookup(-2117084303);
		this.bookmarkNextButton.Click += new EventHandler(this.OnRightInsertRowsAfterClick);
		this.bookmarkPrevButton.ImageLarge = ImageResources.LoadBlank16NoTransp();
		this.bookmarkPrevButton.ImageSmall = ImageResources.Load32MiscHome();
		this.bookmarkPrevButton.KeyTip = StringTable.Lookup(-2117084347);
		this.bookmarkPrevButton.TextLine1 = StringTable.Lookup(-2117084306);
		this.bookmarkPrevButton.TextLine2 = StringTable.Lookup(-2117084323);
		this.bookmarkPrevButton.Click += new EventHandler(this.OnRightInsertColumnsBeforeClick);
		KryptonRibbonGroupTripleCollection items130 = this.macroTriple.Items;
		KryptonRibbonGroupItem[] items131 = new KryptonRibbonGroupItem[]
		{
			this.macroButton
		};
		items130.AddRange(items131);
		this.macroButton.ImageLarge = ImageResources.Load16Home();
		this.macroButton.ImageSmall = ImageResources.Load32LanguageXml();
		this.macroButton.KeyTip = StringTable.Lookup(-2117086666);
		this.macroButton.TextLine1 = StringTable.Lookup(-2117084306);
		this.macroButton.TextLine2 = StringTable.Lookup(-2117084330);
		this.macroButton.Click += new EventHandler(this.OnRightInsertColumnsAfterClick);
		KryptonRibbonGroupCollection groups8 = this.reviewTab.Groups;
		KryptonRibbonGroup[] ribbonGroups8 = new KryptonRibbonGroup[]
		{
			this.debugGroup
		};
		groups8.AddRange(ribbonGroups8);
		this.reviewTab.Text = StringTable.Lookup(-2117084235);
		this.reviewTab.Visible = false;
		this.debugGroup.DialogBoxLauncher = false;
		this.debugGroup.Image = ImageResources.Load16EditorCopy();
		KryptonRibbonGroupContainerCollection items132 = this.debugGroup.Items;
		KryptonRibbonGroupContainer[] items133 = new KryptonRibbonGroupContainer[]
		{
			this.debugLines,
			this.debugSeparator,
			this.debugTriple
		};
		items132.AddRange(items133);
		this.debugGroup.TextLine1 = StringTable.Lookup(-2117084263);
		KryptonRibbonGroupLinesCollection items134 = this.debugLines.Items;
		KryptonRibbonGroupItem[] items135 = new KryptonRibbonGroupItem[]
		{
			this.debugLabel,
			this.leftPluginComboBox
		};
		items134.AddRange(items135);
		this.debugLabel.TextLine1 = StringTable.Lookup(-2117084189);
		this.leftPluginComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.leftPluginComboBox.DropDownWidth = 121;
		this.leftPluginComboBox.FormattingEnabled = false;
		this.leftPluginComboBox.ItemHeight = 15;
		this.leftPluginComboBox.KeyTip = StringTable.Lookup(-2117084405);
		this.leftPluginComboBox.Text = string.Empty;
		this.leftPluginComboBox.SelectedIndexChanged += new EventHandler(this.OnLeftPluginSelected);
		KryptonRibbonGroupTripleCollection items136 = this.debugTriple.Items;
		KryptonRibbonGroupItem[] items137 = new KryptonRibbonGroupItem[]
		{
			this.breakButton,
			this.continueButton
		};
		items136.AddRange(items137);
		this.breakButton.ImageLarge = ImageResources.LoadLinkedin70();
		this.breakButton.ImageSmall = ImageResources.LoadRenmeVex64Transp();
		this.breakButton.KeyTip = StringTable.Lookup(-2117086451);
		this.breakButton.TextLine1 = StringTable.Lookup(-2117084210);
		this.breakButton.TextLine2 = StringTable.Lookup(-2117084222);
		this.breakButton.Click += new EventHandler(this.OnLeftCommitClick);
		this.continueButton.ImageLarge = ImageResources.Load16EditorIndent();
		this.continueButton.ImageSmall = ImageResources.Load16EditorCopy();
		this.continueButton.KeyTip = StringTable.Lookup(-2117086763);
		this.continueButton.TextLine1 = StringTable.Lookup(-2117084205);
		this.continueButton.TextLine2 = StringTable.Lookup(-2117084124);
		this.continueButton.Visible = false;
		this.continueButton.Click += new EventHandler(this.OnLeftShowMessageClick);
		KryptonRibbonGroupCollection groups9 = this.developTab.Groups;
		KryptonRibbonGroup[] ribbonGroups9 = new KryptonRibbonGroup[]
		{
			this.watchGroup
		};
		groups9.AddRange(ribbonGroups9);
		this.developTab.Text = StringTable.Lookup(-2117084105);
		this.developTab.Visible = false;
		this.watchGroup.DialogBoxLauncher = false;
		this.watchGroup.Image = ImageResources.Load16EditorCopy();
		KryptonRibbonGroupContainerCollection items138 = this.watchGroup.Items;
		KryptonRibbonGroupContainer[] items139 = new KryptonRibbonGroupContainer[]
		{
			this.watchLines,
			this.watchSeparator,
			this.stepTriple
		};
		items138.AddRange(items139);
		this.watchGroup.TextLine1 = StringTable.Lookup(-2117084263);
		KryptonRibbonGroupLinesCollection items140 = this.watchLines.Items;
		KryptonRibbonGroupItem[] items141 = new KryptonRibbonGroupItem[]
		{
			this.watchLabel,
			this.rightPluginComboBox
		};
		items140.AddRange(items141);
		this.watchLabel.TextLine1 = StringTable.Lookup(-2117084189);
		this.rightPluginComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.rightPluginComboBox.DropDownWidth = 121;
		this.rightPluginComboBox.FormattingEnabled = false;
		this.rightPluginComboBox.ItemHeight = 15;
		this.rightPluginComboBox.KeyTip = StringTable.Lookup(-2117084405);
		this.rightPluginComboBox.Text = string.Empty;
		this.rightPluginComboBox.SelectedIndexChanged += new EventHandler(this.OnRightPluginSelected);
		KryptonRibbonGroupTripleCollection items142 = this.stepTriple.Items;
		KryptonRibbonGroupItem[] items143 = new KryptonRibbonGroupItem[]
		{
			this.stepOverButton,
			this.stepIntoButton
		};
		items142.AddRange(items143);
		this.stepOverButton.ImageLarge = ImageResources.LoadLinkedin70();
		this.stepOverButton.ImageSmall = ImageResources.LoadRenmeVex64Transp();
		this.stepOverButton.KeyTip = StringTable.Lookup(-2117086451);
		this.stepOverButton.TextLine1 = StringTable.Lookup(-2117084210);
		this.stepOverButton.TextLine2 = StringTable.Lookup(-2117084222);
		this.stepOverButton.Click += new EventHandler(this.OnRightCommitClick);
		this.stepIntoButton.ImageLarge = ImageResources.Load16EditorIndent();
		this.stepIntoButton.ImageSmall = ImageResources.Load16EditorCopy();
		this.stepIntoButton.KeyTip = StringTable.Lookup(-2117086763);
		this.stepIntoButton.TextLine1 = StringTable.Lookup(-2117084205);
		this.stepIntoButton.TextLine2 = StringTable.Lookup(-2117084124);
		this.stepIntoButton.Visible = false;
		this.stepIntoButton.Click += new EventHandler(this.OnRightShowMessageClick);
		this.statusStrip.Font = new Font(StringTable.Lookup(-2117075344), 9f);
		ToolStripItemCollection items144 = this.statusStrip.Items;
		ToolStripItem[] toolStripItems = new ToolStripItem[]
		{
			this.statusLabel,
			this.statusMessageLabel,
			this.statusPositionLabel
		};
		items144.AddRange(toolStripItems);
		this.statusStrip.Location = new Point(0, 578);
		this.statusStrip.Name = StringTable.Lookup(-2117084134);
		this.statusStrip.RenderMode = ToolStripRenderMode.ManagerRenderMode;
		this.statusStrip.Size = new Size(892, 22);
		this.statusStrip.TabIndex = 13;
		this.statusLabel.Name = StringTable.Lookup(-2117084060);
		this.statusLabel.Size = new Size(0, 17);
		this.statusMessageLabel.Name = StringTable.Lookup(-2117084046);
		this.statusMessageLabel.Size = new Size(877, 17);
		this.statusMessageLabel.Spring = true;
		this.statusPositionLabel.Name = StringTable.Lookup(-2117084070);
		this.statusPositionLabel.Size = new Size(0, 17);
		this.statusPositionLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.openFileDialog.SupportMultiDottedExtensions = true;
		this.saveFileDialog.SupportMultiDottedExtensions = true;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(892, 600);
		base.Controls.Add(this.dockableWorkspace);
		base.Controls.Add(this.statusStrip);
		base.Controls.Add(this.ribbon);
		base.Icon = (Icon)resources.GetObject(StringTable.Lookup(-2117083997));
		base.KeyPreview = true;
		base.MinimumSize = new Size(520, 440);
		base.Name = StringTable.Lookup(-2117083982);
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.Lookup(-2117082998);
		base.TextExtra = string.Empty;
		base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
		base.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
		base.Load += new EventHandler(this.OnMainFormLoad);
		base.Paint += new PaintEventHandler(this.OnFirstPaint);
		base.KeyDown += new KeyEventHandler(this.OnMainKeyDown);
		this.dockableWorkspace.EndInit();
		this.dockableWorkspace.ResumeLayout(false);
		this.secondWorkspaceCell.EndInit();
		this.secondWorkspaceCell.ResumeLayout(false);
		this.secondWorkspacePage.EndInit();
		this.thirdWorkspaceCell.EndInit();
		this.thirdWorkspaceCell.ResumeLayout(false);
		this.thirdWorkspacePage.EndInit();
		this.workspaceCell.EndInit();
		this.workspaceCell.ResumeLayout(false);
		this.workspacePage.EndInit();
		this.workspacePage.ResumeLayout(false);
		this.editorPage.EndInit();
		this.editorPage.ResumeLayout(false);
		this.resultsGrid.EndInit();
		this.resultsDataSet.EndInit();
		this.resultsTable.EndInit();
		this.outputPage.EndInit();
		this.outputPage.ResumeLayout(false);
		this.ribbon.EndInit();
		this.statusStrip.ResumeLayout(false);
		this.statusStrip.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
