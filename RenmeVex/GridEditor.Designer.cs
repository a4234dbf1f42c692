partial class GridEditor
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
        this.gridContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.cellCutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cellCopyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.cellPasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenuStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.insertRowMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.rowAboveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.rowBelowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.insertColumnMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.columnLeftMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.columnRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteRowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.deleteColumnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contextMenuStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
        this.gridContextMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // grid
        // 
        this.grid.AllowUserToResizeRows = false;
        this.grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        this.grid.ContextMenuStrip = this.gridContextMenuStrip;
        this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
        this.grid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
        this.grid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
        this.grid.HideOuterBorders = true;
        this.grid.Location = new System.Drawing.Point(0, 0);
        this.grid.Name = "grid";
        this.grid.ReadOnly = true;
        this.grid.RowHeadersWidth = 20;
        this.grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.grid.ShowCellToolTips = false;
        this.grid.Size = new System.Drawing.Size(400, 400);
        this.grid.StateCommon.Background.Color1 = System.Drawing.SystemColors.Window;
        this.grid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
        this.grid.TabIndex = 0;
        this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownProperControlSelection);
        this.grid.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.grid_UserDeletingRow);
        this.grid.ColumnHeadersHeightChanged += new System.EventHandler(this.ColumnHeadersHeightChanged);
        this.grid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.grid_RowPrePaint);
        this.grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
        this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyNavigation);
        this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
        this.grid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.ColumnsCollectionChanged);
        // 
        // gridContextMenuStrip
        // 
        this.gridContextMenuStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.gridContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.cellCutMenuItem,
        this.cellCopyMenuItem,
        this.cellPasteMenuItem,
        this.contextMenuStripSeparator1,
        this.insertRowMenu,
        this.insertColumnMenu,
        this.deleteRowMenuItem,
        this.deleteColumnMenuItem,
        this.contextMenuStripSeparator2,
        this.selectAllMenuItem});
        this.gridContextMenuStrip.Name = "gridContextMenuStrip";
        this.gridContextMenuStrip.Size = new System.Drawing.Size(165, 192);
        this.gridContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.gridContextMenuStrip_Opening);
        // 
        // cellCutMenuItem
        // 
        this.cellCutMenuItem.Name = "cellCutMenuItem";
        this.cellCutMenuItem.Size = new System.Drawing.Size(164, 22);
        this.cellCutMenuItem.Text = "Cut";
        this.cellCutMenuItem.Click += new System.EventHandler(this.cellCutMenuItem_Click);
        // 
        // cellCopyMenuItem
        // 
        this.cellCopyMenuItem.Name = "cellCopyMenuItem";
        this.cellCopyMenuItem.Size = new System.Drawing.Size(164, 22);
        this.cellCopyMenuItem.Text = "Copy";
        this.cellCopyMenuItem.Click += new System.EventHandler(this.cellCopyMenuItem_Click);
        // 
        // cellPasteMenuItem
        // 
        this.cellPasteMenuItem.Name = "cellPasteMenuItem";
        this.cellPasteMenuItem.Size = new System.Drawing.Size(164, 22);
        this.cellPasteMenuItem.Text = "Paste";
        this.cellPasteMenuItem.Click += new System.EventHandler(this.cellPasteMenuItem_Click);
        // 
        // contextMenuStripSeparator1
        // 
        this.contextMenuStripSeparator1.Name = "contextMenuStripSeparator1";
        this.contextMenuStripSeparator1.Size = new System.Drawing.Size(161, 6);
        // 
        // insertRowMenu
        // 
        this.insertRowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.rowAboveMenuItem,
        this.rowBelowMenuItem});
        this.insertRowMenu.Name = StringTable.Lookup(-2117081194);
        this.insertRowMenu.Size = new System.Drawing.Size(164, 22);
        this.insertRowMenu.Text = StringTable.Lookup(-2117081117);
        // 
        // rowAboveMenuItem
        // 
        this.rowAboveMenuItem.Image = ImageResources.LoadRenmeVex200Transp();
        this.rowAboveMenuItem.Name = StringTable.Lookup(-2117081102);
        this.rowAboveMenuItem.Size = new System.Drawing.Size(172, 22);
        this.rowAboveMenuItem.Text = StringTable.Lookup(-2117081126);
        this.rowAboveMenuItem.Click += new System.EventHandler(this.rowAboveMenuItem_Click);
        // 
        // rowBelowMenuItem
        // 
        this.rowBelowMenuItem.Image = ImageResources.LoadRenmeVex16NoTransp();
        this.rowBelowMenuItem.Name = StringTable.Lookup(-2117081054);
        this.rowBelowMenuItem.Size = new System.Drawing.Size(172, 22);
        this.rowBelowMenuItem.Text = StringTable.Lookup(-2117081078);
        this.rowBelowMenuItem.Click += new System.EventHandler(this.rowBelowMenuItem_Click);
        // 
        // insertColumnMenu
        // 
        this.insertColumnMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.columnLeftMenuItem,
        this.columnRightMenuItem});
        this.insertColumnMenu.Name = StringTable.Lookup(-2117081070);
        this.insertColumnMenu.Size = new System.Drawing.Size(164, 22);
        this.insertColumnMenu.Text = StringTable.Lookup(-2117080968);
        // 
        // columnLeftMenuItem
        // 
        this.columnLeftMenuItem.Image = ImageResources.Load32MiscHome();
        this.columnLeftMenuItem.Name = StringTable.Lookup(-2117081020);
        this.columnLeftMenuItem.Size = new System.Drawing.Size(201, 22);
        this.columnLeftMenuItem.Text = StringTable.Lookup(-2117080914);
        this.columnLeftMenuItem.Click += new System.EventHandler(this.columnLeftMenuItem_Click);
        // 
        // columnRightMenuItem
        // 
        this.columnRightMenuItem.Image = ImageResources.Load32LanguageXml();
        this.columnRightMenuItem.Name = StringTable.Lookup(-2117080947);
        this.columnRightMenuItem.Size = new System.Drawing.Size(201, 22);
        this.columnRightMenuItem.Text = StringTable.Lookup(-2117080938);
        this.columnRightMenuItem.Click += new System.EventHandler(this.columnRightMenuItem_Click);
        // 
        // deleteRowMenuItem
        // 
        this.deleteRowMenuItem.Image = ImageResources.LoadBlackMin16Transp();
        this.deleteRowMenuItem.Name = "deleteRowMenuItem";
        this.deleteRowMenuItem.Size = new System.Drawing.Size(164, 22);
        this.deleteRowMenuItem.Text = StringTable.Lookup(-2117080896);
        this.deleteRowMenuItem.Click += new System.EventHandler(this.deleteRowMenuItem_Click);
        // 
        // deleteColumnMenuItem
        // 
        this.deleteColumnMenuItem.Image = ImageResources.Load32ActionOpen();
        this.deleteColumnMenuItem.Name = "deleteColumnMenuItem";
        this.deleteColumnMenuItem.Size = new System.Drawing.Size(164, 22);
        this.deleteColumnMenuItem.Text = StringTable.Lookup(-2117080779);
        this.deleteColumnMenuItem.Click += new System.EventHandler(this.deleteColumnMenuItem_Click);
        // 
        // contextMenuStripSeparator2
        // 
        this.contextMenuStripSeparator2.Name = "contextMenuStripSeparator2";
        this.contextMenuStripSeparator2.Size = new System.Drawing.Size(161, 6);
        // 
        // selectAllMenuItem
        // 
        this.selectAllMenuItem.Name = "selectAllMenuItem";
        this.selectAllMenuItem.Size = new System.Drawing.Size(164, 22);
        this.selectAllMenuItem.Text = "Select All";
        this.selectAllMenuItem.Click += new System.EventHandler(this.selectAllMenuItem_Click);
        // 
        // GridEditor
        // 
        this.AllowDrop = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.grid);
        this.Name = "GridView";
        this.Size = new System.Drawing.Size(400, 400);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DragDropHandler);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragEnterHandler);
        ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
        this.gridContextMenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grid;
    private System.Windows.Forms.ContextMenuStrip gridContextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem cellCutMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cellCopyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cellPasteMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextMenuStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem insertRowMenu;
    private System.Windows.Forms.ToolStripMenuItem rowAboveMenuItem;
    private System.Windows.Forms.ToolStripMenuItem rowBelowMenuItem;
    private System.Windows.Forms.ToolStripMenuItem insertColumnMenu;
    private System.Windows.Forms.ToolStripMenuItem columnLeftMenuItem;
    private System.Windows.Forms.ToolStripMenuItem columnRightMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteRowMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteColumnMenuItem;
    private System.Windows.Forms.ToolStripSeparator contextMenuStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
}
