using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// 用户界面组件: the document's properties: its file (im, shown only), its notes address (io) and
/// its download address (ip); OK keeps the two addresses.
/// </summary>
public sealed partial class SettingsDialog
{
	private void InitializeComponent()
	{
		this.组件集合 = new System.ComponentModel.Container();
		this.文件名称 = new KryptonLabel();
		this.文件类型 = new KryptonLabel();
		this.文件位置 = new KryptonLabel();
		this.对话框名称 = new KryptonTextBox();
		this.对话框类型 = new KryptonTextBox();
		this.对话框位置 = new KryptonTextBox();
		this.设计窗口 = new KryptonButton();
		this.查看源码 = new KryptonButton();
		this.文件名称.SetBounds(12, 15, 110, 20);
		this.对话框名称.SetBounds(126, 12, 330, 20);
		this.对话框名称.ReadOnly = true;
		this.文件类型.SetBounds(12, 45, 110, 20);
		this.对话框类型.SetBounds(126, 42, 330, 20);
		this.文件位置.SetBounds(12, 75, 110, 20);
		this.对话框位置.SetBounds(126, 72, 330, 20);
		this.设计窗口.SetBounds(270, 108, 90, 25);
		this.设计窗口.DialogResult = DialogResult.OK;
		this.查看源码.SetBounds(366, 108, 90, 25);
		this.查看源码.DialogResult = DialogResult.Cancel;
		this.AcceptButton = this.设计窗口;
		this.CancelButton = this.查看源码;
		this.ClientSize = new Size(468, 145);
		this.Controls.AddRange(new Control[] { this.文件名称, this.对话框名称, this.文件类型, this.对话框类型, this.文件位置, this.对话框位置, this.设计窗口, this.查看源码 });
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
		Localizer 本地化 = Localizer.获取事实();
		this.Text = 本地化.获取文本("DOC_TITLE");
		this.文件名称.Values.Text = 本地化.获取文本("DOC_FILE");
		this.文件类型.Values.Text = 本地化.获取文本("DOC_NOTES");
		this.文件位置.Values.Text = 本地化.获取文本("DOC_DOWNLOAD");
		this.设计窗口.Values.Text = 本地化.获取文本("DOC_OK");
		this.查看源码.Values.Text = 本地化.获取文本("REG_CANCEL");
	}

	public void im(string 文件)
	{
		this.对话框名称.Text = 文件;
	}

	public string io()
	{
		return this.对话框类型.Text;
	}

	public void io(string 地址)
	{
		this.对话框类型.Text = 地址;
	}

	public string ip()
	{
		return this.对话框位置.Text;
	}

	public void ip(string 地址)
	{
		this.对话框位置.Text = 地址;
	}
}
