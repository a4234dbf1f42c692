/// <summary>
/// A plug-in's settings control, bound to the accessor it edits.
/// </summary>
public interface ISettingsView
{
	void BindStore(ColumnAccessor 访问器);

	void LoadSettings();
}
