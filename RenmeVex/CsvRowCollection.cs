/*
 * Keeps the ordered rows of a CSV document and reports edits to three sets of listeners: a
 * changing event before an edit, a changed event after it, and a rows-changed event carrying
 * change ranges. Column edits arrive from the owned column collection through its handlers and are
 * applied to the cells of every row before being forwarded as row changes. Between BeginBatch and
 * the outermost EndBatch, changed events are dropped and change ranges are held back, then
 * delivered together in one rows-changed event. Rows report their own edits back through a handler
 * attached at creation and removed on detach.
 */
using System;
using System.Collections.Generic;
using Lantevex.RenmeVex.UserCodeInterface;

public sealed class CsvRowCollection : MarshalByRefObject, IEnumerable<ICsvRow>, ICsvRows
{
   public CsvRowCollection(CsvDocument parent)
   {
      csvRows = new List<ICsvRow>();
      pendingBatchOperations = new List<CsvChangeRange>();
      if (parent == null)
         throw new ArgumentNullException(StringTable.Lookup(-2117076521));
      this.parent = parent;
      // The column collection is given this instance so its edits are routed here, and the two
      // handlers keep every row's cells in step with the columns.
      csvColumns = new CsvColumnCollection(this);
      csvColumns.AddColumnChangingHandler(new EventHandler<LocationEventArgs>(OnColumnsChanging));
      csvColumns.AddColumnChangedHandler(new EventHandler<LocationEventArgs>(OnColumnsChanged));
      readOnlyView = new CsvRowsView(this);
   }

   public ICsvColumns GetColumns()
   {
      return csvColumns;
   }

   /// <summary>
   /// Batches nest, so each BeginBatch needs a matching EndBatch, and events resume only when the
   /// depth returns to zero.
   /// </summary>
   public void BeginBatch()
   {
      batchChange = true;
      batchDepth++;
   }

   public void EndBatch()
   {
      // An extra EndBatch at depth zero leaves the depth at zero instead of going negative, and
      // the flush then finds nothing pending.
      if (batchDepth > 0)
         batchDepth--;
      if (batchDepth == 0)
      {
         // Cleared before the flush so RaiseRowsChanged delivers the held ranges instead of
         // queuing them again.
         batchChange = false;

         if (pendingBatchOperations.Count > 0)
         {
            RaiseRowsChanged(pendingBatchOperations);
            pendingBatchOperations.Clear();
         }
      }
   }

   #region IEnumerable Members
   System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
   {
      return csvRows.GetEnumerator();
   }

   IEnumerator<ICsvRow> IEnumerable<ICsvRow>.GetEnumerator()
   {
      return csvRows.GetEnumerator();
   }
   #endregion

   #region ICsvRows Members
   public ICsvRow this[int index]
   {
      get
      {
         HelpService.CheckIndex(index, csvRows.Count, StringTable.Lookup(-2117076574));
         return csvRows[index];
      }
   }

   public int Count
   {
      get { return csvRows.Count; }
   }

   public ICsvRow Add()
   {
      // A row needs at least one column to hold cells, so an empty column set is rejected before
      // any event is raised.
      if (csvColumns.Count == 0)
         throw new CsvException(StringTable.Lookup(-2117076557));

      // Changing gets the index the row is about to take: with 3 rows it is 3, the same index
      // Changed reports once the count is 4.
      RaiseChanging(ColumnAction.Add, csvRows.Count);
      // CreateRow has already subscribed to the new row's changes, so only list insertion is left.
      CsvRowItem row = CreateRow();
      csvRows.Add(row);
      QueueChange(ColumnAction.Add, csvRows.Count - 1);
      RaiseChanged(ColumnAction.Add, csvRows.Count - 1);
      return row;
   }

   public ICsvRow Add(params string[] values)
   {
      bool added = false;
      // The batch merges the column additions and the row addition into one rows-changed event at
      // the end.
      BeginBatch();
      try
      {

         // Columns grow to fit the values: with 2 columns and 4 values, 2 columns are added, and
         // each addition inserts a cell into every existing row through OnColumnsChanged. Fewer
         // values than columns leave the remaining cells as created.
         while (csvColumns.Count < values.Length)
            csvColumns.Add();

         ICsvRow row = Add();
         added = true;
         ((CsvCellCollection)row.Cells).SetLocked(true);
         try
         {
            for (int i = 0; i < values.Length; i++)
               row.Cells[i] = values[i];
         }
         finally
         {
            ((CsvCellCollection)row.Cells).SetLocked(false);
         }
         return row;
      }
      finally
      {
         EndBatch();
         // Raised after EndBatch because inside the batch RaiseChanged is suppressed, and only
         // when the row was really added.
         if (added)
            RaiseChanged(ColumnAction.Add, csvRows.Count - 1);
      }
   }

   public ICsvRow Insert(int index)
   {
      if (csvColumns.Count == 0)
         throw new CsvException(StringTable.Lookup(-2117076557));

      // The index may run from 0 to Count, where Count appends, as List.Insert allows.
      RaiseChanging(ColumnAction.Add, index);
      CsvRowItem row = CreateRow();
      csvRows.Insert(index, row);
      QueueChange(ColumnAction.Add, index);
      RaiseChanged(ColumnAction.Add, index);
      return row;
   }

   public int IndexOf(ICsvRow matchRow)
   {
      // The last row is checked first so a just-appended row is found without a scan; otherwise a
      // linear search returns its position or -1.
      if (csvRows.Count > 0 && csvRows[csvRows.Count - 1] == matchRow)
         return csvRows.Count - 1;

      return csvRows.IndexOf(matchRow);
   }

   public bool Contains(ICsvRow matchRow)
   {
      return csvRows.Contains(matchRow);
   }

   public bool Remove(ICsvRow matchRow)
   {
      return DeleteRow(matchRow);
   }

   public void RemoveAt(int index)
   {
      HelpService.CheckIndex(index, csvRows.Count, StringTable.Lookup(-2117076483));

      RaiseChanging(ColumnAction.Remove, index);
      // Detaching clears the row's owner and unsubscribes from it, so later edits to the removed
      // row no longer reach this collection's listeners.
      DetachRow((CsvRowItem)csvRows[index]);
      csvRows.RemoveAt(index);
      QueueChange(ColumnAction.Remove, index);
      RaiseChanged(ColumnAction.Remove, index);
   }

   public void Move(int source, int destination)
   {
      HelpService.CheckIndex(source, csvRows.Count, StringTable.Lookup(-2117076495));
      // The row is removed and inserted again at the destination, so any position is valid; with
      // 5 rows and source 1, destination may be 0 to 4.
      HelpService.CheckIndex(destination, csvRows.Count, StringTable.Lookup(-2117076538));

      // The destination is the primary index and the source the secondary, the same order column
      // moves use.
      RaiseChanging(ColumnAction.Move, destination, source);

      ICsvRow row = csvRows[source];
      // Example with rows A B C D E, source 1 and destination 3: removing B leaves A C D E, and
      // inserting at 3 gives A C D B E, so B ends at index 3.
      csvRows.Remove(row);
      csvRows.Insert(destination, row);

      QueueChange(ColumnAction.Move, destination, source);
      RaiseChanged(ColumnAction.Move, destination, source);
   }

   public void Clear()
   {
      RaiseChanging(ColumnAction.Clear);
      // Every row is detached before the list is emptied so none keeps reporting edits here.
      foreach (CsvRowItem row in csvRows)
         DetachRow(row);
      csvRows.Clear();
      QueueChange(ColumnAction.Clear);
      RaiseChanged(ColumnAction.Clear);
   }
   #endregion

   public void AddRowChangingHandler(EventHandler<LocationEventArgs> handler)
   {
      // Lock-free add: read the current delegate, build the combined one, and store it only if the
      // field still holds what was read; if another thread replaced it meanwhile, retry with that
      // value so no handler is lost.
      EventHandler<LocationEventArgs> oldHandler = beforeChange;
      EventHandler<LocationEventArgs> assumedHandler;
      do
      {
         assumedHandler = oldHandler;
         EventHandler<LocationEventArgs> newHandler = (EventHandler<LocationEventArgs>)Delegate.Combine(assumedHandler, handler);
         oldHandler = System.Threading.Interlocked.CompareExchange<EventHandler<LocationEventArgs>>(ref beforeChange, newHandler, assumedHandler);
      } while (oldHandler != assumedHandler);
   }

   public void RemoveRowChangingHandler(EventHandler<LocationEventArgs> handler)
   {
      // Same compare-and-swap loop as the adding method, removing the handler instead.
      EventHandler<LocationEventArgs> oldHandler = beforeChange;
      EventHandler<LocationEventArgs> assumedHandler;
      do
      {
         assumedHandler = oldHandler;
         EventHandler<LocationEventArgs> newHandler = (EventHandler<LocationEventArgs>)Delegate.Remove(assumedHandler, handler);
         oldHandler = System.Threading.Interlocked.CompareExchange<EventHandler<LocationEventArgs>>(ref beforeChange, newHandler, assumedHandler);
      } while (oldHandler != assumedHandler);
   }

   public void AddRowsChangedHandler(EventHandler<CsvRowsEventArgs> handler)
   {
      // Same compare-and-swap loop, for the rows-changed listeners.
      EventHandler<CsvRowsEventArgs> oldHandler = rowsChanged;
      EventHandler<CsvRowsEventArgs> assumedHandler;
      do
      {
         assumedHandler = oldHandler;
         EventHandler<CsvRowsEventArgs> newHandler = (EventHandler<CsvRowsEventArgs>)Delegate.Combine(assumedHandler, handler);
         oldHandler = System.Threading.Interlocked.CompareExchange<EventHandler<CsvRowsEventArgs>>(ref rowsChanged, newHandler, assumedHandler);
      } while (oldHandler != assumedHandler);
   }

   public void RemoveRowsChangedHandler(EventHandler<CsvRowsEventArgs> handler)
   {
      EventHandler<CsvRowsEventArgs> oldHandler = rowsChanged;
      EventHandler<CsvRowsEventArgs> assumedHandler;
      do
      {
         assumedHandler = oldHandler;
         EventHandler<CsvRowsEventArgs> newHandler = (EventHandler<CsvRowsEventArgs>)Delegate.Remove(assumedHandler, handler);
         oldHandler = System.Threading.Interlocked.CompareExchange<EventHandler<CsvRowsEventArgs>>(ref rowsChanged, newHandler, assumedHandler);
      } while (oldHandler != assumedHandler);
   }

   public void AddRowChangedHandler(EventHandler<LocationEventArgs> handler)
   {
      EventHandler<LocationEventArgs> oldHandler = afterChange;
      EventHandler<LocationEventArgs> assumedHandler;
      do
      {
         assumedHandler = oldHandler;
         EventHandler<LocationEventArgs> newHandler = (EventHandler<LocationEventArgs>)Delegate.Combine(assumedHandler, handler);
         oldHandler = System.Threading.Interlocked.CompareExchange<EventHandler<LocationEventArgs>>(ref afterChange, newHandler, assumedHandler);
      } while (oldHandler != assumedHandler);
   }

   public void RemoveRowChangedHandler(EventHandler<LocationEventArgs> handler)
   {
      EventHandler<LocationEventArgs> oldHandler = afterChange;
      EventHandler<LocationEventArgs> assumedHandler;
      do
      {
         assumedHandler = oldHandler;
         EventHandler<LocationEventArgs> newHandler = (EventHandler<LocationEventArgs>)Delegate.Remove(assumedHandler, handler);
         oldHandler = System.Threading.Interlocked.CompareExchange<EventHandler<LocationEventArgs>>(ref afterChange, newHandler, assumedHandler);
      } while (oldHandler != assumedHandler);
   }

   public CsvDocument GetDocument()
   {
      return parent;
   }

   public ICsvRow GetHeaderRow()
   {
      // A header exists only when the document marks its first row as one and there is at least
      // one row; otherwise null is returned.
      if (parent.FirstRowIsHeader && csvRows.Count > 0)
         return csvRows[0];

      return null;
   }

   public ICsvRows GetRowsView()
   {
      return readOnlyView;
   }

   public void CopyRowsTo(Array array, int index)
   {
      // Copies a snapshot of the rows; Array.CopyTo throws if the target is too small from index
      // on or has an incompatible element type.
      csvRows.ToArray().CopyTo(array, index);
   }

   public CsvRowItem CreateRow()
   {
      // The row is attached to this collection's handler but not placed in the list; callers
      // insert it themselves.
      CsvRowItem newRow = new CsvRowItem(this);
      AttachRow(newRow);
      return newRow;
   }

   public void AppendRow(CsvRowItem row)
   {
      // Adds the row without raising any event or attaching a handler.
      csvRows.Add(row);
   }

   //row changed - notify any listeners
   private void OnRowChanged(object sender, LocationEventArgs e)
   {
      ICsvRow changedRow = sender as ICsvRow;
      if (changedRow != null)
      {
         // A negative index means the row is no longer in the collection, so its change is
         // ignored.
         int rowIndex = changedRow.Index;
         if (rowIndex >= 0)
         {
            // The row's action is forwarded with the row index as primary and the event's end line
            // as secondary.
            QueueChange(e.GetAction(), rowIndex, e.GetEndLine());
            RaiseChanged(e.GetAction(), rowIndex, e.GetEndLine());
         }
      }
   }

   private void AttachRow(CsvRowItem rowToAttach)
   {
      rowToAttach.AddChangedHandler(new EventHandler<LocationEventArgs>(OnRowChanged));
   }

   private void DetachRow(CsvRowItem rowToDetach)
   {
      rowToDetach.SetOwner(null);
      // A new delegate for the same method and target compares equal to the attached one, so
      // Remove finds and drops it.
      rowToDetach.RemoveChangedHandler(new EventHandler<LocationEventArgs>(OnRowChanged));
   }

   //invoke the changing event
   protected void RaiseChanging(ColumnAction action, int primaryIndex, int secondaryIndex)
   {
      // Changing events go out even inside a batch; only changed events are suppressed.
      if (beforeChange != null)
         beforeChange(this, new LocationEventArgs(action, primaryIndex, secondaryIndex));
   }

   //invoke the changing event
   protected void RaiseChanging(ColumnAction action, int primaryIndex)
   {
      // -1 marks an index that does not apply to the action.
      RaiseChanging(action, primaryIndex, -1);
   }

   //invoke the changing event
   protected void RaiseChanging(ColumnAction action)
   {
      RaiseChanging(action, -1, -1);
   }

   //invoke the rows changed event, or hold the changes back while a batch is running
   protected void RaiseRowsChanged(IEnumerable<CsvChangeRange> opsData)
   {
      // With no rows-changed subscriber the ranges are discarded even during a batch, so a handler
      // attached mid-batch sees only ranges recorded after it.
      if (rowsChanged == null)
         return;

      if (!batchChange)
         rowsChanged(this, new CsvRowsEventArgs(opsData));
      else
         pendingBatchOperations.AddRange(opsData);
   }

   protected void QueueChange(ColumnAction action, int primaryIndex, int secondaryIndex)
   {
      // Outside a batch this raises the rows-changed event at once with a one-element range list;
      // inside one, the range is held back.
      CsvChangeRange changeNotificationData = new CsvChangeRange(action, primaryIndex, secondaryIndex);
      CsvChangeRange[] changesData = new CsvChangeRange[]
      {
         changeNotificationData,
      };
      RaiseRowsChanged(changesData);
   }

   protected void QueueChange(ColumnAction action, int primaryIndex)
   {
      QueueChange(action, primaryIndex, -1);
   }

   protected void QueueChange(ColumnAction action)
   {
      QueueChange(action, -1, -1);
   }

   //invoke the changed event when no batch is running
   protected void RaiseChanged(ColumnAction action, int primaryIndex, int secondaryIndex)
   {
      // Inside a batch the changed event is dropped, not deferred, so a caller that wants one
      // afterward must raise it itself.
      if (!batchChange && afterChange != null)
         afterChange(this, new LocationEventArgs(action, primaryIndex, secondaryIndex));
   }

   //invoke the changed event when no batch is running
   protected void RaiseChanged(ColumnAction action, int primaryIndex)
   {
      RaiseChanged(action, primaryIndex, -1);
   }

   //invoke the changed event when no batch is running
   protected void RaiseChanged(ColumnAction action)
   {
      RaiseChanged(action, -1, -1);
   }

   private bool DeleteRow(ICsvRow row)
   {
      // The index is taken before removal so the events name where the row was; a row not in the
      // list gives -1 to Changing, then false with no Changed event.
      int rowIndex = csvRows.IndexOf(row);
      RaiseChanging(ColumnAction.Remove, rowIndex);

      bool toReturn = csvRows.Remove(row);

      if (toReturn)
      {
         DetachRow((CsvRowItem)row);
         QueueChange(ColumnAction.Remove, rowIndex);
         RaiseChanged(ColumnAction.Remove, rowIndex);
      }
      return toReturn;
   }

   private void InsertCells(int column)
   {
      foreach (CsvRowItem row in csvRows)
         ((CsvCellCollection)row.Cells).InsertCell(column);

   }

   private void RemoveCells(int column)
   {
      // This runs after the column was removed, so a zero count means the last column is gone and
      // every row is dropped rather than left without cells.
      if (csvColumns.Count == 0)
      {
         FlushAllRows();
         return;
      }
      foreach (CsvRowItem row in csvRows)
         ((CsvCellCollection)row.Cells).RemoveCell(column);
   }

   private void MoveCells(int sourceColumn, int destinationColumn)
   {
      foreach (CsvRowItem row in csvRows)
         ((CsvCellCollection)row.Cells).MoveCell(sourceColumn, destinationColumn);
   }

   private void FlushAllRows()
   {
      foreach (CsvRowItem row in csvRows)
         DetachRow(row);

      csvRows.Clear();
   }

   private void OnColumnsChanging(object sender, LocationEventArgs e)
   {
      // A column change is announced to row-changing listeners first, with the column indices as
      // the event's indices.
      RaiseChanging(e.GetAction(), e.GetStartLine(), e.GetEndLine());
   }

   private void OnColumnsChanged(object sender, LocationEventArgs e)
   {
      // Cells are adjusted in every row before the change is forwarded, so listeners see rows
      // already matching the new columns; other actions change no cells but are still forwarded.
      switch (e.GetAction())
      {
         case ColumnAction.ColumnInsert:
            InsertCells(e.GetStartLine());
            break;
         case ColumnAction.ColumnRemove:
            RemoveCells(e.GetStartLine());
            break;
         case ColumnAction.ColumnMove:
            // The end line is the source and the start line the destination, mirroring the index
            // order of Move on rows.
            MoveCells(e.GetEndLine(), e.GetStartLine());
            break;
         case ColumnAction.ColumnClear:
            FlushAllRows();
            break;
      }

      QueueChange(e.GetAction(), e.GetStartLine(), e.GetEndLine());
      RaiseChanged(e.GetAction(), e.GetStartLine(), e.GetEndLine());
   }

   /// <summary>
   /// Return a null lease to make this object live during this application session.
   /// </summary>
   public override object InitializeLifetimeService()
   {
      return null;
   }

   private readonly List<ICsvRow> csvRows;
   /// <summary>
   /// Ranges held back while a batch runs, emptied after the outermost EndBatch delivers them.
   /// </summary>
   private readonly List<CsvChangeRange> pendingBatchOperations;
   private readonly CsvDocument parent;
   private readonly CsvColumnCollection csvColumns;
   private readonly CsvRowsView readOnlyView;
   /// <summary>
   /// Nesting depth of BeginBatch calls; batchChange is true whenever it is above zero.
   /// </summary>
   private int batchDepth;
   private bool batchChange;
   /// <summary>
   /// These handler fields are read and replaced only through the compare-and-swap loops above.
   /// </summary>
   private EventHandler<LocationEventArgs> beforeChange;
   private EventHandler<CsvRowsEventArgs> rowsChanged;
   private EventHandler<LocationEventArgs> afterChange;
}
