using System;
using System.Windows.Forms;

/// <summary>
/// 用户界面组件: the registration dialogs' common part. A submitted account and code go to the
/// handlers added with it (MainForm passes them to LicenseManager); an empty or short entry is
/// refused before that, and a refused code leaves the dialog open.
/// </summary>
public partial class BaseForm
{
	private void InitializeComponent()
	{
		this.KeyPreview = true;
		this.KeyDown += new KeyEventHandler(this.OnHelpKeyDown);
	}

	private void 初始化界面()
	{
		帮助导航.RegisterTipGroup(this, ResourceKeys.PromptKey);
	}

	/// <summary>
	/// Adds a handler of submitted codes.
	/// </summary>
	public void it(EventHandler<ResultEventArgs> 处理)
	{
		结果回调 += 处理;
	}

	/// <summary>
	/// True when a handler accepted the code for the account; else tells the user why not.
	/// </summary>
	protected bool VerifyRegistration(string 账号, string 注册码)
	{
		账号 = 账号.Trim();
		注册码 = 注册码.Trim();
		if (账号.Length < 3 || 注册码.Replace("-", string.Empty).Length < 20)
		{
			MessageService.ShowError(Localizer.GetInstance().ResolveUIString("REG_CODE_MISSING"));
			return false;
		}
		ResultEventArgs 参数 = new ResultEventArgs(注册码, 账号);
		if (结果回调 != null)
		{
			结果回调(this, 参数);
		}
		if (!参数.GetHandled())
		{
			MessageService.ShowError(Localizer.GetInstance().ResolveUIString("REG_CODE_REFUSED"));
		}
		return 参数.GetHandled();
	}

	private void OnHelpKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyData == Keys.F1)
		{
			帮助导航.ShowHelp(HelpService.GetFocusedControl(this));
		}
	}
}
