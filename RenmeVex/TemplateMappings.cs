using System;
using System.Collections.Generic;

/// <summary>
/// The settings target's model: one settings object per plug-in, the chosen plug-in, and the values
/// last committed (those are what the project document keeps).
/// </summary>
public sealed class TemplateMappings
{
	private Dictionary<ColumnKey, ColumnAccessor> 访问器表 = new Dictionary<ColumnKey, ColumnAccessor>();
	private Dictionary<ColumnKey, Dictionary<string, object>> 已提交 = new Dictionary<ColumnKey, Dictionary<string, object>>();
	private ColumnKey 选中;

	/// <summary>
	/// Raised when another plug-in is chosen.
	/// </summary>
	public event EventHandler ObjectChanged;

	public TemplateMappings()
	{
		foreach (ColumnKey 键 in PluginRegistry.GetInstance().GetPlugins())
			访问器表[键] = 键.CreateAccessor();
		选中 = PluginRegistry.GetInstance().GetPlugins()[0];
		Commit();
	}

	public IDictionary<ColumnKey, ColumnAccessor> Accessors
	{
		get
		{
			return 访问器表;
		}
	}

	public ColumnKey SelectedVariable
	{
		get
		{
			return 选中;
		}
		set
		{
			if (value == 选中)
				return;
			选中 = value;
			if (ObjectChanged != null)
				ObjectChanged(this, EventArgs.Empty);
		}
	}

	public ColumnKey GetKey()
	{
		return SelectedVariable;
	}

	public void SetKey(ColumnKey 键)
	{
		SelectedVariable = 键;
	}

	/// <summary>
	/// Takes the values now being edited as the committed ones.
	/// </summary>
	public void Commit()
	{
		foreach (KeyValuePair<ColumnKey, ColumnAccessor> 项 in 访问器表)
			已提交[项.Key] = new Dictionary<string, object>(((DictionaryDescriptor)项.Value).GetValues(), StringComparer.OrdinalIgnoreCase);
	}

	public IDictionary<string, object> GetCommitted(ColumnKey 键)
	{
		return 已提交[键];
	}

	/// <summary>
	/// Replaces a plug-in's values, both the edited and the committed ones.
	/// </summary>
	public void Load(ColumnKey 键, IDictionary<string, object> 值表)
	{
		DictionaryDescriptor 访问器 = (DictionaryDescriptor)访问器表[键];
		访问器.ResetState();
		foreach (KeyValuePair<string, object> 项 in 值表)
			访问器.SetItem(项.Key, 项.Value);
		已提交[键] = new Dictionary<string, object>(访问器.GetValues(), StringComparer.OrdinalIgnoreCase);
	}
}
