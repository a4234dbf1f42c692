/// <summary>
/// A pane control whose view state (column widths, word wrap, ...) is kept in the target's ConfigItem.
/// </summary>
public interface IGridHost
{
	void SaveLayout(ConfigItem 配置项);

	void RestoreLayout(ConfigItem 配置项);
}
