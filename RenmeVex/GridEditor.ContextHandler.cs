partial class GridEditor
{
    partial class ContextHandler
    {
        /// <summary>
        /// Repaints the updated cell (row in the start index, column in the end index) on the grid's thread.
        /// </summary>
        public void Apply()
        {
            int row = Args.GetStartLine();
            int column = Args.GetEndLine();
            if (row >= 0 && row < Owner.grid.RowCount && column >= 0 && column < Owner.grid.ColumnCount)
                Owner.grid.UpdateCellValue(column, row);
        }
    }
}
