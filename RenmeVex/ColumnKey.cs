/// <summary>
/// A settings plug-in: its name and the settings object it edits.
/// </summary>
public abstract class ColumnKey
{
	public abstract string GetPluginName();

	public string Name
	{
		get
		{
			return GetPluginName();
		}
	}

	public abstract ColumnAccessor CreateAccessor();
}
