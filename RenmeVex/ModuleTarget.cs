using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 模块目标类型
/// </summary>
public sealed class ModuleTarget : ConfigGroup
{
	private ModuleTarget()
	{
	}

	/// <summary>
	/// This is the only instance, because the constructor is private.
	/// </summary>
	private static readonly ModuleTarget 实例 = new ModuleTarget();

	/// <summary>
	/// 获取名称
	/// </summary>
	public override string Name
	{
		get
		{
			return StringTable.Lookup(-2117084263);
		}
	}

	/// <summary>
	/// 获取描述
	/// </summary>
	public override string Description
	{
		get
		{
			return StringTable.Lookup(-2117091369);
		}
	}

	/// <summary>
	/// 获取图标
	/// </summary>
	public override Image Image
	{
		get
		{
			return ImageResources.LoadRiskRare32();
		}
	}

	public override ConfigItem CreateDocument(string 名称)
	{
		// Creates the ReportContext document that belongs to this target type.
		return new ReportContext(名称);
	}

	public override SerializableItem CreateItem()
	{
		return new ReportTemplate();
	}

	public override ControlHolderBase CreateView(SerializableItem 项, Control 控件)
	{
		// Precondition: the item must be a ReportTemplate and the control a ProjectHost; otherwise
		// the cast throws InvalidCastException.
		return new ProjectRegistration((ReportTemplate)项, (ProjectHost)控件);
	}

	public static ModuleTarget GetInstance()
	{
		return 实例;
	}
}
