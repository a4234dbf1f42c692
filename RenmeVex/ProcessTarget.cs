using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 处理目标类型
/// </summary>
public sealed class ProcessTarget : ConfigGroup
{
	private ProcessTarget()
	{
	}

	/// <summary>
	/// This is the only instance, because the constructor is private.
	/// </summary>
	private static readonly ProcessTarget 实例 = new ProcessTarget();

	/// <summary>
	/// 获取名称
	/// </summary>
	public override string Name
	{
		get
		{
			// The name goes through the localizer, but the description does not.
			return Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117078065));
		}
	}

	/// <summary>
	/// 获取描述
	/// </summary>
	public override string Description
	{
		get
		{
			return StringTable.Lookup(-2117078079);
		}
	}

	/// <summary>
	/// 获取图标
	/// </summary>
	public override Image Image
	{
		get
		{
			return ImageResources.LoadRiskModerate32();
		}
	}

	public override ConfigItem CreateDocument(string 名称)
	{
		// LayoutSettings.FormatKind returns ProcessTarget.GetInstance(), so a document created here
		// maps back to this type.
		return new LayoutSettings(名称);
	}

	public override SerializableItem CreateItem()
	{
		return new CsvDocument();
	}

	public override ControlHolderBase CreateView(SerializableItem 项, Control 控件)
	{
		// Precondition: the item must be a CsvDocument and the control a ControlOwner; otherwise
		// the cast throws InvalidCastException.
		return new ControlCleanupGuard((CsvDocument)项, (ControlOwner)控件);
	}

	public static ProcessTarget GetInstance()
	{
		return 实例;
	}
}
