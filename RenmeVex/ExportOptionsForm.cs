using System.Windows.Forms;

/// <summary>
/// Asks how a CSV file is saved: its separator, line end and encoding.
/// </summary>
public sealed class ExportOptionsForm : ExportOptionsDialog
{
	private ComboBox terminatorComboBox = new ComboBox();
	private static readonly LineTerminator[] 行尾 = { LineTerminator.CrLf, LineTerminator.Lf, LineTerminator.Cr, LineTerminator.Platform };

	public ExportOptionsForm() : base(30)
	{
		AddRow(Localizer.GetInstance().Translate("Line end:"), terminatorComboBox, 72);
		terminatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		foreach (string 名称 in new string[] { "Windows (CR LF)", "Unix (LF)", "Mac (CR)", "This system's" })
			terminatorComboBox.Items.Add(Localizer.GetInstance().Translate(名称));
		terminatorComboBox.SelectedIndex = 0;
	}

	public void SetSeparator(char 值)
	{
		SetDelimiter(值);
	}

	public char GetSeparator()
	{
		return GetDelimiter();
	}

	public void SetLineTerminator(LineTerminator 值)
	{
		terminatorComboBox.SelectedIndex = System.Array.IndexOf(行尾, 值);
	}

	public LineTerminator GetLineTerminator()
	{
		return 行尾[terminatorComboBox.SelectedIndex];
	}
}
