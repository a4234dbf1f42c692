using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 目标类型的基类：每个子类是一个单例（文本、CSV、对象、无）
/// </summary>
public abstract class ConfigGroup
{
	public abstract string Name { get; }

	public abstract string Description { get; }

	public abstract Image Image { get; }

	public abstract ConfigItem CreateDocument(string 名称);

	public abstract SerializableItem CreateItem();

	public abstract ControlHolderBase CreateView(SerializableItem 项, Control 控件);

	/// <summary>
	/// The name stored in the project document, by which ConfigStore.GetPackage finds the group again.
	/// </summary>
	public string GetTypeName()
	{
		return GetType().Name;
	}
}
