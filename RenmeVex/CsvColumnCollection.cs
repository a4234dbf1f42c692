/*
 * Keeps the ordered columns of a row collection and announces each add, insert, remove, move and
 * clear through Changing and Changed events that carry a LocationEventArgs with the action and
 * positions. Whenever removing or clearing leaves the list empty, EnsureColumn adds a fresh
 * column, and the constructor does the same, so the collection starts with one column. Looking up
 * or adding a column by name goes through the owner's document and requires its FirstRowIsHeader
 * setting. As a MarshalByRefObject whose lifetime service is null, it can be used from another
 * application domain without its lease running out.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public sealed class CsvColumnCollection : MarshalByRefObject, IEnumerable<Lantevex.RenmeVex.UserCodeInterface.ICsvColumn>, Lantevex.RenmeVex.UserCodeInterface.ICsvColumns {
  private readonly List<Lantevex.RenmeVex.UserCodeInterface.ICsvColumn> columns;
  /// <summary>
  /// Non-null owner from which the document is reached; it is checked in the constructor.
  /// </summary>
  private readonly CsvRowCollection owner;

  public event EventHandler<LocationEventArgs> Changing;
  public event EventHandler<LocationEventArgs> Changed;
  /// <summary>
  /// Raised only by Add and Insert, after Changing and before the new column is created.
  /// </summary>
  public event EventHandler<EventArgs> Refreshed;

  public CsvColumnCollection(CsvRowCollection owner) {
    
    this.columns = new List<Lantevex.RenmeVex.UserCodeInterface.ICsvColumn>();
    if (owner == null)
    {
      throw new ArgumentNullException("optionsProvider");
    }
    this.owner = owner;
    // Handlers cannot be attached yet, so the events raised by this first Add reach no one.
    this.EnsureColumn();
  }
  
  IEnumerator IEnumerable.GetEnumerator() {
    return this.columns.GetEnumerator();
  }
  IEnumerator<Lantevex.RenmeVex.UserCodeInterface.ICsvColumn> IEnumerable<Lantevex.RenmeVex.UserCodeInterface.ICsvColumn>.GetEnumerator() {
    return this.columns.GetEnumerator();
  }
  public Lantevex.RenmeVex.UserCodeInterface.ICsvColumn this[int index] {
    get {
      HelpService.CheckIndex(index,this.columns.Count,"index");
      return this.columns[index];
    }
  }
  /// <summary>
  /// Linear scan with ordinal, case-sensitive string equality; the first column with that name wins
  /// and an unknown name throws.
  /// </summary>
  public Lantevex.RenmeVex.UserCodeInterface.ICsvColumn this[string name] {
    get {
      if(!this.GetDocument().FirstRowIsHeader)
      {
        throw new Lantevex.RenmeVex.UserCodeInterface.CsvException("Returning a Column by it\'s name is only avaliable if OptionsProvider.FirstRowIsHeader is set to true.");
      }
      if(name == null)
      {
        throw new ArgumentNullException("name");
      }
      if(name == string.Empty)
      {
        throw new ArgumentException("name can not be an empty string");
      }
      
      foreach(Lantevex.RenmeVex.UserCodeInterface.ICsvColumn column in this.columns)
      {
        if(column.Name == name)
        {
          return column;
        }
      }
      throw new ArgumentOutOfRangeException(string.Format("A column with Name \'{0}\' does not exist.",name));
    }
  }
  public int Count {
    get {
      return this.columns.Count;
    }
  }

  
  public Lantevex.RenmeVex.UserCodeInterface.ICsvColumn Add() {
    
    
    // Changing gets Count, the index the new column will take, and Changed gets Count - 1 after
    // adding: with 3 columns, both report 3.
    this.OnChanging(ColumnAction.ColumnInsert,this.columns.Count);
    this.OnRefreshed();
    CsvColumn csvColumn = new CsvColumn(this);
    this.columns.Add(csvColumn);
    this.OnChanged(ColumnAction.ColumnInsert,this.columns.Count - 1);
    return csvColumn;
  }
  
  public Lantevex.RenmeVex.UserCodeInterface.ICsvColumn Add(string name) {
    if(!this.owner.GetDocument().FirstRowIsHeader)
    {
      throw new Lantevex.RenmeVex.UserCodeInterface.CsvException("Adding a Column by it\'s name is only avaliable if OptionsProvider.FirstRowIsHeader is set to true.");
    }
    Lantevex.RenmeVex.UserCodeInterface.ICsvColumn column = this.Add();
    // The name is set after Add returns, so the Changed event fires while the column is still
    // unnamed.
    column.Name = name;
    return column;
  }

  
  
  public Lantevex.RenmeVex.UserCodeInterface.ICsvColumn Insert(int index) {
    // The index goes to List.Insert, which takes 0..Count, where Count appends; that range is
    // checked only after Changing and Refreshed have fired.
    this.OnChanging(ColumnAction.ColumnInsert,index);
    this.OnRefreshed();
    CsvColumn csvColumn = new CsvColumn(this);
    this.columns.Insert(index,csvColumn);
    this.OnChanged(ColumnAction.ColumnInsert,index);
    return csvColumn;
  }
  
  
  public int IndexOf(Lantevex.RenmeVex.UserCodeInterface.ICsvColumn column) {
    return this.columns.IndexOf(column);
  }

  public bool Contains(Lantevex.RenmeVex.UserCodeInterface.ICsvColumn column) {
    return this.columns.Contains(column);
  }

  public bool Remove(Lantevex.RenmeVex.UserCodeInterface.ICsvColumn column) {
    // The position is read before the list changes, so both events report where the column was; if
    // the list does not hold it, only Changing fires and false is returned.
    int index = column.Index;
    this.OnChanging(ColumnAction.ColumnRemove,index);
    bool result = this.columns.Remove(column);
    if(result)
    {
      ((CsvColumn)column).SetOwner(null);
      this.OnChanged(ColumnAction.ColumnRemove,index);
      // Removing the last column makes EnsureColumn add a replacement, whose insert events follow
      // this remove's Changed.
      this.EnsureColumn();
    }
    return result;
  }


  
  public void RemoveAt(int index) {
    HelpService.CheckIndex(index,this.columns.Count,"index");
    this.OnChanging(ColumnAction.ColumnRemove,index);
    ((CsvColumn)this.columns[index]).SetOwner(null);
    this.columns.RemoveAt(index);
    this.OnChanged(ColumnAction.ColumnRemove,index);
    this.EnsureColumn();
  }
  
  public void Move(int oldIndex,int newIndex) {
    HelpService.CheckIndex(oldIndex,this.columns.Count,"oldIndex");
    // A move is a remove followed by an insert at newIndex, so any position of the list is a valid
    // target: with 4 columns, moving from 0 allows newIndex 0..3.
    HelpService.CheckIndex(newIndex,this.columns.Count,"newIndex");
    // newIndex fills the event's index slot and oldIndex its newIndex slot: Move(0,3) reports
    // index 3 and newIndex 0.
    this.OnChanging(ColumnAction.ColumnMove,newIndex,oldIndex);
    Lantevex.RenmeVex.UserCodeInterface.ICsvColumn csvColumn = this.columns[oldIndex];
    // With columns A B C D, Move(0,3) removes A and inserts it at 3, giving B C D A.
    this.columns.Remove(csvColumn);
    this.columns.Insert(newIndex,csvColumn);
    this.OnChanged(ColumnAction.ColumnMove,newIndex,oldIndex);
  }

  public void Clear() {
    this.OnChanging(ColumnAction.ColumnClear);
    this.columns.Clear();
    // Subscribers see Changing(Clear), then the Add's Changing, Refreshed and Changed at index 0,
    // then Changed(Clear), with one column left.
    this.EnsureColumn();
    this.OnChanged(ColumnAction.ColumnClear);
  }

  
  private void EnsureColumn() {
    if(this.columns.Count == 0)
    {
      this.Add();
    }
  }

  public CsvDocument GetDocument() {
    return this.owner.GetDocument();
  }

  // The row collection and the grid subscribe to the events under these names.
  public void AddColumnChangingHandler(EventHandler<LocationEventArgs> handler) {
    this.Changing += handler;
  }

  public void AddColumnChangedHandler(EventHandler<LocationEventArgs> handler) {
    this.Changed += handler;
  }

  public void AddCollectionChanged(EventHandler<EventArgs> handler) {
    this.Refreshed += handler;
  }

  public void RemoveCollectionChanged(EventHandler<EventArgs> handler) {
    this.Refreshed -= handler;
  }

  /// <summary>
  /// The shorter overloads pass -1 for positions that an action does not use.
  /// </summary>
  protected void OnChanging(ColumnAction action,int index,int newIndex) {
    if(this.Changing != null)
    {
      this.Changing(this,new LocationEventArgs(action,index,newIndex));
    }
  }
  
  protected void OnChanging(ColumnAction action,int index) {
    this.OnChanging(action,index,-1);
  }
  
  protected void OnChanging(ColumnAction action) {
    this.OnChanging(action,-1,-1);
  }


  
  protected void OnChanged(ColumnAction action,int index,int newIndex) {
    if(this.Changed != null)
    {
      this.Changed(this,new LocationEventArgs(action,index,newIndex));
    }
  }
  
  
  protected void OnChanged(ColumnAction action,int index) {
    this.OnChanged(action,index,-1);
  }
  
  protected void OnChanged(ColumnAction action) {
    this.OnChanged(action,-1,-1);
  }
  
  protected void OnRefreshed() {
    if(this.Refreshed != null)
    {
      this.Refreshed(this,EventArgs.Empty);
    }
  }

  /// <summary>
  /// A null lease keeps the remoted object alive as long as its application domain.
  /// </summary>
  public override object InitializeLifetimeService() {
    return null;
  }
}
