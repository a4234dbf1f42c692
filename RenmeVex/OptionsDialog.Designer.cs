using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// 用户界面组件: the registration dialog of the settings menu: the licence state (jd) in the
/// group's heading, the account and code fields, Register and Cancel.
/// </summary>
public sealed partial class OptionsDialog
{
	private ViewMode 视图模式 = ViewMode.Trial;

	private void InitializeComponent()
	{
		this.组件集合 = new System.ComponentModel.Container();
		this.分组框 = new KryptonGroupBox();
		this.文件名称 = new KryptonLabel();
		this.文件位置 = new KryptonLabel();
		this.项目名称 = new KryptonTextBox();
		this.项目位置 = new KryptonTextBox();
		this.创建 = new KryptonButton();
		this.取消 = new KryptonButton();
		this.分组框.SetBounds(12, 12, 380, 110);
		this.文件名称.SetBounds(8, 12, 90, 20);
		this.项目名称.SetBounds(100, 12, 260, 20);
		this.项目名称.MaxLength = 255;
		this.文件位置.SetBounds(8, 42, 90, 20);
		this.项目位置.SetBounds(100, 42, 200, 20);
		this.项目位置.MaxLength = 50;
		this.分组框.Panel.Controls.AddRange(new Control[] { this.文件名称, this.项目名称, this.文件位置, this.项目位置 });
		this.创建.SetBounds(206, 132, 90, 25);
		this.创建.Click += new EventHandler(this.OnSubmitClick);
		this.取消.SetBounds(302, 132, 90, 25);
		this.取消.DialogResult = DialogResult.Cancel;
		this.AcceptButton = this.创建;
		this.CancelButton = this.取消;
		this.ClientSize = new Size(404, 169);
		this.Controls.AddRange(new Control[] { this.分组框, this.创建, this.取消 });
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
	}

	private void 语言变更(object sender, EventArgs e)
	{
		this.语言变更();
	}

	private void 语言变更()
	{
		Localizer 本地化 = Localizer.GetInstance();
		this.Text = 本地化.ResolveUIString("REG_TITLE");
		this.分组框.Values.Heading = 本地化.ResolveUIString("VIEW_" + 视图模式);
		this.文件名称.Values.Text = 本地化.ResolveUIString("REG_ACCOUNT");
		this.文件位置.Values.Text = 本地化.ResolveUIString("REG_CODE");
		this.创建.Values.Text = 本地化.ResolveUIString("REG_SUBMIT");
		this.取消.Values.Text = 本地化.ResolveUIString("REG_CANCEL");
	}

	/// <summary>
	/// Shows the licence state; a registered program takes no further code.
	/// </summary>
	public void jd(ViewMode 模式)
	{
		视图模式 = 模式;
		this.分组框.Enabled = 模式 != ViewMode.Registered;
		this.创建.Enabled = 模式 != ViewMode.Registered;
		this.语言变更();
	}

	private void OnSubmitClick(object sender, EventArgs e)
	{
		if (this.VerifyRegistration(this.项目名称.Text, this.项目位置.Text))
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
