using System.Windows.Forms;

/// <summary>
/// 替换对话框：the find dialog with the replacement text and the replace commands.
/// </summary>
public sealed class ReplaceDialog : FindDialog, ReplaceCriteria
{
	private TextBox replaceTextBox = new TextBox();
	private Button replaceButton = new Button();
	private Button replaceAllButton = new Button();

	public ReplaceDialog() : base(Localizer.GetInstance().Translate("Replace"), 30)
	{
		AddLabel(Localizer.GetInstance().Translate("Replace with:"), 42);
		replaceTextBox.SetBounds(100, 40, 190, 20);
		Controls.Add(replaceTextBox);
		AddButton(replaceButton, "Replace", 38, delegate { Execute(FindAction.Replace); });
		AddButton(replaceAllButton, "Replace All", 68, delegate { Execute(FindAction.ReplaceAll); });
	}

	protected override void UpdateButtons()
	{
		base.UpdateButtons();
		// Called from the base constructor too, before the buttons are added.
		replaceButton.Enabled = replaceAllButton.Enabled = FindText.Length > 0;
	}

	public string ReplaceText
	{
		get { return replaceTextBox.Text; }
	}
}
