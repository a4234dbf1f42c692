using System.Collections.Generic;

/// <summary>
/// 目标类型的列表，按界面组合框的顺序
/// </summary>
public sealed class ConfigStore
{
	private static readonly ConfigStore 实例 = new ConfigStore();

	private List<ConfigGroup> 组列表;

	private ConfigStore()
	{
	}

	public static ConfigStore GetInstance()
	{
		return 实例;
	}

	/// <summary>
	/// Built on first use, so the group singletons are created before they are listed.
	/// </summary>
	public List<ConfigGroup> GetGroups()
	{
		if (组列表 == null)
		{
			组列表 = new List<ConfigGroup>(new ConfigGroup[] { ApplicationState.GetInstance(), ProcessTarget.GetInstance(), ModuleTarget.GetInstance(), EmptyTarget.GetInstance() });
		}
		return 组列表;
	}

	/// <summary>
	/// Finds a group by the type name stored in a project document; null when none matches.
	/// </summary>
	public ConfigGroup GetPackage(string 类型名)
	{
		return GetGroups().Find(delegate(ConfigGroup 组) { return 组.GetTypeName() == 类型名; });
	}
}
