using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 查找对话框：modeless, shared by the editors; Init binds it to the editor that shows it.
/// </summary>
public class FindDialog : Form, FindCriteria
{
	private IEditorHost 宿主;
	private string 标题;
	protected TextBox findTextBox = new TextBox();
	protected Button findNextButton = new Button();
	protected CheckBox matchCaseCheckBox = new CheckBox();
	protected CheckBox wholeWordCheckBox = new CheckBox();
	protected CheckBox backwardCheckBox = new CheckBox();
	protected CheckBox selectionCheckBox = new CheckBox();
	protected CheckBox regexCheckBox = new CheckBox();
	protected CheckBox wildcardsCheckBox = new CheckBox();
	private Button closeButton = new Button();

	public FindDialog() : this(Localizer.GetInstance().Translate("Find"), 0)
	{
	}

	/// <summary>
	/// The replace dialog passes the height of the rows it adds under the find text.
	/// </summary>
	protected FindDialog(string 标题, int 附加高度)
	{
		this.标题 = 标题;
		Text = 标题;
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		ClientSize = new Size(400, 150 + 附加高度);
		AddLabel(Localizer.GetInstance().Translate("Find what:"), 12);
		findTextBox.SetBounds(100, 10, 190, 20);
		findTextBox.TextChanged += delegate { UpdateButtons(); };
		Controls.Add(findTextBox);
		int y = 44 + 附加高度;
		AddCheckBox(matchCaseCheckBox, "Match case", 12, y);
		AddCheckBox(wholeWordCheckBox, "Match whole word", 12, y + 24);
		AddCheckBox(backwardCheckBox, "Search up", 12, y + 48);
		AddCheckBox(selectionCheckBox, "Search in selection", 12, y + 72);
		AddCheckBox(regexCheckBox, "Use regular expressions", 140, y);
		AddCheckBox(wildcardsCheckBox, "Use wildcards", 140, y + 24);
		// The two pattern kinds exclude each other.
		regexCheckBox.CheckedChanged += delegate { if (regexCheckBox.Checked) wildcardsCheckBox.Checked = false; };
		wildcardsCheckBox.CheckedChanged += delegate { if (wildcardsCheckBox.Checked) regexCheckBox.Checked = false; };
		AddButton(findNextButton, "Find Next", 8, delegate { Execute(FindAction.Find); });
		AddButton(closeButton, "Close", ClientSize.Height - 32, delegate { Hide(); });
		AcceptButton = findNextButton;
		CancelButton = closeButton;
		UpdateButtons();
	}

	protected void AddLabel(string 文本, int y)
	{
		Label 标签 = new Label();
		标签.Text = 文本;
		标签.SetBounds(8, y, 90, 20);
		Controls.Add(标签);
	}

	private void AddCheckBox(CheckBox 复选框, string 文本, int x, int y)
	{
		复选框.Text = Localizer.GetInstance().Translate(文本);
		复选框.SetBounds(x, y, x < 100 ? 128 : 158, 22);
		Controls.Add(复选框);
	}

	protected void AddButton(Button 按钮, string 文本, int y, EventHandler 处理程序)
	{
		按钮.Text = Localizer.GetInstance().Translate(文本);
		按钮.SetBounds(300, y, 90, 24);
		按钮.Click += 处理程序;
		Controls.Add(按钮);
	}

	protected virtual void UpdateButtons()
	{
		findNextButton.Enabled = findTextBox.Text.Length > 0;
	}

	/// <summary>
	/// Hands the command to the editor the dialog is bound to.
	/// </summary>
	protected void Execute(FindAction 操作)
	{
		if (宿主 != null)
			宿主.HandleFindCommand(操作, this);
	}

	public void Init(IEditorHost 宿主)
	{
		this.宿主 = 宿主;
	}

	/// <summary>
	/// Names the searched document in the caption.
	/// </summary>
	public void Init(string 名称)
	{
		Text = string.IsNullOrEmpty(名称) ? 标题 : 标题 + " - " + 名称;
	}

	/// <summary>
	/// The dialog is shared, so closing only hides it.
	/// </summary>
	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		if (e.CloseReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
			Hide();
		}
		base.OnFormClosing(e);
	}

	public string FindText
	{
		get { return findTextBox.Text; }
	}

	public bool MatchCase
	{
		get { return matchCaseCheckBox.Checked; }
	}

	public bool MatchWholeWord
	{
		get { return wholeWordCheckBox.Checked; }
	}

	public bool SearchInSelection
	{
		get { return selectionCheckBox.Checked; }
	}

	public bool UseRegularExpressions
	{
		get { return regexCheckBox.Checked; }
	}

	public bool UseWildcards
	{
		get { return wildcardsCheckBox.Checked; }
	}

	public bool SearchBackward
	{
		get { return backwardCheckBox.Checked; }
	}
}
