using System;

/// <summary>
/// The settings of one plug-in, as the settings panel and the plug-in's settings control see them.
/// </summary>
public abstract class ColumnAccessor
{
	/// <summary>
	/// Raised whenever a value changes; addUpdateDelegate subscribes to the same event.
	/// </summary>
	public event EventHandler DispatchObjectChanged;

	public void addUpdateDelegate(EventHandler 处理程序)
	{
		DispatchObjectChanged += 处理程序;
	}

	protected void RaiseObjectChanged()
	{
		if (DispatchObjectChanged != null)
			DispatchObjectChanged(this, EventArgs.Empty);
	}

	public abstract object GetItem(string 键);

	public abstract void SetItem(string 键, object 值);

	public abstract void ItemRemoved(string 键);

	/// <summary>
	/// Setting a key to null removes it.
	/// </summary>
	public object this[string 键]
	{
		get
		{
			return GetItem(键);
		}
		set
		{
			if (value == null)
				ItemRemoved(键);
			else
				SetItem(键, value);
		}
	}

	/// <summary>
	/// The text shown in the panel's preview box.
	/// </summary>
	public abstract string PreviewValue { get; }
}
