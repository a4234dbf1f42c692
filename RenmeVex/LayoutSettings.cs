using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// 文本布局设置类
/// </summary>
public sealed class LayoutSettings : ConfigItem
{
	private bool 含标题行;
	private LineTerminator 行终止符;
	private string 文本 = string.Empty;
	private List<int> columnWidths = new List<int>();
	private char 分隔符 = ',';
	private Encoding 编码 = Encoding.Default;
	private char saveSeparator = ',';
	private Encoding 文件编码 = Encoding.Default;

	/// <summary>
	/// 初始化文本布局设置
	/// </summary>
	public LayoutSettings(string 名称) : base(名称)
	{
	}

	/// <summary>
	/// Static initializers run in text order, and 架构位置 reads 命名空间, so these lines must stay in this
	/// order.
	/// </summary>
	private static string 格式版本 = StringTable.Lookup(-2117076739);
	private static string 命名空间 = string.Concat(AppConstants.InstallHelpFolder, StringTable.Lookup(-2117099080));
	private static string 架构位置 = string.Concat(命名空间, StringTable.Lookup(-2117076794));

	public override ConfigGroup FormatKind
	{
		get
		{
			return ProcessTarget.GetInstance();
		}
	}

	public string GetText()
	{
		return 文本;
	}

	public void SetText(string 值)
	{
		文本 = 值;
	}

	public bool GetHasHeader()
	{
		return 含标题行;
	}

	public void SetHasHeader(bool 值)
	{
		含标题行 = 值;
	}

	public List<int> GetColumnWidths()
	{
		return columnWidths;
	}

	public char GetSeparator()
	{
		return 分隔符;
	}

	public void SetSeparator(char 值)
	{
		分隔符 = 值;
	}

	public Encoding GetEncoding()
	{
		return 编码;
	}

	public void SetEncoding(Encoding 值)
	{
		编码 = 值;
	}

	public char GetSaveSeparator()
	{
		return saveSeparator;
	}

	public void SetSaveSeparator(char 值)
	{
		saveSeparator = 值;
	}

	public LineTerminator GetLineTerminator()
	{
		return 行终止符;
	}

	public void SetLineTerminator(LineTerminator 值)
	{
		行终止符 = 值;
	}

	public Encoding GetFileEncoding()
	{
		return 文件编码;
	}

	public void SetFileEncoding(Encoding 值)
	{
		文件编码 = 值;
	}

	/// <summary>
	/// The grid's names for the same settings: column widths, the open dialog's separator and
	/// encoding, the save dialog's separator (stored as saveSeparator), line end and encoding.
	/// </summary>
	public List<int> Widths
	{
		get { return columnWidths; }
	}

	public char OpenSeparator
	{
		get { return 分隔符; }
		set { 分隔符 = value; }
	}

	public Encoding OpenEncoding
	{
		get { return 编码; }
		set { 编码 = value; }
	}

	public char SaveSeparator
	{
		get { return saveSeparator; }
		set { saveSeparator = value; }
	}

	public LineTerminator SaveTerminator
	{
		get { return 行终止符; }
		set { 行终止符 = value; }
	}

	public Encoding SaveEncoding
	{
		get { return 文件编码; }
		set { 文件编码 = value; }
	}

	/// <summary>
	/// 从XML数据流读取设置
	/// </summary>
	public override void ReadFrom(Stream 流, ReadHandler 读取)
	{
		// The stream is rewound first, so it must support seeking.
		流.Seek(0L, SeekOrigin.Begin);
		XmlReaderSettings 读取设置 = new XmlReaderSettings();
		// Whitespace nodes are kept, so node values are read as written.
		读取设置.IgnoreWhitespace = false;
		XmlReader 读取器 = XmlReader.Create(流, 读取设置);
		XmlDocument 文档 = new XmlDocument();
		文档.Load(读取器);
		XmlNamespaceManager 命名空间管理器 = new XmlNamespaceManager(文档.NameTable);
		命名空间管理器.AddNamespace(StringTable.Lookup(-2117077037), 命名空间);

		XmlNode 文本节点 = 文档.SelectSingleNode(StringTable.Lookup(-2117099486), 命名空间管理器);
		// Each setting is reset to its default before its node is looked up, so a missing node
		// never keeps a value from an earlier load.
		文本 = string.Empty;
		if (文本节点 != null)
		{
			XmlAttribute 来源属性 = 文本节点.Attributes[StringTable.Lookup(-2117076977)];
			if (来源属性 != null)
			{
				// When the text node has a source attribute, the text lives in a separate stream
				// opened through the read handler. WriteTo stores it as UTF-8. The reader closes the
				// stream with it.
				Stream 内容流 = 读取(来源属性.Value);
				using (StreamReader 内容读取器 = new StreamReader(内容流))
				{
					文本 = 内容读取器.ReadToEnd();
				}
			}
			else if (文本节点.ChildNodes.Count > 0)
			{
				// Without the attribute, the first child must be a CDATA section; any other node
				// type throws InvalidCastException.
				XmlCDataSection 数据段 = (XmlCDataSection)文本节点.ChildNodes[0];
				文本 = 数据段.Data;
			}
		}

		含标题行 = false;
		XmlNode 标题节点 = 文档.SelectSingleNode(StringTable.Lookup(-2117099510), 命名空间管理器);
		if (标题节点 != null)
		{
			// Convert.ToBoolean accepts the "True" or "False" written by bool.ToString.
			含标题行 = Convert.ToBoolean(标题节点.InnerText);
		}

		columnWidths.Clear();
		XmlNode 列节点 = 文档.SelectSingleNode(StringTable.Lookup(-2117099419), 命名空间管理器);
		if (列节点 != null)
		{
			// Empty entries are dropped, so "3,,5" gives 3 and 5. Values outside the Int16 range
			// throw OverflowException.
			foreach (string 项 in 列节点.InnerText.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				columnWidths.Add(Convert.ToInt16(项));
			}
		}

		分隔符 = ',';
		XmlNode 分隔符节点 = 文档.SelectSingleNode(StringTable.Lookup(-2117099448), 命名空间管理器);
		if (分隔符节点 != null)
		{
			// The node text must be exactly one character, or Convert.ToChar throws
			// FormatException.
			分隔符 = Convert.ToChar(分隔符节点.InnerText);
		}

		编码 = Encoding.Default;
		XmlNode 编码节点 = 文档.SelectSingleNode(StringTable.Lookup(-2117099357), 命名空间管理器);
		if (编码节点 != null)
		{
			// Reads the WebName that WriteTo stores; an unknown name throws.
			编码 = Encoding.GetEncoding(编码节点.InnerText);
		}

		saveSeparator = ',';
		XmlNode 引号节点 = 文档.SelectSingleNode(StringTable.Lookup(-2117099364), 命名空间管理器);
		if (引号节点 != null)
		{
			saveSeparator = Convert.ToChar(引号节点.InnerText);
		}

		行终止符 = LineTerminator.CrLf;
		XmlNode 行尾节点 = 文档.SelectSingleNode(StringTable.Lookup(-2117099273), 命名空间管理器);
		if (行尾节点 != null)
		{
			// The parse is case-sensitive and throws on names that are not LineTerminator values;
			// WriteTo writes the enum's ToString.
			行终止符 = (LineTerminator)Enum.Parse(typeof(LineTerminator), 行尾节点.InnerText);
		}

		文件编码 = Encoding.Default;
		XmlNode 文件编码节点 = 文档.SelectSingleNode(StringTable.Lookup(-2117099218), 命名空间管理器);
		if (文件编码节点 != null)
		{
			文件编码 = Encoding.GetEncoding(文件编码节点.InnerText);
		}
	}

	/// <summary>
	/// 将设置写入XML数据流
	/// </summary>
	public override void WriteTo(Stream 流, StreamSaver 保存)
	{
		XmlDocument 文档 = new XmlDocument();
		XmlDeclaration 声明 = 文档.CreateXmlDeclaration(StringTable.Lookup(-2117076895), StringTable.Lookup(-2117076869), null);
		文档.AppendChild(声明);

		XmlElement 根元素 = 文档.CreateElement(StringTable.Lookup(-2117078065), 命名空间);
		文档.AppendChild(根元素);

		XmlAttribute 属性 = 文档.CreateAttribute(StringTable.Lookup(-2117076897), StringTable.Lookup(-2117076909), AppConstants.XmlInstanceNamespace);
		属性.Value = AppConstants.XmlSchemaNamespace;
		根元素.SetAttributeNode(属性);
		属性 = 文档.CreateAttribute(StringTable.Lookup(-2117076909), StringTable.Lookup(-2117076827), AppConstants.XmlSchemaNamespace);
		属性.Value = 命名空间 + StringTable.Lookup(-2117077050) + 架构位置;
		根元素.SetAttributeNode(属性);

		XmlElement 版本元素 = 文档.CreateElement(StringTable.Lookup(-2117076816), 命名空间);
		版本元素.AppendChild(文档.CreateTextNode(格式版本));
		根元素.AppendChild(版本元素);

		XmlElement 文本元素 = 文档.CreateElement(StringTable.Lookup(-2117099253), 命名空间);
		// Only a reference to the text is stored in the XML. The text itself goes to a separate
		// stream under the same name, always as UTF-8, whatever 编码 says.
		文本元素.SetAttribute(StringTable.Lookup(-2117076977), GetName() + StringTable.Lookup(-2117099239));
		根元素.AppendChild(文本元素);
		byte[] 字节 = Encoding.UTF8.GetBytes(文本);
		MemoryStream 内容流 = new MemoryStream(字节);
		保存(GetName() + StringTable.Lookup(-2117099239), 内容流);

		XmlElement 标题元素 = 文档.CreateElement(StringTable.Lookup(-2117099246), 命名空间);
		标题元素.AppendChild(文档.CreateTextNode(含标题行.ToString()));
		根元素.AppendChild(标题元素);

		XmlElement 列元素 = 文档.CreateElement(StringTable.Lookup(-2117099141), 命名空间);
		列元素.AppendChild(文档.CreateTextNode(string.Join(StringTable.Lookup(-2117099196), columnWidths.ConvertAll<string>(delegate(int 序号) { return Convert.ToString(序号); }).ToArray())));
		根元素.AppendChild(列元素);

		XmlElement 读取组元素 = 文档.CreateElement(StringTable.Lookup(-2117081621), 命名空间);
		根元素.AppendChild(读取组元素);
		XmlElement 分隔符元素 = 文档.CreateElement(StringTable.Lookup(-2117099172), 命名空间);
		// Single-character values are wrapped in CDATA so spaces and markup characters survive the
		// round trip.
		分隔符元素.AppendChild(文档.CreateCDataSection(分隔符.ToString()));
		读取组元素.AppendChild(分隔符元素);
		XmlElement 编码元素 = 文档.CreateElement(StringTable.Lookup(-2117099093), 命名空间);
		编码元素.AppendChild(文档.CreateTextNode(编码.WebName));
		读取组元素.AppendChild(编码元素);

		XmlElement 文件组元素 = 文档.CreateElement(StringTable.Lookup(-2117086490), 命名空间);
		根元素.AppendChild(文件组元素);
		XmlElement 引号元素 = 文档.CreateElement(StringTable.Lookup(-2117099172), 命名空间);
		引号元素.AppendChild(文档.CreateCDataSection(saveSeparator.ToString()));
		文件组元素.AppendChild(引号元素);
		XmlElement 行尾元素 = 文档.CreateElement(StringTable.Lookup(-2117092954), 命名空间);
		行尾元素.AppendChild(文档.CreateTextNode(行终止符.ToString()));
		文件组元素.AppendChild(行尾元素);
		XmlElement 文件编码元素 = 文档.CreateElement(StringTable.Lookup(-2117099093), 命名空间);
		文件编码元素.AppendChild(文档.CreateTextNode(文件编码.WebName));
		文件组元素.AppendChild(文件编码元素);

		文档.Save(流);
	}

	/// <summary>
	/// 重置文本
	/// </summary>
	public override void Reset()
	{
		// Only the text is cleared; the layout settings keep their values.
		文本 = string.Empty;
	}
}
