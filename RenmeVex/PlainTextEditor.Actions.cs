/// <summary>
/// The rest of PlainTextEditor: the actions that read, write and append the text, run through RunAction.
/// </summary>
public sealed partial class PlainTextEditor
{
	private sealed partial class TextGetState
	{
		public void Execute()
		{
			result = owner.文本源.Text;
		}
	}

	private sealed partial class TextSetState
	{
		public void Execute()
		{
			owner.文本源.Text = value;
		}
	}

	private sealed partial class AppendState
	{
		public void Execute()
		{
			owner.文本源.Text = owner.文本源.Text + text;
		}
	}
}
