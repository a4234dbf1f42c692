using System.Drawing;

/// <summary>
/// 语言描述类: one language the program ships, as the language menu shows it. Its name is the
/// culture name of its language file (e.g. "en", "zh-CN").
/// </summary>
public sealed class ContextCommand
{
	private readonly string 名称;
	private readonly string 文本;
	private readonly string 描述;
	private readonly Bitmap 图标;

	public ContextCommand(string 名称, string 文本, string 描述, Bitmap 图标)
	{
		this.名称 = 名称;
		this.文本 = 文本;
		this.描述 = 描述;
		this.图标 = 图标;
	}

	public string GetName()
	{
		return 名称;
	}

	public string GetText()
	{
		return 文本;
	}

	public string GetDetail()
	{
		return 描述;
	}

	public Bitmap GetBitmap()
	{
		return 图标;
	}
}
