/// <summary>
/// The rest of CsvColumn: the owning collection, which gives the column its index and name.
/// </summary>
public sealed partial class CsvColumn
{
	private CsvColumnCollection owner;
}
