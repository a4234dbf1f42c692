/*
 * Shows a registration prompt that the user cannot dismiss until a countdown of seconds runs out,
 * unless an account ID and code pass verification first. The constructor stores a seat count and
 * the countdown. Load starts a one-second timer that decrements the count and refreshes the Cancel
 * button, while OnFormClosing blocks user closes until the count reaches zero. A successful
 * submission zeroes the countdown through StopCountdown before closing. Two link labels share one
 * context menu to open or copy one of two folder paths, and all visible text is rebuilt from the
 * localizer whenever the language changes.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class NagDialog : BaseForm
{
	private IContainer components;

	private PictureBox iconPictureBox;

	private KryptonLabel titleLabel;

	private KryptonWrapLabel infoLabel;

	private KryptonLinkLabel primaryLinkLabel;

	private KryptonLinkLabel secondaryLinkLabel;

	private KryptonGroupBox registrationGroupBox;

	private KryptonWrapLabel registrationInfoLabel;

	private KryptonButton submitButton;

	private KryptonTextBox accountIdTextBox;

	private KryptonTextBox registrationCodeTextBox;

	private KryptonLabel registrationCodeLabel;

	private KryptonLabel accountIdLabel;

	private KryptonButton cancelButton;

	private KryptonContextMenu linkContextMenu;

	private KryptonContextMenuItems linkMenuItems;

	private KryptonContextMenuItem openLinkMenuItem;

	private KryptonContextMenuItem copyLinkMenuItem;

	private Timer countdownTimer;

	/// <summary>
	/// Seconds left before Cancel and user closes are allowed. It is set once by the constructor,
	/// decremented by each timer tick and forced to zero by StopCountdown.
	/// </summary>
	private int secondsBeforeUnlock;

	/// <summary>
	/// Kept only to rebuild the title and info text; as a byte it ranges from 0 to 255.
	/// </summary>
	private byte seatCount;

	public NagDialog(byte _chkOriginCount, int _secondsBeforeTimelock)
	{
		this.InitializeComponent();
		this.SetSeatCount(_chkOriginCount);
		// Must be assigned before ApplyLanguage below, because that call runs UpdateCancelButton,
		// which reads this value to disable Cancel and show the count.
		this.secondsBeforeUnlock = _secondsBeforeTimelock;
		// The picture is the icon associated with the running executable, converted to a bitmap
		// for the PictureBox.
		this.iconPictureBox.Image = Icon.ExtractAssociatedIcon(Application.ExecutablePath).ToBitmap();
		// Dispose removes this subscription, so later language changes stop reaching the form once
		// it is disposed.
		Localizer.Instance().AddLanguageChangedHandler(new EventHandler<EventArgs>(this.OnLanguageChanged));
		this.ApplyLanguage();
	}

	protected override void Dispose(bool _disposing)
	{
		if (_disposing)
		{
			// A new delegate for the same instance and method compares equal to the one added in
			// the constructor, so this removes that subscription.
			Localizer.Instance().RemoveLanguageChangedHandler(new EventHandler<EventArgs>(this.OnLanguageChanged));
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(_disposing);
	}

	private void InitializeComponent()
	{
		this.components = new Container();
		this.iconPictureBox = new PictureBox();
		this.titleLabel = new KryptonLabel();
		this.infoLabel = new KryptonWrapLabel();
		this.primaryLinkLabel = new KryptonLinkLabel();
		this.linkContextMenu = new KryptonContextMenu();
		this.linkMenuItems = new KryptonContextMenuItems();
		this.openLinkMenuItem = new KryptonContextMenuItem();
		this.copyLinkMenuItem = new KryptonContextMenuItem();
		this.secondaryLinkLabel = new KryptonLinkLabel();
		this.registrationGroupBox = new KryptonGroupBox();
		this.submitButton = new KryptonButton();
		this.accountIdTextBox = new KryptonTextBox();
		this.registrationCodeTextBox = new KryptonTextBox();
		this.registrationCodeLabel = new KryptonLabel();
		this.accountIdLabel = new KryptonLabel();
		this.registrationInfoLabel = new KryptonWrapLabel();
		this.cancelButton = new KryptonButton();
		this.countdownTimer = new Timer(this.components);
		((ISupportInitialize)this.iconPictureBox).BeginInit();
		((ISupportInitialize)this.registrationGroupBox).BeginInit();
		((ISupportInitialize)this.registrationGroupBox.Panel).BeginInit();
		this.registrationGroupBox.Panel.SuspendLayout();
		this.registrationGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.iconPictureBox.BackColor = Color.Transparent;
		this.iconPictureBox.InitialImage = null;
		this.iconPictureBox.Location = new Point(12, 12);
		this.iconPictureBox.Name = StringTable.Lookup(-2117082967);
		this.iconPictureBox.Size = new Size(32, 32);
		this.iconPictureBox.TabIndex = 9;
		this.iconPictureBox.TabStop = false;
		this.titleLabel.AutoSize = false;
		this.titleLabel.LabelStyle = LabelStyle.NormalPanel;
		this.titleLabel.Location = new Point(50, 12);
		this.titleLabel.Name = StringTable.Lookup(-2117078889);
		this.titleLabel.Size = new Size(411, 29);
		this.titleLabel.TabIndex = 10;
		this.titleLabel.Values.Text = StringTable.Lookup(-2117075424);
		this.infoLabel.AutoSize = false;
		this.infoLabel.Font = new Font(StringTable.Lookup(-2117075344), 9f);
		this.infoLabel.ForeColor = Color.FromArgb(30, 57, 91);
		this.infoLabel.Location = new Point(53, 47);
		this.infoLabel.Name = StringTable.Lookup(-2117087367);
		this.infoLabel.Size = new Size(408, 46);
		this.infoLabel.Text = StringTable.Lookup(-2117087409);
		this.primaryLinkLabel.KryptonContextMenu = this.linkContextMenu;
		this.primaryLinkLabel.Location = new Point(53, 91);
		this.primaryLinkLabel.Name = StringTable.Lookup(-2117087280);
		this.primaryLinkLabel.Size = new Size(159, 20);
		this.primaryLinkLabel.TabIndex = 4;
		this.primaryLinkLabel.Values.Text = StringTable.Lookup(-2117095369);
		this.primaryLinkLabel.LinkClicked += new EventHandler(this.OnPrimaryLinkClicked);
		KryptonContextMenuCollection menuCollection = this.linkContextMenu.Items;
		KryptonContextMenuItemBase[] value = new KryptonContextMenuItemBase[]
		{
			this.linkMenuItems
		};
		menuCollection.AddRange(value);
		KryptonContextMenuItemCollection itemCollection = this.linkMenuItems.Items;
		KryptonContextMenuItemBase[] value2 = new KryptonContextMenuItemBase[]
		{
			this.openLinkMenuItem,
			this.copyLinkMenuItem
		};
		itemCollection.AddRange(value2);
		this.openLinkMenuItem.Text = StringTable.Lookup(-2117075081);
		this.openLinkMenuItem.Click += new EventHandler(this.OnOpenLinkMenuItemClick);
		this.copyLinkMenuItem.Image = ImageResources.Load32ActionClear();
		this.copyLinkMenuItem.Text = StringTable.Lookup(-2117075129);
		this.copyLinkMenuItem.Click += new EventHandler(this.OnCopyLinkMenuItemClick);
		this.secondaryLinkLabel.KryptonContextMenu = this.linkContextMenu;
		this.secondaryLinkLabel.Location = new Point(53, 116);
		this.secondaryLinkLabel.Name = StringTable.Lookup(-2117095407);
		this.secondaryLinkLabel.Size = new Size(142, 20);
		this.secondaryLinkLabel.TabIndex = 5;
		this.secondaryLinkLabel.Values.Text = StringTable.Lookup(-2117086871);
		this.secondaryLinkLabel.LinkClicked += new EventHandler(this.OnSecondaryLinkClicked);
		this.registrationGroupBox.Location = new Point(53, 151);
		this.registrationGroupBox.Name = StringTable.Lookup(-2117078428);
		this.registrationGroupBox.Panel.Controls.Add(this.submitButton);
		this.registrationGroupBox.Panel.Controls.Add(this.accountIdTextBox);
		this.registrationGroupBox.Panel.Controls.Add(this.registrationCodeTextBox);
		this.registrationGroupBox.Panel.Controls.Add(this.registrationCodeLabel);
		this.registrationGroupBox.Panel.Controls.Add(this.accountIdLabel);
		this.registrationGroupBox.Panel.Controls.Add(this.registrationInfoLabel);
		this.registrationGroupBox.Size = new Size(408, 156);
		this.registrationGroupBox.TabIndex = 14;
		this.registrationGroupBox.Values.Heading = StringTable.Lookup(-2117078449);
		this.submitButton.Location = new Point(92, 96);
		this.submitButton.Name = StringTable.Lookup(-2117078442);
		this.submitButton.Size = new Size(65, 25);
		this.submitButton.TabIndex = 2;
		this.submitButton.Values.Text = StringTable.Lookup(-2117078368);
		this.submitButton.Click += new EventHandler(this.OnSubmitClick);
		this.accountIdTextBox.Location = new Point(92, 44);
		this.accountIdTextBox.MaxLength = 255;
		this.accountIdTextBox.Name = StringTable.Lookup(-2117078351);
		this.accountIdTextBox.Size = new Size(302, 20);
		this.accountIdTextBox.TabIndex = 0;
		this.registrationCodeTextBox.Location = new Point(92, 70);
		this.registrationCodeTextBox.MaxLength = 50;
		this.registrationCodeTextBox.Name = StringTable.Lookup(-2117078370);
		this.registrationCodeTextBox.Size = new Size(197, 20);
		this.registrationCodeTextBox.TabIndex = 1;
		this.registrationCodeLabel.AutoSize = false;
		this.registrationCodeLabel.Location = new Point(3, 70);
		this.registrationCodeLabel.Name = StringTable.Lookup(-2117078299);
		this.registrationCodeLabel.Size = new Size(85, 20);
		this.registrationCodeLabel.TabIndex = 16;
		this.registrationCodeLabel.Values.Text = StringTable.Lookup(-2117078288);
		this.accountIdLabel.AutoSize = false;
		this.accountIdLabel.Location = new Point(3, 44);
		this.accountIdLabel.Name = StringTable.Lookup(-2117078308);
		this.accountIdLabel.Size = new Size(85, 20);
		this.accountIdLabel.TabIndex = 15;
		this.accountIdLabel.Values.Text = StringTable.Lookup(-2117078235);
		this.registrationInfoLabel.AutoSize = false;
		this.registrationInfoLabel.Font = new Font(StringTable.Lookup(-2117075344), 9f);
		this.registrationInfoLabel.ForeColor = Color.FromArgb(30, 57, 91);
		this.registrationInfoLabel.Location = new Point(4, 5);
		this.registrationInfoLabel.Name = StringTable.Lookup(-2117095312);
		this.registrationInfoLabel.Size = new Size(396, 36);
		this.registrationInfoLabel.Text = StringTable.Lookup(-2117095334);
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(377, 313);
		this.cancelButton.Name = StringTable.Lookup(-2117077356);
		this.cancelButton.Size = new Size(84, 25);
		this.cancelButton.TabIndex = 3;
		this.cancelButton.Values.Text = StringTable.Lookup(-2117077644);
		this.countdownTimer.Interval = 1000;
		this.countdownTimer.Tick += new EventHandler(this.OnCountdownTick);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.BackColor = Color.FromArgb(240, 240, 240);
		base.CancelButton = this.cancelButton;
		base.ClientSize = new Size(473, 349);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.registrationGroupBox);
		base.Controls.Add(this.secondaryLinkLabel);
		base.Controls.Add(this.primaryLinkLabel);
		base.Controls.Add(this.infoLabel);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.iconPictureBox);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.Lookup(-2117095178);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.Manual;
		base.Text = StringTable.Lookup(-2117075424);
		base.TextExtra = string.Empty;
		base.Shown += new EventHandler(this.OnFormShown);
		base.Load += new EventHandler(this.OnFormLoad);
		base.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
		((ISupportInitialize)this.iconPictureBox).EndInit();
		((ISupportInitialize)this.registrationGroupBox.Panel).EndInit();
		this.registrationGroupBox.Panel.ResumeLayout(false);
		this.registrationGroupBox.Panel.PerformLayout();
		((ISupportInitialize)this.registrationGroupBox).EndInit();
		this.registrationGroupBox.ResumeLayout(false);
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	private void OnLanguageChanged(object A_0, EventArgs A_1)
	{
		this.ApplyLanguage();
	}

	private void ApplyLanguage()
	{
		// The window caption gets the plain translated title; the label's version with the seat
		// suffix is set by SetSeatCount.
		base.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117082608));
		this.primaryLinkLabel.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117095201));
		this.secondaryLinkLabel.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117095108));
		this.registrationGroupBox.Values.Heading = Localizer.Instance().Translate(StringTable.Lookup(-2117078588));
		this.registrationInfoLabel.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117095143));
		this.accountIdLabel.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117078482));
		this.registrationCodeLabel.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117078479));
		this.submitButton.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117078498));
		this.cancelButton.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117077644));
		this.openLinkMenuItem.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117082574));
		this.copyLinkMenuItem.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117082621));
		// The Cancel text and the title are built from translated parts plus numbers, so they are
		// rebuilt here rather than set directly.
		this.UpdateCancelButton();
		this.SetSeatCount(this.GetSeatCount());
	}

	public byte GetSeatCount()
	{
		return this.seatCount;
	}

	public void SetSeatCount(byte _count)
	{
		this.seatCount = _count;
		string text = Localizer.Instance().Translate(StringTable.Lookup(-2117082608));
		string value = string.Empty;
		// Zero gives the bare title and the alternative info text. One uses a fixed singular
		// phrase, and larger counts are formatted, e.g. 3 fills the placeholder with 3.
		if (_count > 0)
		{
			text += StringTable.Lookup(-2117082510);
			if (_count == 1)
			{
				text += Localizer.Instance().Translate(StringTable.Lookup(-2117082559));
			}
			else
			{
				text += string.Format(Localizer.Instance().Translate(StringTable.Lookup(-2117082454)), _count);
			}
			// Both branches pass Application.ProductName as the single format argument of a
			// translated info template.
			value = string.Format(Localizer.Instance().Translate(StringTable.Lookup(-2117095042)), Application.ProductName);
		}
		else
		{
			value = string.Format(Localizer.Instance().Translate(StringTable.Lookup(-2117095102)), Application.ProductName);
		}
		this.titleLabel.Text = text;
		this.infoLabel.Text = value;
	}

	private void UpdateCancelButton()
	{
		// While seconds remain, Cancel stays disabled and shows the remaining count appended to
		// its text.
		if (this.secondsBeforeUnlock > 0)
		{
			if (this.cancelButton.Enabled)
			{
				this.cancelButton.Enabled = false;
			}
			// The seconds go into an untranslated format suffix appended to the translated Cancel
			// caption, so the text changes on every tick.
			this.cancelButton.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117077644)) + string.Format(StringTable.Lookup(-2117077677), this.secondsBeforeUnlock);
		}
		else
		{
			if (!this.cancelButton.Enabled)
			{
				this.cancelButton.Enabled = true;
			}
			this.cancelButton.Text = Localizer.Instance().Translate(StringTable.Lookup(-2117077644));
		}
	}

	private void StartCountdown()
	{
		// Runs even when the start value is zero, so Cancel shows its plain enabled state; the
		// timer starts only for a positive count.
		this.UpdateCancelButton();
		if (this.secondsBeforeUnlock > 0)
		{
			this.countdownTimer.Enabled = true;
		}
	}

	private void StopCountdown()
	{
		// Zeroing here also lifts the close block in OnFormClosing. When already zero, nothing
		// changes.
		if (this.secondsBeforeUnlock > 0)
		{
			this.countdownTimer.Enabled = false;
			this.secondsBeforeUnlock = 0;
			this.UpdateCancelButton();
		}
	}

	private void OnFormLoad(object A_0, EventArgs A_1)
	{
		// Focus starts in the account ID box so the user can type at once.
		base.ActiveControl = this.accountIdTextBox;
		this.StartCountdown();
	}

	private void OnOpenLinkMenuItemClick(object A_0, EventArgs A_1)
	{
		// Both link labels share one context menu, and Caller tells which one opened it. Any other
		// caller leaves the click with no effect.
		KryptonLinkLabel kryptonLinkLabel = this.linkContextMenu.Caller as KryptonLinkLabel;
		if (kryptonLinkLabel == this.primaryLinkLabel)
		{
			this.OnPrimaryLinkClicked(A_0, A_1);
			return;
		}
		if (kryptonLinkLabel == this.secondaryLinkLabel)
		{
			this.OnSecondaryLinkClicked(A_0, A_1);
		}
	}

	private void OnCopyLinkMenuItemClick(object A_0, EventArgs A_1)
	{
		KryptonLinkLabel kryptonLinkLabel = this.linkContextMenu.Caller as KryptonLinkLabel;
		if (kryptonLinkLabel == this.primaryLinkLabel)
		{
			// Copy puts on the clipboard the same folder path that the matching link opens, chosen
			// by which label owns the menu.
			HelpService.CopyToClipboard(AppConstants.InstallUpdatesFolder);
			return;
		}
		if (kryptonLinkLabel == this.secondaryLinkLabel)
		{
			HelpService.CopyToClipboard(AppConstants.InstallBackupFolder);
		}
	}

	private void OnPrimaryLinkClicked(object A_0, EventArgs A_1)
	{
		HelpService.OpenLink(AppConstants.InstallUpdatesFolder);
	}

	private void OnSecondaryLinkClicked(object A_0, EventArgs A_1)
	{
		HelpService.OpenLink(AppConstants.InstallBackupFolder);
	}

	private void OnSubmitClick(object A_0, EventArgs A_1)
	{
		// When verification fails nothing else happens: the dialog stays open and the countdown
		// keeps running.
		if (this.VerifyRegistration(this.accountIdTextBox.Text, this.registrationCodeTextBox.Text))
		{
			// Close() reports CloseReason.UserClosing, so the countdown must be zeroed first;
			// otherwise OnFormClosing would cancel this close while seconds remain.
			this.StopCountdown();
			base.Close();
		}
	}

	private void OnCountdownTick(object A_0, EventArgs A_1)
	{
		// This guard keeps the value from going negative if a tick arrives after it reached zero.
		// For example, starting from 3, ticks show 2 and 1, and the third tick enables Cancel and
		// stops the timer.
		if (this.secondsBeforeUnlock > 0)
		{
			this.secondsBeforeUnlock--;
		}
		this.UpdateCancelButton();
		if (this.secondsBeforeUnlock == 0)
		{
			// Disabling the timer at zero ends the ticks. StartCountdown is called only from
			// OnFormLoad, so the timer is not started again here.
			this.countdownTimer.Enabled = false;
		}
	}

	private void OnFormClosing(object A_0, FormClosingEventArgs A_1)
	{
		// Only user-initiated closes are blocked, and only while the countdown runs. Application
		// exit or Windows shutdown still closes the dialog.
		if (A_1.CloseReason == CloseReason.UserClosing && this.secondsBeforeUnlock > 0)
		{
			A_1.Cancel = true;
		}
	}

	private void OnFormShown(object A_0, EventArgs A_1)
	{
		// Forces a Krypton repaint once the form is first visible.
		base.PerformNeedPaint(true);
	}
}
