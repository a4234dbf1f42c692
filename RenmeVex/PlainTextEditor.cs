using System;
using QWhale.Editor.TextSource;
using Lantevex.RenmeVex.UserCodeInterface;

/// <summary>
/// 纯文本内容类
/// </summary>
public sealed partial class PlainTextEditor : SerializableItem, IPlainText
{
	private TextSourceLines 行集合;
	private ITextSource 文本源 = new TextSource();

	/// <summary>
	/// 初始化纯文本内容
	/// </summary>
	public PlainTextEditor()
	{
		行集合 = new TextSourceLines(文本源);
		// Action requests raised by the line collection are forwarded as this object's own
		// requests, so subscribers see both kinds.
		行集合.AddActionRequested(new EventHandler<ActionEventArgs>(行集合_请求操作));
	}

	public ITextSource GetTextSource()
	{
		return 文本源;
	}

	/// <summary>
	/// Requires an XmlContentFormat; any other ConfigItem throws InvalidCastException. LoadFrom has
	/// the same rule.
	/// </summary>
	internal override void SaveTo(ConfigItem 配置项)
	{
		((XmlContentFormat)配置项).Text = Text;
	}

	internal override void LoadFrom(ConfigItem 配置项)
	{
		Text = ((XmlContentFormat)配置项).Text;
	}

	internal override bool IsEmpty()
	{
		return 文本源.Text == string.Empty;
	}

	internal override Type GetInterfaceType()
	{
		return typeof(IPlainText);
	}

	/// <summary>
	/// 获取或设置文本
	/// </summary>
	public string Text
	{
		get
		{
			// Reads, writes, appends and clears all go through RunAction with a small state
			// object; new members that touch 文本源 should follow the same path.
			TextGetState 状态 = new TextGetState();
			状态.owner = this;
			// Starts empty, so the getter returns an empty string rather than null when the action
			// assigns nothing.
			状态.result = string.Empty;
			RunAction(new Action(状态.Execute));
			return 状态.result;
		}
		set
		{
			TextSetState 状态 = new TextSetState();
			状态.value = value;
			状态.owner = this;
			RunAction(new Action(状态.Execute));
		}
	}

	/// <summary>
	/// 获取文本行
	/// </summary>
	public IPlainTextLines Lines
	{
		get
		{
			return 行集合;
		}
	}

	public void AppendText(string 文本)
	{
		AppendState 状态 = new AppendState();
		状态.text = 文本;
		状态.owner = this;
		RunAction(new Action(状态.Execute));
	}

	public void Clear()
	{
		RunAction(new Action(清空));
	}

	private void 行集合_请求操作(object sender, ActionEventArgs e)
	{
		RaiseActionRequested(e);
	}

	private void 清空()
	{
		文本源.Clear();
	}

	private sealed partial class TextGetState
	{
		public string result;
		public PlainTextEditor owner;
	}

	private sealed partial class TextSetState
	{
		public PlainTextEditor owner;
		public string value;
	}

	private sealed partial class AppendState
	{
		public PlainTextEditor owner;
		public string text;
	}
}
