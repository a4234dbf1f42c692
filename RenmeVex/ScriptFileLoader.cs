using System.IO;
using System.Windows.Forms;

/// <summary>
/// Reads a script file into the script editor, with the encoding FileLoader finds (the owner form is not needed).
/// </summary>
public sealed class ScriptFileLoader
{
	private FindReplaceEditor 编辑器;
	private Stream 流;

	public ScriptFileLoader(Form 所有者, FindReplaceEditor 编辑器, Stream 流)
	{
		this.编辑器 = 编辑器;
		this.流 = 流;
	}

	public void Unpack()
	{
		编辑器.Document.Text = FileLoader.ReadText(流);
	}
}
