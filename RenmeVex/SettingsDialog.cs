using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// 用户界面组件
/// </summary>
public sealed partial class SettingsDialog : KryptonForm
{
	private IContainer 组件集合 = null;
	private KryptonLabel downloadLabel;
	private KryptonLabel notesLabel;
	private KryptonLabel 文件名称;
	private KryptonTextBox downloadTextBox;
	private KryptonTextBox notesTextBox;
	private KryptonTextBox fileTextBox;
	private KryptonButton okButton;
	private KryptonButton cancelButton;

	/// <summary>
	/// 初始化用户界面组件
	/// </summary>
	public SettingsDialog()
	{
		InitializeComponent();

		// Subscribe, then apply the texts once, so the dialog starts in the current language.
		// Until Dispose removes it, the localizer keeps this form alive.
		Localizer.GetInstance( ).AddLanguageChangedHandler( new EventHandler<EventArgs>( 语言变更 ) );
		语言变更();
	}


	/// <summary>
	/// 释放资源
	/// </summary>
	/// <param name="需要释放">是否需要释放相关资源</param>
	protected override void Dispose( bool 需要释放 )
	{
		if ( 需要释放 )
		{
			// A new delegate for the same method and instance compares equal to the one added in
			// the constructor, so this removes it.
			Localizer.GetInstance( ).RemoveLanguageChangedHandler( new EventHandler<EventArgs>( 语言变更 ) );

			if ( this.组件集合 != null )
			{
				this.组件集合.Dispose( );
			}
		}

		base.Dispose( 需要释放 );
	}
}
