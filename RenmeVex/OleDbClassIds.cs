using System;

/// <summary>
/// Class ids of the OLE DB components the provider list is read from.
/// </summary>
public static class OleDbClassIds
{
	/// <summary>
	/// The OLE DB root enumerator (MSDAENUM).
	/// </summary>
	public static readonly Guid Enumerator = new Guid("c8b522d0-5cf3-11ce-ade5-00aa0044773d");
}
