using System.IO;

/// <summary>
/// The empty target's part of the project document: it has no content.
/// </summary>
public sealed class EmptyContent : ConfigItem
{
	public EmptyContent(string 名称) : base(名称)
	{
	}

	public override ConfigGroup GetFormatKind()
	{
		return EmptyTarget.GetInstance();
	}

	public override void Load(Stream stream, ReadHandler openPart)
	{
	}

	public override void Save(Stream stream, StreamSaver savePart)
	{
	}

	public override void Reset()
	{
	}
}
