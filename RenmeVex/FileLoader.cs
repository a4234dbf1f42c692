using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Reads a text file into the plain-text pane, finding its encoding: a byte order mark, else UTF-8 when
/// the bytes are valid UTF-8, else the system's default code page (Latin-1 where that is UTF-8).
/// The owner form is not needed: the editor's caller shows the busy cursor (BusyStarted/BusyEnded).
/// </summary>
public sealed class FileLoader
{
	private IEditorSurface 编辑器;
	private Stream 流;

	public FileLoader(Form 所有者, IEditorSurface 编辑器, Stream 流)
	{
		this.编辑器 = 编辑器;
		this.流 = 流;
	}

	public void Unpack()
	{
		编辑器.Source.Text = ReadText(流);
	}

	/// <summary>
	/// Reads the whole stream and decodes it as Decode does.
	/// </summary>
	public static string ReadText(Stream 流)
	{
		MemoryStream 缓冲 = new MemoryStream();
		流.CopyTo(缓冲);
		return Decode(缓冲.ToArray());
	}

	public static string Decode(byte[] 字节)
	{
		Encoding 编码 = null;
		if (字节.Length >= 3 && 字节[0] == 0xEF && 字节[1] == 0xBB && 字节[2] == 0xBF)
			编码 = Encoding.UTF8;
		else if (字节.Length >= 2 && 字节[0] == 0xFF && 字节[1] == 0xFE)
			编码 = Encoding.Unicode;
		else if (字节.Length >= 2 && 字节[0] == 0xFE && 字节[1] == 0xFF)
			编码 = Encoding.BigEndianUnicode;
		if (编码 != null)
		{
			int 标记长度 = 编码.GetPreamble().Length;
			return 编码.GetString(字节, 标记长度, 字节.Length - 标记长度);
		}
		try
		{
			return new UTF8Encoding(false, true).GetString(字节);
		}
		catch (DecoderFallbackException)
		{
			// Where the default is UTF-8 itself (Mono), Latin-1 reads any byte.
			return (Encoding.Default.CodePage == 65001 ? Encoding.GetEncoding(28591) : Encoding.Default).GetString(字节);
		}
	}
}
