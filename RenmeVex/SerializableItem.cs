/// <summary>
/// 可保存项的基类
/// </summary>
public abstract class SerializableItem : Notifier
{
	internal abstract void SaveTo(ConfigItem 配置项);

	internal abstract void LoadFrom(ConfigItem 配置项);

	internal abstract bool IsEmpty();

	/// <summary>
	/// The interface a script sees this item through (IPlainText, ICsvFile, ...); plain object by default.
	/// </summary>
	internal virtual System.Type GetInterfaceType()
	{
		return typeof(object);
	}

	/// <summary>
	/// 初始化可保存项
	/// </summary>
	protected SerializableItem()
	{
	}

	/// <summary>
	/// The defaults return empty strings and empty arrays, never null, so callers can use the
	/// results without null checks.
	/// </summary>
	internal virtual string GetLabel()
	{
		return string.Empty;
	}

	internal virtual string GetHelpText()
	{
		return string.Empty;
	}

	internal virtual string[] GetLabelList()
	{
		return new string[0];
	}

	internal virtual string[] GetHelpList()
	{
		return new string[0];
	}
}
