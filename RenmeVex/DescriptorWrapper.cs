using System;
using System.ComponentModel;

/// <summary>
/// A settings property: either one value of a DictionaryDescriptor, or another descriptor wrapped so its
/// attributes, read-only state and converter can be changed.
/// </summary>
public sealed class DescriptorWrapper : PropertyDescriptor
{
	private PropertyDescriptor 内部;
	private Type 类型;
	private ShouldSerializeCallback 只读判断;
	private bool? 只读;
	private Type 转换器类型;

	public DescriptorWrapper(string 名称, Type 类型)
		: base(名称, null)
	{
		this.类型 = 类型;
	}

	public DescriptorWrapper(PropertyDescriptor 内部)
		: this(内部, null)
	{
	}

	public DescriptorWrapper(PropertyDescriptor 内部, Attribute[] 特性)
		: base(内部, 特性)
	{
		this.内部 = 内部;
		类型 = 内部.PropertyType;
	}

	public void SetReadOnlyEvaluator(ShouldSerializeCallback 判断)
	{
		只读判断 = 判断;
	}

	public void SetIsReadOnly(bool 值)
	{
		只读 = 值;
	}

	public void SetConverter(Type 转换器)
	{
		转换器类型 = 转换器;
	}

	public override Type ComponentType
	{
		get { return 内部 != null ? 内部.ComponentType : typeof(DictionaryDescriptor); }
	}

	public override Type PropertyType
	{
		get { return 类型; }
	}

	/// <summary>
	/// An explicit setting wins, then the evaluator, then the ReadOnly attribute.
	/// </summary>
	public override bool IsReadOnly
	{
		get
		{
			if (只读.HasValue)
				return 只读.Value;
			if (只读判断 != null)
				return 只读判断(this);
			return ReadOnlyAttribute.Yes.Equals(Attributes[typeof(ReadOnlyAttribute)]) || (内部 != null && 内部.IsReadOnly);
		}
	}

	public override TypeConverter Converter
	{
		get { return 转换器类型 != null ? (TypeConverter)Activator.CreateInstance(转换器类型) : base.Converter; }
	}

	public override object GetValue(object component)
	{
		return 内部 != null ? 内部.GetValue(component) : ((DictionaryDescriptor)component).GetItem(Name);
	}

	public override void SetValue(object component, object value)
	{
		if (内部 != null)
			内部.SetValue(component, value);
		else
			((DictionaryDescriptor)component).SetItem(Name, value);
		OnValueChanged(component, EventArgs.Empty);
	}

	public override bool CanResetValue(object component)
	{
		return 内部 != null ? 内部.CanResetValue(component) : ShouldSerializeValue(component);
	}

	public override void ResetValue(object component)
	{
		if (内部 != null)
			内部.ResetValue(component);
		else
			((DictionaryDescriptor)component).ResetItem(Name);
		OnValueChanged(component, EventArgs.Empty);
	}

	public override bool ShouldSerializeValue(object component)
	{
		return 内部 != null ? 内部.ShouldSerializeValue(component) : ((DictionaryDescriptor)component).GetValues().ShouldSerialize(Name);
	}
}
