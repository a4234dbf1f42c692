/// <summary>
/// What a CSV change did: rows are added, removed, moved and cleared, cells updated, and columns
/// inserted, removed, moved and cleared.
/// </summary>
public enum ColumnAction
{
	Add,
	Remove,
	Move,
	Clear,
	Update,
	ColumnInsert,
	ColumnRemove,
	ColumnMove,
	ColumnClear
}
