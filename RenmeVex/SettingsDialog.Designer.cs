using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// 用户界面组件: the document's properties: its file (SetFileName, shown only), its notes address
/// (SetNotesUrl) and its download address (SetDownloadUrl); OK keeps the two addresses.
/// </summary>
public sealed partial class SettingsDialog
{
	private void InitializeComponent()
	{
		this.组件集合 = new System.ComponentModel.Container();
		this.文件名称 = new KryptonLabel();
		this.notesLabel = new KryptonLabel();
		this.downloadLabel = new KryptonLabel();
		this.fileTextBox = new KryptonTextBox();
		this.notesTextBox = new KryptonTextBox();
		this.downloadTextBox = new KryptonTextBox();
		this.okButton = new KryptonButton();
		this.cancelButton = new KryptonButton();
		this.文件名称.SetBounds(12, 15, 110, 20);
		this.fileTextBox.SetBounds(126, 12, 330, 20);
		this.fileTextBox.ReadOnly = true;
		this.notesLabel.SetBounds(12, 45, 110, 20);
		this.notesTextBox.SetBounds(126, 42, 330, 20);
		this.downloadLabel.SetBounds(12, 75, 110, 20);
		this.downloadTextBox.SetBounds(126, 72, 330, 20);
		this.okButton.SetBounds(270, 108, 90, 25);
		this.okButton.DialogResult = DialogResult.OK;
		this.cancelButton.SetBounds(366, 108, 90, 25);
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.AcceptButton = this.okButton;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new Size(468, 145);
		this.Controls.AddRange(new Control[] { this.文件名称, this.fileTextBox, this.notesLabel, this.notesTextBox, this.downloadLabel, this.downloadTextBox, this.okButton, this.cancelButton });
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
	}

	private void 语言变更(object sender, EventArgs e)
	{
		语言变更();
	}

	private void 语言变更()
	{
		Localizer 本地化 = Localizer.GetInstance();
		this.Text = 本地化.ResolveUIString("DOC_TITLE");
		this.文件名称.Values.Text = 本地化.ResolveUIString("DOC_FILE");
		this.notesLabel.Values.Text = 本地化.ResolveUIString("DOC_NOTES");
		this.downloadLabel.Values.Text = 本地化.ResolveUIString("DOC_DOWNLOAD");
		this.okButton.Values.Text = 本地化.ResolveUIString("DOC_OK");
		this.cancelButton.Values.Text = 本地化.ResolveUIString("REG_CANCEL");
	}

	public void SetFileName(string 文件)
	{
		this.fileTextBox.Text = 文件;
	}

	public string GetNotesUrl()
	{
		return this.notesTextBox.Text;
	}

	public void SetNotesUrl(string 地址)
	{
		this.notesTextBox.Text = 地址;
	}

	public string GetDownloadUrl()
	{
		return this.downloadTextBox.Text;
	}

	public void SetDownloadUrl(string 地址)
	{
		this.downloadTextBox.Text = 地址;
	}
}
