using System;

/// <summary>
/// The settings of one plug-in, as the settings panel and the plug-in's settings control see them.
/// </summary>
public abstract class ColumnAccessor
{
	/// <summary>
	/// Raised whenever a value changes; AddObjectChanged subscribes to the same event.
	/// </summary>
	public event EventHandler ObjectChanged;

	public void AddObjectChanged(EventHandler 处理程序)
	{
		ObjectChanged += 处理程序;
	}

	protected void RaiseObjectChanged()
	{
		if (ObjectChanged != null)
			ObjectChanged(this, EventArgs.Empty);
	}

	public abstract object GetItem(string 键);

	public abstract void SetItem(string 键, object 值);

	public abstract void RemoveItem(string 键);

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
				RemoveItem(键);
			else
				SetItem(键, value);
		}
	}

	/// <summary>
	/// The text shown in the panel's preview box.
	/// </summary>
	public abstract string PreviewValue { get; }
}
