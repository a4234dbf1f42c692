using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// Provides an editing grid for a CSV document.
/// </summary>
public sealed partial class GridEditor : UserControl, IGridHost, ControlOwner
{
    #region Private Fields

    /// <summary>
    /// Defines the background color to use for the first row.
    /// </summary>
    protected Color firstRowHeaderColor = Color.FromArgb(234, 234, 234);

    /// <summary>
    /// Exposes the private binding source
    /// </summary>
    private BindingSource bindingSource = new BindingSource();

    /// <summary>
    /// Indicates if the control is read only
    /// </summary>
    private bool readOnly = false;

    /// <summary>
    /// Defines the default file to use for open dialog.
    /// </summary>
    string OpenFileDialogDefaultFileName = string.Empty;

    /// <summary>
    /// Defines the default separator for open file.
    /// </summary>
    char OpenFileDialogDefaultSeparator = ',';

    /// <summary>
    /// Defines the default text encoding for open file.
    /// </summary>
    System.Text.Encoding OpenFileDialogDefaultEncoding = System.Text.Encoding.Default;

    /// <summary>
    /// Defines the default file to use for save dialog.
    /// </summary>
    string SaveFileDialogDefaultFileName = "File.csv";

    /// <summary>
    /// Defines the default separator for save file.
    /// </summary>
    char SaveFileDialogDefaultSeparator = ',';

    /// <summary>
    /// Defines the default line separatr for save file.
    /// </summary>
    LineTerminator SaveFileDialogDefaultLineTerminator = LineTerminator.Platform;

    /// <summary>
    /// Defines the default text encoding for save file.
    /// </summary>
    System.Text.Encoding SaveFileDialogDefaultEncoding = System.Text.Encoding.Default;

    #endregion

    #region Events

    private event EventHandler<EventArgs> contentChanged;
    private event EventHandler<EventArgs> busyStarted;
    private event EventHandler<EventArgs> busyEnded;
    private event EventHandler<FileDialogEventArgs> fileDialogShowing;
    private event EventHandler selectionChanged;

    public void AddContentChanged(EventHandler<EventArgs> handler)
    {
        contentChanged += handler;
    }

    public void RemoveContentChanged(EventHandler<EventArgs> handler)
    {
        contentChanged -= handler;
    }

    public void AddBusyStarted(EventHandler<EventArgs> handler)
    {
        busyStarted += handler;
    }

    public void RemoveBusyStarted(EventHandler<EventArgs> handler)
    {
        busyStarted -= handler;
    }

    public void AddBusyEnded(EventHandler<EventArgs> handler)
    {
        busyEnded += handler;
    }

    public void RemoveBusyEnded(EventHandler<EventArgs> handler)
    {
        busyEnded -= handler;
    }

    public void AddFileDialogShowing(EventHandler<FileDialogEventArgs> handler)
    {
        fileDialogShowing += handler;
    }

    public void RemoveFileDialogShowing(EventHandler<FileDialogEventArgs> handler)
    {
        fileDialogShowing -= handler;
    }

    public void AddSelectionChanged(EventHandler handler)
    {
        selectionChanged += handler;
    }

    public void RemoveSelectionChanged(EventHandler handler)
    {
        selectionChanged -= handler;
    }

    #endregion

    #region Constructor, Overrides

    /// <summary>
    /// Initializes a new instance of the <see cref="GridEditor"/> class.
    /// </summary>
    public GridEditor()
    {
        InitializeComponent();

        // Setup default settings
        grid.DataSource = bindingSource;
        
        grid.ColumnHeadersHeight = 14;
        
        // Fix automatic hight adjustment to scroll
        grid.EnabledChanged += delegate(object sender, EventArgs e)
        {
            if (grid.Enabled)
            {
                // Toggling the scroll bars off and back on after the grid is re-enabled makes it
                // recompute their layout.
                grid.ScrollBars = System.Windows.Forms.ScrollBars.None;
                grid.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            }
        };

        // This subscription is removed in Dispose, so the localizer does not keep calling into a
        // disposed control.
        Localizer.GetInstance().AddLanguageChangedHandler(new EventHandler<EventArgs>(LocalizerLanguageChanged));
        RefreshStrings();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Removal uses a new delegate for the same method and instance, which matches the one
            // added in the constructor.
            Localizer.GetInstance().RemoveLanguageChangedHandler(new EventHandler<EventArgs>(LocalizerLanguageChanged));

            if (components != null)
                components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Layout

    /// <summary>
    /// Stores column widths and file settings.
    /// </summary>
    public void SaveLayout(ConfigItem item)
    {
        LayoutSettings data = (LayoutSettings)item;
        // The stored widths are replaced wholesale, so their order matches the current column
        // order.
        data.Widths.Clear();

        foreach (DataGridViewColumn column in grid.Columns)
            data.Widths.Add(column.Width);

        data.OpenSeparator = OpenFileDialogDefaultSeparator;
        data.OpenEncoding = OpenFileDialogDefaultEncoding;
        data.SaveSeparator = SaveFileDialogDefaultSeparator;
        data.SaveTerminator = SaveFileDialogDefaultLineTerminator;
        data.SaveEncoding = SaveFileDialogDefaultEncoding;
    }

    /// <summary>
    /// Restores column widths and file settings.
    /// </summary>
    public void RestoreLayout(ConfigItem item)
    {
        LayoutSettings data = (LayoutSettings)item;

        // Only as many widths as both the grid and the stored settings hold are applied. Stored
        // widths of 0 or below, or above 1000, are ignored and the column's current width is kept.
        for (int i = 0; i < System.Math.Min(grid.Columns.Count, data.Widths.Count); i++)
            if (data.Widths[i] > 0 && data.Widths[i] <= 1000)
                grid.Columns[i].Width = data.Widths[i];

        OpenFileDialogDefaultSeparator = data.OpenSeparator;
        OpenFileDialogDefaultEncoding = data.OpenEncoding;
        SaveFileDialogDefaultSeparator = data.SaveSeparator;
        SaveFileDialogDefaultLineTerminator = data.SaveTerminator;
        SaveFileDialogDefaultEncoding = data.SaveEncoding;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Returns the 1-based location of the current cell.
    /// </summary>
    public Point GetCurrentCellLocation()
    {
        Point address = grid.CurrentCellAddress;
        // The column and row are converted to 1-based numbers for display. For example, cell (0,
        // 0) reports as (1, 1).
        return new Point(address.X + 1, grid.CurrentCellAddress.Y + 1);
    }

    private void LocalizerLanguageChanged(object sender, EventArgs e)
    {
        RefreshStrings();
    }

    /// <summary>
    /// Localize UI elements
    /// </summary>
    private void RefreshStrings()
    {
        cellCutMenuItem.Text = Localizer.GetInstance().Translate("Cut");
        cellCopyMenuItem.Text = Localizer.GetInstance().Translate("Copy");
        cellPasteMenuItem.Text = Localizer.GetInstance().Translate("Paste");
        insertRowMenu.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080667));
        rowAboveMenuItem.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080650));
        rowBelowMenuItem.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080674));
        insertColumnMenu.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080602));
        columnLeftMenuItem.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080628));
        columnRightMenuItem.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080618));
        deleteRowMenuItem.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080517));
        deleteColumnMenuItem.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080569));
        selectAllMenuItem.Text = Localizer.GetInstance().Translate(StringTable.Lookup(-2117080468));
    }

    /// <summary>
    /// Returns whether the control is read only
    /// </summary>
    public bool IsReadOnly()
    {
        return readOnly;
    }

    /// <summary>
    /// Toggles the view into read-only mode.
    /// </summary>
    public void SetReadOnly(bool value)
    {
        readOnly = value;
        grid.ReadOnly = readOnly;
        grid.AllowUserToAddRows = !readOnly;
        grid.AllowUserToDeleteRows = !readOnly;

        // Any open edit is committed and the current cell cleared, so no editor stays active after
        // switching to read-only.
        if (readOnly && grid.IsCurrentCellInEditMode)
        {
            grid.EndEdit();
            grid.CurrentCell = null;
        }
    }

    /// <summary>
    /// Selects a single cell and makes it current
    /// </summary>
    private void SelectCell(int rowIndex, int columnIndex)
    {
        if (rowIndex >= 0 && rowIndex < grid.Rows.Count && columnIndex >= 0 && columnIndex < grid.Columns.Count)
        {
            grid.ClearSelection();
            grid[columnIndex, rowIndex].Selected = true;
            grid.CurrentCell = grid[columnIndex, rowIndex];
        }
    }

    /// <summary>
    /// Selects a whole column
    /// </summary>
    private void SelectColumn(int columnIndex)
    {
        if (columnIndex >= 0 && columnIndex < grid.Columns.Count)
        {
            grid.ClearSelection();
            grid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;

            if (grid.Rows.Count > 0)
            {
                // Selecting a column when the only row is the new-row placeholder of a
                // single-column grid is skipped. The current cell is still moved to row 0.
                if (grid.Columns.Count != 1 || grid.NewRowIndex != 0)
                    grid.Columns[columnIndex].Selected = true;

                grid.CurrentCell = grid[columnIndex, 0];
            }
        }
    }

    /// <summary>
    /// Selects a whole row
    /// </summary>
    private void SelectRow(int rowIndex)
    {
        if (rowIndex >= 0 && rowIndex < grid.Rows.Count)
        {
            grid.ClearSelection();
            grid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            grid.Rows[rowIndex].Selected = true;
            grid.CurrentCell = grid[0, rowIndex];
        }
    }

    private void TableCellUpdated(object sender, LocationEventArgs e)
    {
        ContextHandler handler = new ContextHandler();
        handler.Args = e;
        handler.Owner = this;
        // Cell updates may arrive from another thread, so the work is marshalled to the grid's
        // thread.
        HelpService.Invoke(grid, new Action(handler.Apply));
    }

    private void TableChanged(object sender, EventArgs e)
    {
        SyncColumns();
        grid.Refresh();
        RaiseContentChanged();
    }

    private void TableColumnsChanged(object sender, EventArgs e)
    {
        // Changing the column set resets the selection mode on the grid's thread, so a
        // column-header selection mode does not persist across the change.
        HelpService.Invoke(grid, new Action(ResetSelectionMode));
    }

    /// <summary>
    /// Binds the grid again when its columns no longer match the table's (Mono's grid keeps the
    /// columns it made first); the widths of columns that stay are kept.
    /// </summary>
    private void SyncColumns()
    {
        PropertyDescriptorCollection props = bindingSource.GetItemProperties(null);
        bool same = props.Count == grid.ColumnCount;
        for (int i = 0; same && i < props.Count; i++)
            same = grid.Columns[i].DataPropertyName == props[i].Name;
        if (same || grid.DataSource == null) return;

        Dictionary<string, int> widths = new Dictionary<string, int>();
        foreach (DataGridViewColumn column in grid.Columns)
            widths[column.DataPropertyName] = column.Width;
        grid.DataSource = null;
        grid.DataSource = bindingSource;
        foreach (DataGridViewColumn column in grid.Columns)
            if (widths.ContainsKey(column.DataPropertyName)) column.Width = widths[column.DataPropertyName];
    }

    private void ResetSelectionMode()
    {
        grid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
    }

    /// <summary>
    /// Sets column defaults when a column is added
    /// </summary>
    private void ColumnsCollectionChanged(object sender, DataGridViewColumnEventArgs e)
    {
        // Only columns that still have the default Automatic sort mode get sorting disabled and a
        // width of 60. This means restored or customised columns keep their own settings.
        if (e.Column.SortMode == DataGridViewColumnSortMode.Automatic)
        {
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            e.Column.Width = 60;
        }

        // The display order is pinned to the column's index, so columns are not shown in a
        // different order from the table.
        e.Column.DisplayIndex = e.Column.Index;
    }
    
    /// <summary>
    /// Keeps the column header height at 14 pixels.
    /// </summary>
    private void ColumnHeadersHeightChanged(object sender, EventArgs e)
    {
        KryptonDataGridView sgrid = sender as KryptonDataGridView;
        // Resetting the height inside its own change handler keeps it at 14. Setting the same
        // value again does not change it, so the handler does not loop.
        if (sgrid != null) sgrid.ColumnHeadersHeight = 14;
    }
    
    /// <summary>
    /// Switches the selection mode to match the clicked header or cell.
    /// </summary>
    private void MouseDownProperControlSelection(object sender, MouseEventArgs e)
    {
        KryptonDataGridView sgrid = sender as KryptonDataGridView;

        if (sgrid != null)
        {
            DataGridView.HitTestInfo info = sgrid.HitTest(e.X, e.Y);
            
            if (info.ColumnIndex == -1 && info.RowIndex >= 0) // row header
            {
                if (sgrid.SelectionMode != DataGridViewSelectionMode.RowHeaderSelect)
                    sgrid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            }
            else if (info.ColumnIndex >= 0 && info.RowIndex == -1) // column header
            {
                if (sgrid.SelectionMode != DataGridViewSelectionMode.ColumnHeaderSelect)
                    sgrid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                
                // A right-click on an unselected column header selects just that column, so the
                // context menu acts on the clicked column.
                if (e.Button == MouseButtons.Right && !grid.Columns[info.ColumnIndex].Selected)
                {
                    grid.ClearSelection();
                    grid.Columns[info.ColumnIndex].Selected = true;
                }
            }
            else if (info.ColumnIndex >= 0 && info.RowIndex >= 0) // cells
            {
                // A right-click on an unselected cell moves the current cell there. A right-click
                // inside an existing selection keeps that selection.
                if (e.Button == MouseButtons.Right && !sgrid[info.ColumnIndex, info.RowIndex].Selected)
                    sgrid.CurrentCell = sgrid[info.ColumnIndex, info.RowIndex];
            }
            else if (e.Button == MouseButtons.Right)
            {
                // header away from columns
                sgrid.SelectAll();
            }
        }
    }

    /// <summary>
    /// Returns the default background color for the row in question
    /// </summary>
    private Color GetRowDefaultBackground(int rowIndex)
    {
        // Row 0 gets the header color only while the document marks its first row as a header.
        if (rowIndex == 0 && GetTable().FirstRowIsHeader) return firstRowHeaderColor;
        
        return grid.RowsDefaultCellStyle.BackColor;
    }
    
    /// <summary>
    /// Updates the row background color as needed
    /// </summary>
    private void UpdateRowBackground(int rowIndex)
    {
        Color rc = GetRowDefaultBackground(rowIndex);
        // The color is only assigned when it differs. This runs on every row pre-paint, and the
        // check avoids setting the style again on each paint.
        if (grid.Rows[rowIndex].DefaultCellStyle.BackColor != rc) grid.Rows[rowIndex].DefaultCellStyle.BackColor = rc;
    }
    
    /// <summary>
    /// Returns true if the Paste command can be executed
    /// </summary>
    public bool CanPaste()
    {
        return
            !readOnly &&
            grid.CurrentCell != null &&
            Clipboard.ContainsText();
    }
    
    /// <summary>
    /// Returns true if the Copy command can be executed
    /// </summary>
    public bool CanCopy()
    {
        return
            !readOnly &&
            grid.GetClipboardContent() != null;
    }
    
    /// <summary>
    /// Executes the copy operation with selected cells (within the grid or headers).
    /// </summary>
    public void CopySelection()
    {
        DataObject content = grid.GetClipboardContent();
        if (content != null) Clipboard.SetDataObject(content);
    }
    
    /// <summary>
    /// Returns true if the Cut command can be executed
    /// </summary>
    public bool CanCut()
    {
        return CanCopy();
    }
    
    /// <summary>
    /// Executes the cut operation with selected cells (within the grid or headers).
    /// </summary>
    public void CutSelection()
    {
        // The ribbon's button calls this directly, so the read-only state (a running script) is checked here.
        if (readOnly) return;
        CopySelection();

        GetTable().BeginUpdate();

        try
        {
            foreach (DataGridViewCell c in grid.SelectedCells)
                c.Value = string.Empty;
        }
        finally
        {
            GetTable().EndUpdate();
        }
    }

    /// <summary>
    /// Executes the paste operation within the grid.
    /// </summary>
    public void PasteFromClipboard()
    {
        if (!CanPaste()) return;

        int r = grid.CurrentCell.RowIndex;
        int c = grid.CurrentCell.ColumnIndex;
        int i = r;
        
        string content = Clipboard.GetText();
        if (string.IsNullOrEmpty(content)) return;

        // implement a custom paste
        string[] rows = content.Split(new string[3] { "\r\n", "\n\r", "\n" }, StringSplitOptions.None);
        List<Point> pasted = new List<Point>();

        // lock event firing
        GetTable().BeginUpdate();

        try
        {
            foreach (string row in rows)
            {
                // A row is added for every split piece, empty ones included, before the empty
                // check. A trailing newline in the clipboard text can therefore append one extra
                // empty row at the end.
                if (i >= GetTable().Rows.Count) GetTable().Rows.Add();
                
                // Empty pieces do not advance i, so blank lines in the clipboard are collapsed
                // rather than pasted as empty rows.
                if (row.Length > 0)
                {
                    string[] cols = row.Split('\t');
                    for (int v = 0; v < cols.Length; v++)
                    {
                        // The table grows to the right as needed. For example, three tab-separated
                        // values pasted at column 4 of a 5-column table add one column, so the
                        // table ends with 7 columns.
                        if (c + v >= GetTable().Columns.Count) GetTable().Columns.Add();
                        GetTable()[i, c + v] = cols[v];
                        pasted.Add(new Point(c + v, i));
                    }
                    i++;
                }
            }
        }
        finally
        {
            GetTable().EndUpdate();
        }

        // The selection is rebuilt after EndUpdate so the grid reflects any rows and columns added
        // during the paste. The start cell becomes current, and every written cell is selected.
        grid.ClearSelection();
        grid.CurrentCell = grid[c, r];
        foreach (Point p in pasted) grid[p.X, p.Y].Selected = true;
    }

    /// <summary>
    /// Selects all cells within the grid
    /// </summary>
    public void SelectAllCells()
    {
        grid.SelectAll();
    }
    
    /// <summary>
    /// Clears all selected cells, then deletes fully selected columns and rows
    /// </summary>
    private void ClearSelectedCells()
    {
        if (grid.SelectedCells.Count == 0) return;

        // lock event firing
        GetTable().BeginUpdate();

        try
        {
            // Cells in the new-row placeholder are skipped. Cells inside fully selected rows or
            // columns are also skipped, because DeleteColumns and DeleteRows below remove those
            // rows and columns entirely.
            foreach (DataGridViewCell c in grid.SelectedCells)
                if (c.RowIndex != grid.NewRowIndex &&
                    !grid.SelectedRows.Contains(grid.Rows[c.RowIndex]) &&
                    !grid.SelectedColumns.Contains(grid.Columns[c.ColumnIndex]))
                {
                    c.Value = string.Empty;
                }
        }
        finally
        {
            GetTable().EndUpdate();
        }

        // Columns are deleted before rows. Both calls pass true, so only whole-header selections
        // are removed.
        DeleteColumns(true);
        DeleteRows(true);
    }

    /// <summary>
    /// Keyboard handler.
    /// </summary>
    private void KeyNavigation(object sender, KeyEventArgs e)
    {
        // In read-only mode, all editing keys are ignored, including Delete, cut and paste.
        if (readOnly) return;
        
        switch (e.KeyData)
        {
            case Keys.Delete:
                ClearSelectedCells();
                break;

            case Keys.Control | Keys.X:
                CutSelection();
                break;
            
            case Keys.Shift | Keys.Insert:
            case Keys.Control | Keys.V:
                PasteFromClipboard();
                break;

            default:
                break;
        }
    }
    
    /// <summary>
    /// Gets the sorted indices of selected rows, or of rows holding selected cells.
    /// Returns an empty array if nothing suitable is selected.
    /// </summary>
    private int[] SelectedRowIndices(bool selectedRowsOnly)
    {
        System.Collections.Generic.List<int> indices = new System.Collections.Generic.List<int>();
        int index;

        if (selectedRowsOnly)
        {
            // look through selected rows
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                index = row.Index;

                if (!indices.Contains(index))
                    indices.Add(index);
            }
        }
        else if (SelectedColumnIndices(true).Length == 0) // cannot do anything if columns are selected
        {
            // look through selected cells
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                index = cell.RowIndex;

                if (!indices.Contains(index))
                    indices.Add(index);
            }
        }
        
        indices.Sort();
        return indices.ToArray();
    }
    
    /// <summary>
    /// Returns the last index of a row in SelectedRowIndices
    /// </summary>
    private int SelectedRowIndicesLast()
    {
        int[] indices = SelectedRowIndices(false);
        if (indices.Length > 0) return indices[indices.Length - 1];
        return -1;
    }
    
    /// <summary>
    /// Gets the sorted indices of selected columns, or of columns holding selected cells.
    /// Returns an empty array if nothing suitable is selected.
    /// </summary>
    private int[] SelectedColumnIndices(bool selectedColumnsOnly)
    {
        System.Collections.Generic.List<int> indices = new System.Collections.Generic.List<int>();
        int index;

        if (selectedColumnsOnly)
        {
            // look through selected cols
            foreach (DataGridViewColumn column in grid.SelectedColumns)
            {
                index = column.Index;

                if (!indices.Contains(index))
                    indices.Add(index);
            }
        }
        else if (SelectedRowIndices(true).Length == 0) // cannot do anything if rows are selected
        {
            // look through selected cells
            foreach (DataGridViewCell cell in grid.SelectedCells)
            {
                index = cell.ColumnIndex;

                if (!indices.Contains(index))
                    indices.Add(index);
            }
        }
        
        indices.Sort();
        return indices.ToArray();
    }

    /// <summary>
    /// Returns true if a row can be inserted above the selection.
    /// </summary>
    public bool CanInsertRowAbove()
    {
        // Mono's grid shows no new-row line, so an empty table takes its first row from here.
        return !readOnly && (grid.RowCount == 0 || grid.SelectedColumns.Count == 0 && grid.SelectedCells.Count > 0);
    }
    
    /// <summary>
    /// Returns true if a row can be inserted below the selection.
    /// </summary>
    public bool CanInsertRowBelow()
    {
        // Inserting below is refused when the lowest selected row is the new-row placeholder.
        // Inserting at that index + 1 would fall past the end of the table.
        return !readOnly && (grid.RowCount == 0 || grid.SelectedColumns.Count == 0 && grid.SelectedCells.Count > 0 && 
            SelectedRowIndicesLast() != grid.NewRowIndex);
    }
    
    /// <summary>
    /// Returns true if a column can be inserted left of the selection.
    /// </summary>
    public bool CanInsertColumnLeft()
    {
        return !readOnly && grid.SelectedRows.Count == 0 && grid.SelectedCells.Count > 0;
    }
    
    /// <summary>
    /// Returns true if a column can be inserted right of the selection.
    /// </summary>
    public bool CanInsertColumnRight()
    {
        return !readOnly && grid.SelectedRows.Count == 0 && grid.SelectedCells.Count > 0;
    }

    /// <summary>
    /// Inserts a row above or below the selected cells
    /// </summary>
    public void InsertRows(InsertDirection direction)
    {
        if (direction == InsertDirection.Before && !CanInsertRowAbove()) return;
        if (direction == InsertDirection.After && !CanInsertRowBelow()) return;
        // The loop finds the smallest selected row index (for Before) or the largest (for After).
        // After then adds 1, so selecting rows 3 to 5 inserts at 3 or at 6.
        int loc = direction == InsertDirection.Before ? int.MaxValue : int.MinValue;
        foreach (DataGridViewCell c in grid.SelectedCells)
            if (direction == InsertDirection.Before && c.RowIndex < loc ||
                direction == InsertDirection.After && c.RowIndex > loc)
                loc = c.RowIndex;
        loc += direction == InsertDirection.After ? 1 : 0;
        if (grid.RowCount == 0) loc = 0;

        // The range check allows insertion at Rows.Count, which appends a row at the end.
        if (loc >= 0 && loc <= GetTable().Rows.Count)
        {
            // Any pending cell edit is cancelled before the table shape changes, so the edit is
            // not committed to a shifted cell.
            grid.CancelEdit();

            GetTable().Rows.Insert(loc);
        }
    }

    /// <summary>
    /// Inserts a column left or right of the selected cells
    /// </summary>
    public void InsertColumns(InsertDirection direction)
    {
        if (direction == InsertDirection.Before && !CanInsertColumnLeft()) return;
        if (direction == InsertDirection.After && !CanInsertColumnRight()) return;

        int loc;
        
        if (grid.SelectedCells.Count > 0)
        {
            loc = direction == InsertDirection.Before ? int.MaxValue : int.MinValue;
            foreach (DataGridViewCell c in grid.SelectedCells)
                if (direction == InsertDirection.Before && c.ColumnIndex < loc ||
                    direction == InsertDirection.After && c.ColumnIndex > loc)
                    loc = c.ColumnIndex;
            loc += direction == InsertDirection.After ? 1 : 0;
        }
        else
        {
            // This branch is unreachable while both Can checks require selected cells, but it
            // would append a column at the end.
            loc = grid.Columns.Count; // insert at the end
        }
        
        if (loc >= 0 && loc <= GetTable().Columns.Count)
        {
            grid.CancelEdit();

            GetTable().Columns.Insert(loc);
        }
    }
    
    /// <summary>
    /// Returns true if the DeleteRows can be executed.
    /// </summary>
    public bool CanDeleteRows(bool selectedRowsOnly)
    {
        if (readOnly) return false;

        int[] indices = SelectedRowIndices(selectedRowsOnly);
        // A selection that contains only the new-row placeholder cannot be deleted. The
        // placeholder is not a table row.
        return indices.Length > 0 && (indices.Length != 1 || indices[0] != grid.NewRowIndex);
    }
    
    /// <summary>
    /// Deletes selected rows, or the rows where cells are selected.
    /// </summary>
    public void DeleteRows(bool selectedRowsOnly)
    {
        if (!CanDeleteRows(selectedRowsOnly)) return;

        int[] indices = SelectedRowIndices(selectedRowsOnly);
        GetTable().BeginUpdate();
        try
        {
            // Indices are removed from highest to lowest so that each removal does not shift the
            // indices still to be processed.
            for (int i = indices.Length - 1; i >= 0; --i)
            {
                // The bound check skips the new-row placeholder index, which is equal to the
                // table's row count.
                if (indices[i] < GetTable().Rows.Count)
                    GetTable().Rows.RemoveAt(indices[i]);
            }
        }
        finally
        {
            GetTable().EndUpdate();
        }
    }
    
    /// <summary>
    /// Returns true if the DeleteColumns can be executed.
    /// </summary>
    public bool CanDeleteColumns(bool selectedColumnsOnly)
    {
        if (readOnly) return false;
        
        int[] indices = SelectedColumnIndices(selectedColumnsOnly);
        // Deletion is refused when the grid has exactly one column and one row. This leaves at
        // least one column in a grid that shows only the new-row placeholder.
        return indices.Length > 0 &&
            (grid.Columns.Count != 1 || grid.Rows.Count != 1);
    }

    /// <summary>
    /// Deletes selected columns, or the columns where cells are selected.
    /// </summary>
    public void DeleteColumns(bool selectedColumnsOnly)
    {
        if (!CanDeleteColumns(selectedColumnsOnly)) return;

        int[] indices = SelectedColumnIndices(selectedColumnsOnly);
        GetTable().BeginUpdate();
        try
        {
            for (int i = indices.Length - 1; i >= 0; --i)
            {
                if (indices[i] < GetTable().Columns.Count)
                {
                    GetTable().Columns.RemoveAt(indices[i]);
                    
                    // need to reset current cell or insert will bomb out
                    if (grid.CurrentCell == null)
                        grid.CurrentCell = grid[0, 0];
                }
            }
        }
        finally
        {
            GetTable().EndUpdate();
        }
    }
    
    /// <summary>
    /// Empties the grid
    /// </summary>
    public void ClearTable()
    {
        GetTable().Clear();
    }

    private void gridContextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
        cellCutMenuItem.Enabled = CanCut();
        cellCopyMenuItem.Enabled = CanCopy();
        cellPasteMenuItem.Enabled = CanPaste();
        columnLeftMenuItem.Enabled = CanInsertColumnLeft();
        columnRightMenuItem.Enabled = CanInsertColumnRight();
        deleteColumnMenuItem.Enabled = CanDeleteColumns(false);
        rowAboveMenuItem.Enabled = CanInsertRowAbove();
        rowBelowMenuItem.Enabled = CanInsertRowBelow();
        deleteRowMenuItem.Enabled = CanDeleteRows(false);
    }

    private void rowAboveMenuItem_Click(object sender, EventArgs e)
    {
        InsertRows(InsertDirection.Before);
    }

    private void rowBelowMenuItem_Click(object sender, EventArgs e)
    {
        InsertRows(InsertDirection.After);
    }

    private void columnLeftMenuItem_Click(object sender, EventArgs e)
    {
        InsertColumns(InsertDirection.Before);
    }

    private void columnRightMenuItem_Click(object sender, EventArgs e)
    {
        InsertColumns(InsertDirection.After);
    }

    private void deleteRowMenuItem_Click(object sender, EventArgs e)
    {
        DeleteRows(false);
    }

    private void deleteColumnMenuItem_Click(object sender, EventArgs e)
    {
        DeleteColumns(false);
    }

    private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
        UpdateRowBackground(e.RowIndex);
    }

    private void cellCutMenuItem_Click(object sender, EventArgs e)
    {
        CutSelection();
    }

    private void cellCopyMenuItem_Click(object sender, EventArgs e)
    {
        CopySelection();
    }

    private void cellPasteMenuItem_Click(object sender, EventArgs e)
    {
        PasteFromClipboard();
    }

    private void selectAllMenuItem_Click(object sender, EventArgs e)
    {
        SelectAllCells();
    }

    private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        // ignore out-of-range index errors
        if (e.Exception is IndexOutOfRangeException) e.ThrowException = false;
    }

    private void grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
    {
        // block row deletion via the grid
        e.Cancel = true;
    }

    private void grid_SelectionChanged(object sender, EventArgs e)
    {
        RaiseSelectionChanged();
    }
    
    #endregion

    #region Protected Methods

    /// <summary>
    /// Fires the content changed event
    /// </summary>
    protected void RaiseContentChanged()
    {
        if (contentChanged != null)
            contentChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Fires the busy-started event
    /// </summary>
    protected void RaiseBusyStarted()
    {
        if (busyStarted != null)
            busyStarted(this, EventArgs.Empty);
    }

    /// <summary>
    /// Fires the busy-ended event
    /// </summary>
    protected void RaiseBusyEnded()
    {
        if (busyEnded != null)
            busyEnded(this, EventArgs.Empty);
    }

    /// <summary>
    /// Fires the file dialog showing event
    /// </summary>
    /// <param name="dialog">Dialog with relevant file information</param>
    protected void RaiseFileDialogShowing(FileDialog dialog)
    {
        if (fileDialogShowing != null)
            fileDialogShowing(this, new FileDialogEventArgs(dialog));
    }

    /// <summary>
    /// Fires the selection-changed event
    /// </summary>
    protected void RaiseSelectionChanged()
    {
        if (selectionChanged != null)
            selectionChanged(this, EventArgs.Empty);
    }
    
    /// <summary>
    /// Defines the file dialog filter
    /// </summary>
    private string CSVFileDialogFilter()
    {
        return string.Format("{0}|{1}",
            Localizer.GetInstance().Translate(StringTable.Lookup(-2117080387)),
            Localizer.GetInstance().Translate(StringTable.Lookup(-2117076334)));
    }

    /// <summary>
    /// Sets up default open dialog
    /// </summary>
    protected void PrepareOpenDialog()
    {
        openFileDialog.Reset();
        openFileDialog.Filter = CSVFileDialogFilter();
        openFileDialog.DefaultExt = "csv";
        openFileDialog.FileName = OpenFileDialogDefaultFileName;
        openFileDialog.SupportMultiDottedExtensions = true;
    }

    /// <summary>
    /// Sets up default save dialog
    /// </summary>
    protected void PrepareSaveDialog()
    {
        saveFileDialog.Reset();
        saveFileDialog.Filter = CSVFileDialogFilter();
        saveFileDialog.DefaultExt = "csv";
        saveFileDialog.FileName = SaveFileDialogDefaultFileName;
        saveFileDialog.SupportMultiDottedExtensions = true;
    }
            
    /// <summary>
    /// Load file from path
    /// </summary>
    private void OpenFile(string filename)
    {
        // Files larger than 52428800 bytes (50 × 1024 × 1024, i.e. 50 MB) are rejected before the
        // options dialog is shown; when the check fails nothing is loaded and no event is raised.
        if (!HelpService.CheckFileSize(filename, 52428800L)) return;

        using (ExportOptionsDialog settings = new ExportOptionsDialog())
        {
            settings.SetDelimiter(OpenFileDialogDefaultSeparator);
            settings.SetEncoding(OpenFileDialogDefaultEncoding);

            HelpService.CenterForm(settings, ParentForm);

            if (settings.ShowDialog(this) != DialogResult.OK) return; // cancelled

            // The busy-started event fires before the load is attempted, and the busy-ended event in the
            // finally block fires even when loading throws. Listeners therefore always see both
            // events as a pair once the options dialog is confirmed, whether or not the load
            // succeeds.
            RaiseBusyStarted();

            try
            {
                // The remembered file name, separator and encoding are updated before the load, so
                // they keep the user's last choice even if loading fails.
                OpenFileDialogDefaultFileName = filename;
                OpenFileDialogDefaultSeparator = settings.GetDelimiter();
                OpenFileDialogDefaultEncoding = settings.GetEncoding();
                
                GetTable().LoadFromFile(OpenFileDialogDefaultFileName, OpenFileDialogDefaultSeparator,
                    OpenFileDialogDefaultEncoding);
            }
            catch (Exception e)
            {
                MessageService.ShowError(Localizer.GetInstance().Translate(StringTable.Lookup(-2117076277)), e.Message);
            }
            finally
            {
                RaiseBusyEnded();
            }
        }
    }

    /// <summary>
    /// Shows the open dialog and loads the chosen file
    /// </summary>
    public void ShowOpenDialog()
    {
        PrepareOpenDialog();
        RaiseFileDialogShowing(openFileDialog);

        if (openFileDialog.ShowDialog() != DialogResult.Cancel)
            OpenFile(openFileDialog.FileName);
    }

    /// <summary>
    /// Shows the save dialog and saves to the chosen file
    /// </summary>
    public void ShowSaveDialog()
    {
        PrepareSaveDialog();
        RaiseFileDialogShowing(saveFileDialog);

        if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
        {
            ExportOptionsForm options = new ExportOptionsForm();
            options.SetSeparator(SaveFileDialogDefaultSeparator);
            options.SetLineTerminator(SaveFileDialogDefaultLineTerminator);
            options.SetEncoding(SaveFileDialogDefaultEncoding);

            HelpService.CenterForm(options, ParentForm);

            if (options.ShowDialog(this) != DialogResult.OK)
            {
                // The options form is disposed on both the cancel path and the normal path below.
                // If a new exit path is added, it needs its own Dispose call.
                options.Dispose();
                return; // cancelled
            }

            // As in OpenFile, the busy-started and busy-ended events bracket the save and fire in that order
            // whether or not SaveToFile succeeds.
            RaiseBusyStarted();

            try
            {
                // The defaults are stored before writing, so a failed save still remembers the
                // chosen path and options for the next dialog.
                SaveFileDialogDefaultFileName = saveFileDialog.FileName;
                SaveFileDialogDefaultSeparator = options.GetSeparator();
                SaveFileDialogDefaultLineTerminator = options.GetLineTerminator();
                SaveFileDialogDefaultEncoding = options.GetEncoding();

                GetTable().SaveToFile(SaveFileDialogDefaultFileName, SaveFileDialogDefaultSeparator,
                    SaveFileDialogDefaultLineTerminator, SaveFileDialogDefaultEncoding);
            }
            catch (Exception e)
            {
                MessageService.ShowError(Localizer.GetInstance().Translate(StringTable.Lookup(-2117076269)), e.Message);
            }
            finally
            {
                RaiseBusyEnded();
            }

            options.Dispose();
        }
    }
    #endregion

    #region Table
    /// <summary>
    /// Returns the control's bound document.
    /// </summary>
    public CsvDocument GetTable()
    {
        return bindingSource.DataSource as CsvDocument;
    }

    /// <summary>
    /// Binds the control to a document.
    /// </summary>
    public void SetTable(CsvDocument value)
    {
        // UnhookEvents

        CsvDocument prevData = bindingSource.DataSource as CsvDocument;
        // The handlers are detached from the previous document before rebinding, so a replaced
        // document no longer drives this control.
        if (prevData != null)
        {
            prevData.RemoveCellUpdated(new EventHandler<LocationEventArgs>(TableCellUpdated));
            prevData.RemoveChanged(new EventHandler(TableChanged));
            ((CsvColumnCollection)prevData.Columns).RemoveCollectionChanged(new EventHandler<EventArgs>(TableColumnsChanged));
        }

        grid.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

        // Unbinding is only attempted when clearing the table. A failure is ignored because the
        // binding source is reset on the next line anyway.
        if (value == null && grid.DataSource != null)
        {
            // unbinding may fail; the binding source is reset below anyway
            try
            {
                grid.DataSource = null;
            }
            catch (ArgumentException)
            {
            }
        }
        
        bindingSource.DataSource = value;

        // The grid is rebound to the binding source if an earlier call set its DataSource to null.
        if (value != null && grid.DataSource == null)
            grid.DataSource = bindingSource;
        SyncColumns();
        
        // HookupEvents

        if (value != null)
        {
            value.AddCellUpdated(new EventHandler<LocationEventArgs>(TableCellUpdated));
            value.AddChanged(new EventHandler(TableChanged));
            ((CsvColumnCollection)value.Columns).AddCollectionChanged(new EventHandler<EventArgs>(TableColumnsChanged));
            // Listeners (the ribbon's header check) follow the newly bound table.
            RaiseContentChanged();
        }
    }
    #endregion

    #region Focus
    /// <summary>
    /// Gets whether the view is focused
    /// </summary>
    public override bool Focused
    {
        get { return grid.Focused; }
    }
    #endregion

    #region Drag and drop

    /// <summary>
    /// Handler for DragEnter
    /// </summary>
    private void DragEnterHandler(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            e.Effect = DragDropEffects.Copy;
    }

    /// <summary>
    /// Handler for DragDrop
    /// </summary>
    private void DragDropHandler(object sender, DragEventArgs e)
    {
        string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];

        // Only the first of several dropped files is opened.
        if (files != null && files.Length > 0)
            // open first file dropped (only supporting one anyway)
            OpenFile(files[0]);
    }

    #endregion

    /// <summary>
    /// Carries a cell update over to the grid's thread.
    /// </summary>
    private sealed partial class ContextHandler
    {
        public GridEditor Owner;
        public LocationEventArgs Args;
    }
}
