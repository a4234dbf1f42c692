/// <summary>
/// The CSV pane: shows the document bound to it.
/// </summary>
public interface ControlOwner : IGridHost
{
	CsvDocument GetTable();

	void SetTable(CsvDocument 值);
}
