using System;
using System.IO;

public sealed class XmlContentFormat : ConfigItem
{
	private bool wordWrap;

	private string text = string.Empty;

	private static string formatName = StringTable.Lookup(-2117076739);

	private static string contentNamespace = AppConstants.InstallHelpFolder + StringTable.Lookup(-2117076745);

	private static string schemaFile = contentNamespace + StringTable.Lookup(-2117076794);

	public string Text
	{
		get
		{
			return text;
		}
		set
		{
			text = value;
		}
	}

	public bool WordWrap
	{
		get
		{
			return wordWrap;
		}
		set
		{
			wordWrap = value;
		}
	}

	public XmlContentFormat(string name)
		: base(name)
	{
	}

	public override ConfigGroup GetFormatKind()
	{
		return ApplicationState.GetInstance();
	}

	public override void Load(Stream stream, ReadHandler openPart)
	{
		// The stream may already have been read, so it is rewound before parsing.
		stream.Seek(0L, SeekOrigin.Begin);
		System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
		// With the resolver cleared, loading does not fetch external DTDs or entities that the
		// stream refers to.
		xmlDocument.XmlResolver = null;
		xmlDocument.Load(stream);
		System.Xml.XmlNamespaceManager xmlNamespaceManager = new System.Xml.XmlNamespaceManager(xmlDocument.NameTable);
		xmlNamespaceManager.AddNamespace(StringTable.Lookup(-2117077037), contentNamespace);
		System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode(StringTable.Lookup(-2117076950), xmlNamespaceManager);
		// Text and word wrap are reset before reading, so a document without these nodes loads as
		// empty text and wrap off rather than keeping earlier values.
		text = string.Empty;
		if (xmlNode != null)
		{
			System.Xml.XmlAttribute xmlAttribute = xmlNode.Attributes[StringTable.Lookup(-2117076977)];
			// A reference attribute takes precedence: the text comes from the named part through
			// the handler, and inline CDATA is read only when that attribute is absent.
			if (xmlAttribute != null)
			{
				Stream partStream = openPart.Invoke(xmlAttribute.Value);
				using (StreamReader streamReader = new StreamReader(partStream))
				{
					text = streamReader.ReadToEnd();
				}
			}
			else if (xmlNode.ChildNodes.Count > 0)
			{
				// The first child must be a CDATA section; any other node type makes this cast
				// throw.
				System.Xml.XmlCDataSection xmlCDataSection = (System.Xml.XmlCDataSection)xmlNode.ChildNodes[0];
				text = xmlCDataSection.Data;
			}
		}
		wordWrap = false;
		System.Xml.XmlNode xmlNode2 = xmlDocument.SelectSingleNode(StringTable.Lookup(-2117076992), xmlNamespaceManager);
		if (xmlNode2 != null)
		{
			// Convert.ToBoolean accepts only "True" or "False" in any case and throws on other
			// text, matching what Save writes with bool.ToString().
			wordWrap = Convert.ToBoolean(xmlNode2.InnerText);
		}
	}

	public override void Save(Stream stream, StreamSaver savePart)
	{
		System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
		System.Xml.XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration(StringTable.Lookup(-2117076895), StringTable.Lookup(-2117076869), null);
		xmlDocument.AppendChild(xmlDeclaration);
		System.Xml.XmlElement xmlElement = xmlDocument.CreateElement(StringTable.Lookup(-2117076913), contentNamespace);
		xmlDocument.AppendChild(xmlElement);
		System.Xml.XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(StringTable.Lookup(-2117076897), StringTable.Lookup(-2117076909), AppConstants.XmlInstanceNamespace);
		xmlAttribute.Value = AppConstants.XmlSchemaNamespace;
		xmlElement.SetAttributeNode(xmlAttribute);
		xmlAttribute = xmlDocument.CreateAttribute(StringTable.Lookup(-2117076909), StringTable.Lookup(-2117076827), AppConstants.XmlSchemaNamespace);
		xmlAttribute.Value = contentNamespace + StringTable.Lookup(-2117077050) + schemaFile;
		xmlElement.SetAttributeNode(xmlAttribute);
		System.Xml.XmlElement xmlElement2 = xmlDocument.CreateElement(StringTable.Lookup(-2117076816), contentNamespace);
		xmlElement2.AppendChild(xmlDocument.CreateTextNode(formatName));
		xmlElement.AppendChild(xmlElement2);
		System.Xml.XmlElement xmlElement3 = xmlDocument.CreateElement(StringTable.Lookup(-2117076858), contentNamespace);
		// The attribute value and the part name passed to savePart below are built the same way,
		// so Load can find the part again through this attribute.
		xmlElement3.SetAttribute(StringTable.Lookup(-2117076977), GetName() + StringTable.Lookup(-2117076837));
		xmlElement.AppendChild(xmlElement3);
		// The text is written as a separate UTF-8 part rather than inline in the XML.
		byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text);
		MemoryStream memoryStream = new MemoryStream(bytes);
		savePart.Invoke(GetName() + StringTable.Lookup(-2117076837), memoryStream);
		System.Xml.XmlElement xmlElement4 = xmlDocument.CreateElement(StringTable.Lookup(-2117076756), contentNamespace);
		xmlElement4.AppendChild(xmlDocument.CreateTextNode(wordWrap.ToString()));
		xmlElement.AppendChild(xmlElement4);
		xmlDocument.Save(stream);
	}

	/// <summary>
	/// Only the text is cleared; the word-wrap setting keeps its value.
	/// </summary>
	public override void Reset()
	{
		text = string.Empty;
	}
}
