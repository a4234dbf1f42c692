/// <summary>
/// The built-in plug-in: the visualizer and repository settings (SettingsControl, FileAssociationSetting).
/// </summary>
public sealed class DefaultPlugin : ColumnKey
{
	private static readonly DefaultPlugin 实例 = new DefaultPlugin();

	private DefaultPlugin()
	{
	}

	public static DefaultPlugin GetInstance()
	{
		return 实例;
	}

	public override string GetPluginName()
	{
		return BubbleVisualizer.NAME_BUBBLE_VISUALIZER;
	}

	public override ColumnAccessor CreateAccessor()
	{
		return new FileAssociationSetting();
	}
}
