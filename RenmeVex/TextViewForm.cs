/*
 * Displays caller-supplied, read-only, multi-line text under a localized heading, with a single OK
 * button. Callers pass text in through SetDetailsText and read it back with GetDetailsText. The OK
 * button is both the accept and the cancel button, so Enter and Escape both close the form with
 * DialogResult.OK.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class TextViewForm : KryptonForm
{
	private IContainer components;

	private KryptonTextBox outputTextBox;

	private KryptonPanel headerPanel;

	private KryptonLabel infoLabel;

	private KryptonLabel headingLabel;

	private PictureBox iconPictureBox;

	private KryptonManager kryptonManager;

	private KryptonButton okButton;

	public TextViewForm()
	{
		this.InitializeComponent();
		// Dispose removes this subscription, matching it by a new delegate for the same method.
		Localizer.Instance().AddLanguageChangedHandler(new EventHandler<EventArgs>(this.OnLanguageChanged));
		this.ApplyLanguage();
	}

	public string GetDetailsText()
	{
		return this.outputTextBox.Text;
	}

	public void SetDetailsText(string _value)
	{
		this.outputTextBox.Text = _value;
		// Puts the caret at the start with nothing selected after the text is replaced.
		this.outputTextBox.Select(0, 0);
	}

	private void OnLanguageChanged(object sender, EventArgs e)
	{
		this.ApplyLanguage();
	}

	private void ApplyLanguage()
	{
		// The caption and the heading label share one translated title.
		base.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117095005));
		this.headingLabel.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117095005));
		this.infoLabel.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117095040));
		this.okButton.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117078868));
	}

	private void OnOutputKeyDown(object sender, KeyEventArgs e)
	{
		// Only an exact Ctrl+A selects all; adding Shift or Alt does not match.
		if (e.KeyData != (Keys.A | Keys.Control))
		{
			return;
		}
		this.outputTextBox.SelectAll();
	}

	private void OnFormShown(object sender, EventArgs e)
	{
		// Forces a Krypton repaint once the form is first visible.
		base.PerformNeedPaint(true);
	}

	protected override void Dispose(bool _disposing)
	{
		if (_disposing)
		{
			// Detaches the handler added in the constructor, so the localizer does not keep the
			// closed form alive.
			Localizer.Instance().RemoveLanguageChangedHandler(new EventHandler<EventArgs>(this.OnLanguageChanged));
		}
		if (_disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(_disposing);
	}

	/// <summary>
	/// The text box is anchored on all four sides, so it fills the space between the header panel
	/// and the OK button. The Office2010Silver palette is set on the KryptonManager, whose
	/// GlobalPaletteMode applies to Krypton controls across the application.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TextViewForm));
		this.outputTextBox = new KryptonTextBox();
		this.headerPanel = new KryptonPanel();
		this.infoLabel = new KryptonLabel();
		this.headingLabel = new KryptonLabel();
		this.iconPictureBox = new PictureBox();
		this.kryptonManager = new KryptonManager(this.components);
		this.okButton = new KryptonButton();
		((ISupportInitialize)this.headerPanel).BeginInit();
		this.headerPanel.SuspendLayout();
		((ISupportInitialize)this.iconPictureBox).BeginInit();
		base.SuspendLayout();
		this.outputTextBox.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
		this.outputTextBox.Location = new Point(4, 70);
		this.outputTextBox.Multiline = true;
		this.outputTextBox.Name = StringTable.Lookup(-2117094939);
		this.outputTextBox.ReadOnly = true;
		this.outputTextBox.ScrollBars = ScrollBars.Vertical;
		this.outputTextBox.Size = new Size(392, 108);
		this.outputTextBox.TabIndex = 9;
		this.outputTextBox.KeyDown += new KeyEventHandler(this.OnOutputKeyDown);
		this.headerPanel.Controls.Add(this.infoLabel);
		this.headerPanel.Controls.Add(this.headingLabel);
		this.headerPanel.Controls.Add(this.iconPictureBox);
		this.headerPanel.Dock = DockStyle.Top;
		this.headerPanel.Location = new Point(0, 0);
		this.headerPanel.Name = StringTable.Lookup(-2117094924);
		this.headerPanel.Size = new Size(400, 66);
		this.headerPanel.StateCommon.Color1 = Color.White;
		this.headerPanel.StateCommon.Color2 = Color.FromArgb(254, 208, 65);
		this.headerPanel.StateCommon.ColorAngle = 0f;
		this.headerPanel.StateCommon.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
		this.headerPanel.TabIndex = 8;
		this.infoLabel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
		this.infoLabel.AutoSize = false;
		this.infoLabel.Location = new Point(66, 36);
		this.infoLabel.Name = StringTable.Lookup(-2117094972);
		this.infoLabel.Size = new Size(322, 20);
		this.infoLabel.TabIndex = 2;
		this.infoLabel.Values.Text = StringTable.Lookup(-2117094959);
		this.headingLabel.LabelStyle = LabelStyle.BoldPanel;
		this.headingLabel.Location = new Point(66, 8);
		this.headingLabel.Name = StringTable.Lookup(-2117094892);
		this.headingLabel.Size = new Size(112, 29);
		this.headingLabel.TabIndex = 1;
		this.headingLabel.Values.Text = StringTable.Lookup(-2117094812);
		this.iconPictureBox.BackColor = Color.Transparent;
		this.iconPictureBox.Image = (Image)componentResourceManager.GetObject(StringTable.Lookup(-2117094799));
		this.iconPictureBox.Location = new Point(12, 10);
		this.iconPictureBox.Name = StringTable.Lookup(-2117094821);
		this.iconPictureBox.Size = new Size(48, 48);
		this.iconPictureBox.TabIndex = 2;
		this.iconPictureBox.TabStop = false;
		this.kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Silver;
		this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(306, 184);
		this.okButton.Name = StringTable.Lookup(-2117078759);
		this.okButton.Size = new Size(90, 25);
		this.okButton.TabIndex = 10;
		this.okButton.Values.Text = StringTable.Lookup(-2117078675);
		base.AcceptButton = this.okButton;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.BackColor = Color.FromArgb(240, 240, 240);
		base.CancelButton = this.okButton;
		base.ClientSize = new Size(400, 215);
		base.Controls.Add(this.outputTextBox);
		base.Controls.Add(this.headerPanel);
		base.Controls.Add(this.okButton);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Lookup(-2117094745);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.Manual;
		base.Text = StringTable.Lookup(-2117094745);
		base.Shown += new EventHandler(this.OnFormShown);
		((ISupportInitialize)this.headerPanel).EndInit();
		this.headerPanel.ResumeLayout(false);
		this.headerPanel.PerformLayout();
		((ISupportInitialize)this.iconPictureBox).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
