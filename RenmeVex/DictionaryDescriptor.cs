using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;

/// <summary>
/// Settings kept as named values, shown in a property grid as one property per value and previewed
/// as a connection string.
/// </summary>
public class DictionaryDescriptor : ColumnAccessor, ICustomTypeDescriptor
{
	private ValueTable 值表 = new ValueTable();

	public DictionaryDescriptor(string 提供程序)
	{
	}

	/// <summary>
	/// The raw values: changing them here raises no event.
	/// </summary>
	public ValueTable GetValues()
	{
		return 值表;
	}

	public override object GetItem(string 键)
	{
		return 值表[键];
	}

	public override void SetItem(string 键, object 值)
	{
		if (值 == null)
			值表.Remove(键);
		else
			值表[键] = 值;
		RaiseObjectChanged();
	}

	public override void RemoveItem(string 键)
	{
		值表.Remove(键);
		RaiseObjectChanged();
	}

	/// <summary>
	/// Resets one value: it goes back to unset.
	/// </summary>
	public virtual void ResetItem(string 键)
	{
		值表.Remove(键);
		RaiseObjectChanged();
	}

	public virtual void ResetState()
	{
		值表.Clear();
		RaiseObjectChanged();
	}

	public virtual bool IsComplete()
	{
		return true;
	}

	public virtual void Validate()
	{
		if (!IsComplete())
			throw new InvalidOperationException(Localizer.GetInstance().ResolveUIString("The settings are not complete."));
	}

	public virtual string GetConnectionString()
	{
		DbConnectionStringBuilder 生成器 = new DbConnectionStringBuilder();
		foreach (KeyValuePair<string, object> 项 in 值表)
			生成器[项.Key] = 项.Value;
		return 生成器.ConnectionString;
	}

	public override string PreviewValue
	{
		get
		{
			return GetConnectionString();
		}
	}

	/// <summary>
	/// One property per value, in key order.
	/// </summary>
	protected virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
	{
		List<string> 键列表 = new List<string>(值表.Keys);
		键列表.Sort(StringComparer.OrdinalIgnoreCase);
		List<PropertyDescriptor> 属性 = new List<PropertyDescriptor>();
		foreach (string 键 in 键列表)
			属性.Add(new DescriptorWrapper(键, 值表[键] == null ? typeof(string) : 值表[键].GetType()));
		return new PropertyDescriptorCollection(属性.ToArray());
	}

	PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
	{
		return GetProperties(attributes);
	}

	PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
	{
		return GetProperties(null);
	}

	AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
	string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
	string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
	TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
	EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
	PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
	object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
	EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }
	EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
	object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }

	/// <summary>
	/// Values by key, case-insensitive; a missing key reads as null.
	/// </summary>
	public sealed class ValueTable : Dictionary<string, object>
	{
		public ValueTable() : base(StringComparer.OrdinalIgnoreCase)
		{
		}

		public new object this[string 键]
		{
			get
			{
				object 值;
				TryGetValue(键, out 值);
				return 值;
			}
			set
			{
				base[键] = value;
			}
		}

		public bool ShouldSerialize(string 键)
		{
			return ContainsKey(键);
		}
	}
}
