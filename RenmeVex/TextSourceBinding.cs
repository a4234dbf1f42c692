/// <summary>
/// Shows the plain-text target's text source in the plain-text pane.
/// </summary>
public sealed class TextSourceBinding : ControlHolderBase
{
	public TextSourceBinding(PlainTextEditor 文本, IEditorSurface 编辑器)
		: base(文本, 编辑器)
	{
		编辑器.Source = 文本.GetTextSource();
	}
}
