using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 启动画面: the splash StartupApplication shows while the main window is built, with the
/// program's name and version, a status line and a detail line. The setters may be called from
/// another thread than the splash's own.
/// </summary>
public sealed class AboutForm : Form
{
	private readonly Label 状态标签 = new Label();
	private readonly Label 消息标签 = new Label();

	public AboutForm()
	{
		PictureBox 图标 = new PictureBox();
		图标.Image = ImageResources.LoadRenmeVex64Transp();
		图标.SetBounds(20, 20, 64, 64);
		Label 名称标签 = new Label();
		名称标签.Text = Application.ProductName;
		名称标签.Font = new Font(FontFamily.GenericSansSerif, 20f);
		名称标签.SetBounds(100, 24, 300, 40);
		Label 版本标签 = new Label();
		版本标签.Text = string.Format(Localizer.GetInstance().ResolveUIString("AboutAppVersion"), Application.ProductVersion);
		版本标签.ForeColor = Color.Gray;
		版本标签.SetBounds(102, 64, 300, 20);
		状态标签.SetBounds(20, 110, 380, 20);
		消息标签.SetBounds(20, 132, 380, 40);
		消息标签.ForeColor = Color.FromArgb(30, 57, 91);
		Controls.AddRange(new Control[] { 图标, 名称标签, 版本标签, 状态标签, 消息标签 });
		BackColor = Color.White;
		ClientSize = new Size(420, 180);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		ControlBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = Application.ProductName;
	}

	public void SetStatusText(string text)
	{
		SetLabelText(状态标签, text);
	}

	public void SetMessageText(string text)
	{
		SetLabelText(消息标签, text);
	}

	private void SetLabelText(Label label, string text)
	{
		if (InvokeRequired)
		{
			// Not waited for: the splash thread may itself be waiting for the caller.
			BeginInvoke(new Action<Label, string>(SetLabelText), label, text);
			return;
		}
		label.Text = text;
		// When the splash shares the thread that builds the main window (as under Mono), only this
		// lets it paint.
		Application.DoEvents();
	}
}
