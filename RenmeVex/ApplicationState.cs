using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 纯文本目标类型
/// </summary>
public sealed class ApplicationState : ConfigGroup
{
	private ApplicationState()
	{
	}

	private static readonly ApplicationState 实例 = new ApplicationState();

	public override string Name
	{
		get
		{
			return Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117076913));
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
			return ImageResources.LoadRiskLow32();
		}
	}

	public override ConfigItem CreateDocument(string 名称)
	{
		// XmlContentFormat.GetFormatKind returns this type, so the document maps back to it.
		return new XmlContentFormat(名称);
	}

	public override SerializableItem CreateItem()
	{
		return new PlainTextEditor();
	}

	public override ControlHolderBase CreateView(SerializableItem 项, Control 控件)
	{
		return new TextSourceBinding((PlainTextEditor)项, (IEditorSurface)控件);
	}

	public static ApplicationState GetInstance()
	{
		return 实例;
	}
}
