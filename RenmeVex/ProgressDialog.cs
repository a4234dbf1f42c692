using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// 进度对话框
/// </summary>
public sealed class ProgressDialog : Form
{
	private IContainer 组件集合;
	private ProgressBar 进度条;
	private KryptonLabel 提示标签;
	private KryptonButton 取消按钮;

	/// <summary>
	/// 初始化进度对话框
	/// </summary>
	public ProgressDialog()
	{
		InitializeComponent();

		Localizer.GetInstance().AddLanguageChangedHandler(new EventHandler<EventArgs>(语言变更));
		语言变更();
	}

	private void 语言变更(object sender, EventArgs e)
	{
		语言变更();
	}

	private void 语言变更()
	{
		this.Text = Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117092560));
		提示标签.Text = Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117092582));
		取消按钮.Text = Localizer.GetInstance().ResolveUIString(StringTable.Lookup(-2117078873));
	}

	/// <summary>
	/// 获取进度
	/// </summary>
	public decimal GetProgress()
	{
		// The bar runs from 0 to 1000, so progress is a percentage with one decimal place; a bar
		// value of 425 reads as 42.5.
		return (decimal)进度条.Value / 10;
	}

	/// <summary>
	/// 设置进度
	/// </summary>
	public void SetProgress(decimal 进度)
	{
		// Convert.ToInt32 rounds half to even: 42.55 becomes 425.5, which becomes 426. Values
		// outside 0 to 100 make the ProgressBar throw ArgumentOutOfRangeException.
		进度条.Value = Convert.ToInt32(进度 * 10m);
	}

	private void 取消按钮_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// 释放资源
	/// </summary>
	/// <param name="需要释放">是否需要释放相关资源</param>
	protected override void Dispose(bool 需要释放)
	{
		if (需要释放)
		{
			// An equal delegate removes the (object, EventArgs) handler added in the constructor.
			Localizer.GetInstance().RemoveLanguageChangedHandler(new EventHandler<EventArgs>(语言变更));
			if (组件集合 != null)
			{
				组件集合.Dispose();
			}
		}
		base.Dispose(需要释放);
	}

	private void InitializeComponent()
	{
		this.进度条 = new ProgressBar();
		this.提示标签 = new KryptonLabel();
		this.取消按钮 = new KryptonButton();
		this.SuspendLayout();
		// 
		// 进度条
		// 
		this.进度条.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.进度条.Location = new Point(12, 38);
		this.进度条.Maximum = 1000;
		this.进度条.Name = StringTable.Lookup(-2117092488);
		this.进度条.Size = new Size(276, 23);
		this.进度条.Step = 1;
		this.进度条.TabIndex = 0;
		// 
		// 提示标签
		// 
		this.提示标签.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.提示标签.AutoSize = false;
		this.提示标签.Location = new Point(12, 12);
		this.提示标签.Name = StringTable.Lookup(-2117087367);
		this.提示标签.Size = new Size(276, 20);
		this.提示标签.TabIndex = 1;
		this.提示标签.Values.Text = StringTable.Lookup(-2117092534);
		// 
		// 取消按钮
		// 
		this.取消按钮.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.取消按钮.DialogResult = DialogResult.Cancel;
		this.取消按钮.Location = new Point(198, 67);
		this.取消按钮.Name = StringTable.Lookup(-2117078684);
		this.取消按钮.Size = new Size(90, 25);
		this.取消按钮.TabIndex = 2;
		this.取消按钮.Values.Text = StringTable.Lookup(-2117078873);
		this.取消按钮.Click += new EventHandler(this.取消按钮_Click);
		// 
		// ProgressDialog
		// 
		this.AcceptButton = this.取消按钮;
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.FromArgb(240, 240, 240);
		this.CancelButton = this.取消按钮;
		this.ClientSize = new Size(300, 104);
		this.Controls.Add(this.取消按钮);
		this.Controls.Add(this.提示标签);
		this.Controls.Add(this.进度条);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringTable.Lookup(-2117092448);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
		this.Text = StringTable.Lookup(-2117092467);
		this.ResumeLayout(false);
	}
}
