using System.IO;

/// <summary>
/// 配置项的基类：一个目标类型在项目文档中保存的内容
/// </summary>
/// <remarks>Each contract member stands under two names (Load/ReadFrom, Save/WriteTo, GetFormatKind/FormatKind);
/// a subclass overrides one of each pair and the other forwards to it.</remarks>
public abstract class ConfigItem
{
	private string 名称;
	private string 种类;
	private string 条目名;

	protected ConfigItem(string 名称)
	{
		this.名称 = 名称;
		种类 = 名称;
	}

	public string GetName()
	{
		return 名称;
	}

	public string GetKind()
	{
		return 种类;
	}

	public void SetKind(string 值)
	{
		种类 = 值;
	}

	/// <summary>
	/// Unless set, the entry name is the kind plus the fixed suffix that ProjectDocument assumes.
	/// </summary>
	public string GetEntryName()
	{
		return 条目名 ?? 种类 + StringTable.Lookup(-2117077026);
	}

	public void SetEntryName(string 值)
	{
		条目名 = 值;
	}

	public virtual bool Prepare()
	{
		return true;
	}

	public ConfigGroup GetGroup()
	{
		return GetFormatKind();
	}

	public virtual ConfigGroup GetFormatKind()
	{
		return FormatKind;
	}

	public virtual ConfigGroup FormatKind
	{
		get { return GetFormatKind(); }
	}

	public virtual void Load(Stream stream, ReadHandler openPart)
	{
		ReadFrom(stream, openPart);
	}

	public virtual void ReadFrom(Stream stream, ReadHandler openPart)
	{
		Load(stream, openPart);
	}

	public virtual void Save(Stream stream, StreamSaver savePart)
	{
		WriteTo(stream, savePart);
	}

	public virtual void WriteTo(Stream stream, StreamSaver savePart)
	{
		Save(stream, savePart);
	}

	public abstract void Reset();
}
