using System.Collections.Generic;

/// <summary>
/// The settings target's item: the plug-in settings model shown by the settings panel.
/// </summary>
public sealed class ReportTemplate : SerializableItem
{
	private TemplateMappings 映射 = new TemplateMappings();

	public TemplateMappings GetMappings()
	{
		return 映射;
	}

	/// <summary>
	/// The committed values are what the document keeps.
	/// </summary>
	internal override void SaveTo(ConfigItem 配置项)
	{
		ReportContext 上下文 = (ReportContext)配置项;
		上下文.SetPluginName(映射.GetKey().GetPluginName());
		foreach (ColumnKey 键 in 映射.Accessors.Keys)
			上下文.SetValues(键.GetPluginName(), 映射.GetCommitted(键));
	}

	internal override void LoadFrom(ConfigItem 配置项)
	{
		ReportContext 上下文 = (ReportContext)配置项;
		foreach (ColumnKey 键 in new List<ColumnKey>(映射.Accessors.Keys))
			映射.Load(键, 上下文.GetValues(键.GetPluginName()));
		ColumnKey 选中 = PluginRegistry.GetInstance().FindPlugin(上下文.GetPluginName());
		if (选中 != null)
			映射.SelectedVariable = 选中;
	}

	/// <summary>
	/// Empty while every plug-in still has the values of a new settings object.
	/// </summary>
	internal override bool IsEmpty()
	{
		foreach (KeyValuePair<ColumnKey, ColumnAccessor> 项 in 映射.Accessors)
		{
			DictionaryDescriptor.ValueTable 当前 = ((DictionaryDescriptor)项.Value).GetValues();
			DictionaryDescriptor.ValueTable 默认 = ((DictionaryDescriptor)项.Key.CreateAccessor()).GetValues();
			if (当前.Count != 默认.Count)
				return false;
			foreach (KeyValuePair<string, object> 值 in 当前)
				if (!object.Equals(值.Value, 默认[值.Key]))
					return false;
		}
		return true;
	}
}
