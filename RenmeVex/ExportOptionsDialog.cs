using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Asks how a CSV file is read: its delimiter and its encoding. ExportOptionsForm adds the line end
/// for saving.
/// </summary>
public class ExportOptionsDialog : Form
{
	private ComboBox delimiterComboBox = new ComboBox();
	private ComboBox encodingComboBox = new ComboBox();
	protected Button okButton = new Button();
	private Button cancelButton = new Button();
	private static readonly string[] 分隔符名称 = { ",", ";", "Tab", "Space", "|" };
	private static readonly char[] 分隔符 = { ',', ';', '\t', ' ', '|' };

	public ExportOptionsDialog() : this(0)
	{
	}

	/// <summary>
	/// A subclass passes the height of the rows it adds under the encoding.
	/// </summary>
	protected ExportOptionsDialog(int 附加高度)
	{
		Text = Localizer.GetInstance().Translate("CSV Options");
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = MinimizeBox = ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		ClientSize = new Size(300, 110 + 附加高度);
		AddRow(Localizer.GetInstance().Translate("Delimiter:"), delimiterComboBox, 12);
		foreach (string 名称 in 分隔符名称)
			delimiterComboBox.Items.Add(名称.Length > 1 ? Localizer.GetInstance().Translate(名称) : 名称);
		delimiterComboBox.MaxLength = 5;
		AddRow(Localizer.GetInstance().Translate("Encoding:"), encodingComboBox, 42);
		encodingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		foreach (Encoding 编码 in new Encoding[] { Encoding.Default, Encoding.UTF8, Encoding.Unicode, Encoding.BigEndianUnicode, Encoding.UTF32, Encoding.ASCII })
			encodingComboBox.Items.Add(new EncodingHolder(编码));
		okButton.Text = Localizer.GetInstance().Translate("OK");
		okButton.DialogResult = DialogResult.OK;
		okButton.SetBounds(118, ClientSize.Height - 34, 80, 24);
		cancelButton.Text = Localizer.GetInstance().Translate("Cancel");
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.SetBounds(208, ClientSize.Height - 34, 80, 24);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
		delimiterComboBox.TextChanged += delegate { okButton.Enabled = delimiterComboBox.Text.Length > 0; };
	}

	protected void AddRow(string 标签文本, ComboBox 组合框, int y)
	{
		Label 标签 = new Label();
		标签.Text = 标签文本;
		标签.SetBounds(12, y + 3, 100, 20);
		组合框.SetBounds(118, y, 170, 21);
		Controls.Add(标签);
		Controls.Add(组合框);
	}

	public void SetDelimiter(char 值)
	{
		int 索引 = Array.IndexOf(分隔符, 值);
		if (索引 >= 0)
			delimiterComboBox.SelectedIndex = 索引;
		else
			delimiterComboBox.Text = 值.ToString();
	}

	/// <summary>
	/// A listed name gives its character; anything typed gives its first character.
	/// </summary>
	public char GetDelimiter()
	{
		int 索引 = delimiterComboBox.Items.IndexOf(delimiterComboBox.Text);
		if (索引 >= 0)
			return 分隔符[索引];
		return delimiterComboBox.Text.Length > 0 ? delimiterComboBox.Text[0] : ',';
	}

	public void SetEncoding(Encoding 值)
	{
		foreach (EncodingHolder 项 in encodingComboBox.Items)
		{
			if (项.GetEncoding().Equals(值))
			{
				encodingComboBox.SelectedItem = 项;
				return;
			}
		}
		encodingComboBox.SelectedIndex = encodingComboBox.Items.Add(new EncodingHolder(值));
	}

	public Encoding GetEncoding()
	{
		EncodingHolder 项 = encodingComboBox.SelectedItem as EncodingHolder;
		return 项 != null ? 项.GetEncoding() : Encoding.Default;
	}
}
