using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// 用户界面组件
/// </summary>
public sealed partial class OptionsDialog : BaseForm
{
	private IContainer 组件集合 = null;
	private KryptonLabel 文件名称;
	private KryptonLabel 文件位置;
	private KryptonTextBox 项目名称;
	private KryptonTextBox 项目位置;
	private KryptonGroupBox 分组框;
	private KryptonButton 创建;
	private KryptonButton 取消;

	/// <summary>
	/// 初始化用户界面组件
	/// </summary>
	public OptionsDialog()
	{
		this.InitializeComponent();

		// Subscribe, then apply once, so the texts match the current language from the start. This
		// must come after InitializeComponent.
		Localizer.GetInstance( ).AddLanguageChangedHandler( new EventHandler<EventArgs>( 语言变更 ) );
		this.语言变更();
	}


	/// <summary>
	/// 释放资源
	/// </summary>
	/// <param name="需要释放">是否需要释放相关资源</param>
	protected override void Dispose( bool 需要释放 )
	{
		if ( 需要释放 )
		{
			// Removing an equal delegate detaches the handler. Without this, the localizer keeps
			// the disposed dialog reachable.
			Localizer.GetInstance( ).RemoveLanguageChangedHandler( new EventHandler<EventArgs>( 语言变更 ) );
			if ( 组件集合 != null )
			{
				组件集合.Dispose( );
			}
		}

		base.Dispose( 需要释放 );
	}
}
