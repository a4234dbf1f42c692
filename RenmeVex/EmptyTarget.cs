using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 空目标类型：窗格不显示任何内容
/// </summary>
public sealed class EmptyTarget : ConfigGroup
{
	private EmptyTarget()
	{
	}

	private static readonly EmptyTarget 实例 = new EmptyTarget();

	public override string Name
	{
		get
		{
			return Localizer.GetInstance().ResolveUIString("None");
		}
	}

	public override string Description
	{
		get
		{
			return Name;
		}
	}

	public override Image Image
	{
		get
		{
			return ImageResources.LoadRiskRemote32();
		}
	}

	public override ConfigItem CreateDocument(string 名称)
	{
		return new EmptyContent(名称);
	}

	public override SerializableItem CreateItem()
	{
		return new ConfigArgument();
	}

	public override ControlHolderBase CreateView(SerializableItem 项, Control 控件)
	{
		// The empty target has no pane control; MainForm hands over null.
		return new ForwardingEntry((ConfigArgument)项);
	}

	public static EmptyTarget GetInstance()
	{
		return 实例;
	}
}
