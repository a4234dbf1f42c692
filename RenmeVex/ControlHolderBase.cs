using System;

/// <summary>
/// Ties a target's item to the pane control that shows it, for as long as the target is chosen.
/// The target type creates it (ConfigGroup.CreateView); disposing it lets the control go.
/// </summary>
public abstract class ControlHolderBase : IDisposable
{
	private IGridHost 视图;

	protected ControlHolderBase(SerializableItem 项, IGridHost 视图)
	{
		this.视图 = 视图;
	}

	/// <summary>
	/// Stores the control's view state (widths, word wrap) into the target's document item.
	/// </summary>
	public void SaveView(ConfigItem 配置项)
	{
		if (视图 != null)
			视图.SaveLayout(配置项);
	}

	/// <summary>
	/// Gives the control back the view state stored in the target's document item.
	/// </summary>
	public void RestoreView(ConfigItem 配置项)
	{
		if (视图 != null)
			视图.RestoreLayout(配置项);
	}

	public virtual void Dispose()
	{
	}
}
