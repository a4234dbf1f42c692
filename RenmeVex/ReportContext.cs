using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// The settings target's part of the project document: the chosen plug-in and each plug-in's values.
/// </summary>
public sealed class ReportContext : ConfigItem
{
	private string 插件名 = string.Empty;
	private Dictionary<string, Dictionary<string, object>> 插件值 = new Dictionary<string, Dictionary<string, object>>();

	public ReportContext(string 名称) : base(名称)
	{
	}

	public override ConfigGroup GetFormatKind()
	{
		return ModuleTarget.GetInstance();
	}

	public string GetPluginName()
	{
		return 插件名;
	}

	public void SetPluginName(string 值)
	{
		插件名 = 值;
	}

	/// <summary>
	/// A plug-in's values; empty when none were stored for it.
	/// </summary>
	public IDictionary<string, object> GetValues(string 插件)
	{
		Dictionary<string, object> 值表;
		if (!插件值.TryGetValue(插件, out 值表))
			值表 = new Dictionary<string, object>();
		return 值表;
	}

	public void SetValues(string 插件, IDictionary<string, object> 值表)
	{
		插件值[插件] = new Dictionary<string, object>(值表);
	}

	/// <summary>
	/// Values are strings or booleans; the type is written beside each value.
	/// </summary>
	public override void Load(Stream stream, ReadHandler openPart)
	{
		插件名 = string.Empty;
		插件值.Clear();
		stream.Seek(0L, SeekOrigin.Begin);
		if (stream.Length == 0)
			return;
		XmlDocument 文档 = new XmlDocument();
		文档.XmlResolver = null;
		文档.Load(stream);
		插件名 = 文档.DocumentElement.GetAttribute("plugin");
		foreach (XmlElement 插件 in 文档.DocumentElement.SelectNodes("Plugin"))
		{
			Dictionary<string, object> 值表 = new Dictionary<string, object>();
			foreach (XmlElement 值 in 插件.SelectNodes("Value"))
				值表[值.GetAttribute("key")] = 值.GetAttribute("type") == "bool" ? (object)Convert.ToBoolean(值.InnerText) : 值.InnerText;
			插件值[插件.GetAttribute("name")] = 值表;
		}
	}

	public override void Save(Stream stream, StreamSaver savePart)
	{
		XmlDocument 文档 = new XmlDocument();
		文档.AppendChild(文档.CreateXmlDeclaration("1.0", "utf-8", null));
		XmlElement 根 = 文档.CreateElement("Settings");
		根.SetAttribute("plugin", 插件名);
		文档.AppendChild(根);
		foreach (KeyValuePair<string, Dictionary<string, object>> 插件 in 插件值)
		{
			XmlElement 插件元素 = 文档.CreateElement("Plugin");
			插件元素.SetAttribute("name", 插件.Key);
			foreach (KeyValuePair<string, object> 值 in 插件.Value)
			{
				XmlElement 值元素 = 文档.CreateElement("Value");
				值元素.SetAttribute("key", 值.Key);
				值元素.SetAttribute("type", 值.Value is bool ? "bool" : "string");
				值元素.InnerText = Convert.ToString(值.Value);
				插件元素.AppendChild(值元素);
			}
			根.AppendChild(插件元素);
		}
		文档.Save(stream);
	}

	public override void Reset()
	{
		插件名 = string.Empty;
		插件值.Clear();
	}
}
