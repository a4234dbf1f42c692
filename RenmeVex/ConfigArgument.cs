/// <summary>
/// The item of the empty target: it holds nothing, saves nothing and loads nothing.
/// </summary>
public sealed class ConfigArgument : SerializableItem
{
	internal override void SaveTo(ConfigItem 配置项)
	{
	}

	internal override void LoadFrom(ConfigItem 配置项)
	{
	}

	internal override bool IsEmpty()
	{
		return true;
	}
}
