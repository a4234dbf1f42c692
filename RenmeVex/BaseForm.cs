using System;

/// <summary>
/// 用户界面组件
/// </summary>
public partial class BaseForm : ComponentFactory.Krypton.Toolkit.KryptonForm
{
	private EventHandler<ResultEventArgs> 结果回调;
	private HelpNavigator 帮助导航 = new HelpNavigator();

	/// <summary>
	/// 初始化用户界面组件
	/// </summary>
	public BaseForm()
	{
		// Order matters: the controls are created before 初始化界面 runs.
		this.InitializeComponent();
		this.初始化界面();
	}
}
