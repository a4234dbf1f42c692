/*
 * Shows an About dialog built from Krypton toolkit controls. The constructor builds the layout,
 * registers help, fills the icon, product name and the two link labels, then subscribes to the
 * Localizer's language-change event and runs RefreshLanguage. RefreshLanguage runs again on every
 * language change and ends with lblLIT_Changed, which builds the license and edition text through
 * ShowEdition and ShowHRPCount. The two link labels share one context menu, and its items use the
 * menu's Caller to find which label was clicked. Dispose removes the event subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed class AboutForm2 : KryptonForm
{
    #region Private Fields

    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null and Dispose has to check
    /// for null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private KryptonPanel kryptonPanel1;
    private KryptonGroup kryptonGroup1;
    private KryptonLabel lblEdition;
    private KryptonLabel lblLIT;
    private KryptonLabel kryptonLabel2;
    private KryptonWrapLabel lblAppDescription;
    private KryptonLinkLabel lblUserName;
    private KryptonLinkLabel lblUser;
    private KryptonLabel kryptonLabel1;
    private KryptonLabel kryptonLabel3;
    private KryptonLabel kryptonLabel4;
    private KryptonLabel lblAppVersion;
    private PictureBox pb_App;
    private KryptonLabel lblAppName;
    private KryptonBorderEdge kryptonBorderEdge1;
    private KryptonBorderEdge kryptonBorderEdge2;
    private KryptonBorderEdge kryptonBorderEdge3;
    private KryptonBorderEdge kryptonBorderEdge4;
    private KryptonPanel kryptonPanel2;
    private KryptonButton btnClose;

    /// <summary>
    /// This one menu is attached to both lblUser and lblUserName, so its handlers must ask for
    /// Caller to know which label opened it.
    /// </summary>
    private KryptonContextMenu km_labels;
    private KryptonContextMenuItems kmi_labels;
    private KryptonContextMenuItem kmi_GotoOrder;
    private KryptonContextMenuItem kmi_CopyText;
    /// <summary>
    /// Registered in InitializeHelp and used by the F1 handler to show help for the focused
    /// control.
    /// </summary>
    private HelpNavigator helpNavigator = new HelpNavigator();

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="AboutForm2"/> class.
    /// </summary>
    public AboutForm2()
    {
        // Must come first, because the following lines write to controls that InitializeComponent
        // creates.
        InitializeComponent();
        InitializeHelp();

        // Uses the icon of the running executable as a bitmap for the 32x32 picture box.
        pb_App.Image = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath).ToBitmap();
        lblAppName.Text = Application.ProductName;
        lblUser.Text = AppConstants.InstallFolder;
        lblUserName.Text = AppConstants.ProductKeyFileName;

        // The Localizer is a shared instance, so it holds a reference to this form until Dispose
        // removes the handler.
        Localizer.Instance().LanguageChangeEvent += LanguageChangeUpdateHandler;
        // Replaces the design-time texts of most labels, the menu items, the button and the form
        // caption with localized ones.
        RefreshLanguage();
    }

    #endregion

    #region Protected Methods

    /**
      * @brief 清除资源
      * 
      * @param disposing
     */
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Without this, the shared Localizer would keep the disposed form alive and keep
            // calling RefreshLanguage on it.
            Localizer.Instance().LanguageChangeEvent -= LanguageChangeUpdateHandler;
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Most texts set here are only initial values, because RefreshLanguage and lblLIT_Changed
    /// overwrite them straight after construction.
    /// </summary>
    private void InitializeComponent()
    {
        this.kryptonPanel1 = new KryptonPanel();
        this.kryptonGroup1 = new KryptonGroup();
        this.lblEdition = new KryptonLabel();
        this.lblLIT = new KryptonLabel();
        this.kryptonLabel2 = new KryptonLabel();
        this.lblAppDescription = new KryptonWrapLabel();
        this.lblUserName = new KryptonLinkLabel();
        this.km_labels = new KryptonContextMenu();
        this.kmi_labels = new KryptonContextMenuItems();
        this.kmi_GotoOrder = new KryptonContextMenuItem();
        this.kmi_CopyText = new KryptonContextMenuItem();
        this.lblUser = new KryptonLinkLabel();
        this.kryptonLabel1 = new KryptonLabel();
        this.kryptonLabel3 = new KryptonLabel();
        this.kryptonLabel4 = new KryptonLabel();
        this.lblAppVersion = new KryptonLabel();
        this.pb_App = new PictureBox();
        this.lblAppName = new KryptonLabel();
        this.kryptonBorderEdge1 = new KryptonBorderEdge();
        this.kryptonBorderEdge2 = new KryptonBorderEdge();
        this.kryptonBorderEdge3 = new KryptonBorderEdge();
        this.kryptonBorderEdge4 = new KryptonBorderEdge();
        this.kryptonPanel2 = new KryptonPanel();
        this.btnClose = new KryptonButton();



        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
        this.kryptonPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
        this.kryptonGroup1.Panel.SuspendLayout();
        this.kryptonGroup1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pb_App)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
        this.kryptonPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // kryptonPanel1
        // 
        this.kryptonPanel1.Controls.Add(this.kryptonGroup1);
        this.kryptonPanel1.Controls.Add(this.kryptonLabel2);
        this.kryptonPanel1.Controls.Add(this.lblAppDescription);
        this.kryptonPanel1.Controls.Add(this.lblUserName);
        this.kryptonPanel1.Controls.Add(this.lblUser);
        this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
        this.kryptonPanel1.Controls.Add(this.kryptonLabel3);
        this.kryptonPanel1.Controls.Add(this.kryptonLabel4);
        this.kryptonPanel1.Controls.Add(this.lblAppVersion);
        this.kryptonPanel1.Controls.Add(this.pb_App);
        this.kryptonPanel1.Controls.Add(this.lblAppName);
        this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge1);
        this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge2);
        this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge3);
        this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge4);
        this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
        this.kryptonPanel1.Name = "kryptonPanel1";
        this.kryptonPanel1.Size = new System.Drawing.Size(470, 313);
        this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
        this.kryptonPanel1.TabIndex = 1;
        // 
        // kryptonGroup1
        // 
        this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.kryptonGroup1.Location = new System.Drawing.Point(19, 242);
        this.kryptonGroup1.Name = "kryptonGroup1";
        this.kryptonGroup1.Panel.Controls.Add(this.lblEdition);
        this.kryptonGroup1.Panel.Controls.Add(this.lblLIT);
        this.kryptonGroup1.Size = new System.Drawing.Size(433, 49);
        this.kryptonGroup1.TabIndex = 20;
        // 
        // lblEdition
        // 
        this.lblEdition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.lblEdition.AutoSize = false;
        this.lblEdition.Location = new System.Drawing.Point(3, 21);
        this.lblEdition.Name = "lblAppDescription";
        this.lblEdition.Size = new System.Drawing.Size(425, 22);
        this.lblEdition.TabIndex = 21;
        this.lblEdition.Values.Text = "HRP套件(hrp.dll，hrp.exe，hrp.regxml，hrp.extbase，hrp.liappui)和 对应HRP账套（eapi.dll和HRPAPI.dll）工具";
        // 
        // lblLIT
        // 
        this.lblLIT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.lblLIT.AutoSize = false;
        this.lblLIT.LabelStyle = LabelStyle.ItalicPanel;
        this.lblLIT.Location = new System.Drawing.Point(2, 2);
        this.lblLIT.Name = "lblDescriptionLabel";
        this.lblLIT.Size = new System.Drawing.Size(426, 28);
        this.lblLIT.TabIndex = 20;
        this.lblLIT.Values.Text = "描述：\r\n";
        // 
        // kryptonLabel2
        // 
        this.kryptonLabel2.Location = new System.Drawing.Point(19, 221);
        this.kryptonLabel2.Name = "kryptonLabel2";
        this.kryptonLabel2.Size = new System.Drawing.Size(155, 20);
        this.kryptonLabel2.TabIndex = 19;
        this.kryptonLabel2.Values.Text = "关键程序集和库版本号：";
        // 
        // lblAppDescription
        // 
        this.lblAppDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.lblAppDescription.AutoSize = false;
        this.lblAppDescription.Font = new Font("宋体", 9F);
        this.lblAppDescription.ForeColor = Color.FromArgb(30,57,91);
        this.lblAppDescription.Location = new System.Drawing.Point(19, 163);
        this.lblAppDescription.Name = "lblAppDescription";
        this.lblAppDescription.Size = new System.Drawing.Size(433, 54);
        this.lblAppDescription.Text = "HRPVoila是为方便HRP用户提供以下几个功能：直接分页读取所有HRP的表过着视图的数据和显示表结构到GridView中，对GridView右击进行列选择，右击对结构进行列条件过滤；直接从VS IDE工具中启动并完成对HRP进程的附加工作（插件附加）。";
        // 
        // lblUserName
        // 
        this.lblUserName.KryptonContextMenu = this.km_labels;
        this.lblUserName.Location = new System.Drawing.Point(129, 129);
        this.lblUserName.Name = StringTable.Lookup(-2117075198);
        this.lblUserName.Size = new System.Drawing.Size(113, 20);
        this.lblUserName.TabIndex = 14;
        this.lblUserName.Values.Text = StringTable.Lookup(-2117075089);
        this.lblUserName.LinkClicked += new EventHandler(lblUserName_LinkClicked);
        // 
        // km_labels
        // 
        this.km_labels.Items.AddRange(new KryptonContextMenuItemBase[] {
        this.kmi_labels});
        // 
        // kmi_labels
        // 
        this.kmi_labels.Items.AddRange(new KryptonContextMenuItemBase[] {
        this.kmi_GotoOrder,
        this.kmi_CopyText});
        // 
        // kmi_GotoOrder
        // 
        this.kmi_GotoOrder.Text = StringTable.Lookup(-2117075081);
        this.kmi_GotoOrder.Click += new EventHandler(mi_Go_Click);
        // 
        // kmi_CopyText
        // 
        this.kmi_CopyText.Image = ImageResources.Load32ActionClear();
        this.kmi_CopyText.Text = StringTable.Lookup(-2117075129);
        this.kmi_CopyText.Click += new EventHandler(mi_Clipboard_Click);
        // 
        // lblUser
        // 
        this.lblUser.KryptonContextMenu = this.km_labels;
        this.lblUser.Location = new System.Drawing.Point(129, 108);
        this.lblUser.Name = StringTable.Lookup(-2117075030);
        this.lblUser.Size = new System.Drawing.Size(155, 20);
        this.lblUser.TabIndex = 13;
        this.lblUser.Values.Text = StringTable.Lookup(-2117075023);
        this.lblUser.LinkClicked += new EventHandler(lblUser_LinkClicked);
        // 
        // kryptonLabel1
        // 
        this.kryptonLabel1.Location = new System.Drawing.Point(16, 129);
        this.kryptonLabel1.Name = "kryptonLabel1";
        this.kryptonLabel1.Size = new System.Drawing.Size(90, 20);
        this.kryptonLabel1.TabIndex = 12;
        this.kryptonLabel1.Values.Text = "许可证书号：";
        // 
        // kryptonLabel3
        // 
        this.kryptonLabel3.Location = new System.Drawing.Point(16, 108);
        this.kryptonLabel3.Name = StringTable.Lookup(-2117074995);
        this.kryptonLabel3.Size = new System.Drawing.Size(113, 20);
        this.kryptonLabel3.TabIndex = 11;
        this.kryptonLabel3.Values.Text = StringTable.Lookup(-2117074980);
        // 
        // kryptonLabel4
        // 
        this.kryptonLabel4.Location = new System.Drawing.Point(16, 75);
        this.kryptonLabel4.Name = StringTable.Lookup(-2117083097);
        this.kryptonLabel4.Size = new System.Drawing.Size(271, 20);
        this.kryptonLabel4.TabIndex = 10;
        this.kryptonLabel4.Values.Text = StringTable.Lookup(-2117083088);
        // 
        // lblAppVersion
        // 
        this.lblAppVersion.Location = new System.Drawing.Point(57, 47);
        this.lblAppVersion.Name = "lblAppVersion";
        this.lblAppVersion.Size = new System.Drawing.Size(86, 21);
        this.lblAppVersion.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
        this.lblAppVersion.StateCommon.ShortText.Font = new Font("宋体", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblAppVersion.TabIndex = 9;
        this.lblAppVersion.Values.Text = "Version 1.0";
        // 
        // pb_App
        // 
        this.pb_App.BackColor = System.Drawing.Color.Transparent;
        this.pb_App.InitialImage = null;
        this.pb_App.Location = new System.Drawing.Point(19, 20);
        this.pb_App.Name = "pb_App";
        this.pb_App.Size = new System.Drawing.Size(32, 32);
        this.pb_App.TabIndex = 8;
        this.pb_App.TabStop = false;
        // 
        // lblAppName
        // 
        this.lblAppName.Location = new System.Drawing.Point(53, 13);
        this.lblAppName.Name = "lblAppName";
        this.lblAppName.Size = new System.Drawing.Size(134, 42);
        this.lblAppName.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(60,60,60);
        this.lblAppName.StateCommon.ShortText.Font = new Font("宋体", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblAppName.TabIndex = 6;
        this.lblAppName.Values.Text = "RenmeVex";
        // 
        // kryptonBorderEdge1
        // 
        this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.kryptonBorderEdge1.Location = new System.Drawing.Point(1, 312);
        this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
        this.kryptonBorderEdge1.Size = new System.Drawing.Size(468, 1);
        this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
        // 
        // kryptonBorderEdge2
        // 
        this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Right;
        this.kryptonBorderEdge2.Location = new System.Drawing.Point(469, 1);
        this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
        this.kryptonBorderEdge2.Orientation = Orientation.Vertical;
        this.kryptonBorderEdge2.Size = new System.Drawing.Size(1, 312);
        this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
        // 
        // kryptonBorderEdge3
        // 
        this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Top;
        this.kryptonBorderEdge3.Location = new System.Drawing.Point(1, 0);
        this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
        this.kryptonBorderEdge3.Size = new System.Drawing.Size(469, 1);
        this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
        // 
        // kryptonBorderEdge4
        // 
        this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Left;
        this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 0);
        this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
        this.kryptonBorderEdge4.Orientation = Orientation.Vertical;
        this.kryptonBorderEdge4.Size = new System.Drawing.Size(1, 313);
        this.kryptonBorderEdge4.Text = "kryptonBorderEdge4";
        // 
        // kryptonPanel2
        // 
        this.kryptonPanel2.Controls.Add(this.btnClose);
        this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.kryptonPanel2.Location = new System.Drawing.Point(0, 313);
        this.kryptonPanel2.Name = "kryptonPanel2";
        this.kryptonPanel2.Size = new System.Drawing.Size(470, 39);
        this.kryptonPanel2.TabIndex = 2;
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.btnClose.DialogResult = DialogResult.Cancel;
        this.btnClose.Location = new System.Drawing.Point(375, 7);
        this.btnClose.Name = "btnClose"; 
        this.btnClose.Size = new System.Drawing.Size(90, 25);
        this.btnClose.TabIndex = 6;
        this.btnClose.Values.Text = "关闭(&C)";
        this.btnClose.Click += new EventHandler(btnClose_Click);
        // 
        // AboutForm2
        // 
        this.AcceptButton = this.btnClose;
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = Color.FromArgb(240, 240, 240);
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(470, 352);
        this.Controls.Add(this.kryptonPanel1);
        this.Controls.Add(this.kryptonPanel2);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutDlg";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "Form1";
        this.Shown += new EventHandler(AboutDlg_Shown);
        this.KeyDown += new KeyEventHandler(AboutDlg_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
        this.kryptonPanel1.ResumeLayout(false);
        this.kryptonPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
        this.kryptonGroup1.Panel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
        this.kryptonGroup1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pb_App)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
        this.kryptonPanel2.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private void InitializeHelp()
    {
        // Adds this form to the help navigator's tip groups under a fallback key.
        helpNavigator.RegisterTipGroup(this, ResourceKeys.FallbackKey);
    }

    private void LanguageChangeUpdateHandler(object sender, EventArgs e)
    {
        RefreshLanguage();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// KeyPreview is set, so the form sees F1 before the focused child control does.
    /// </summary>
    private void AboutDlg_KeyDown(object sender, KeyEventArgs e)
    {
        Keys key = e.KeyData;

        if (key == Keys.F1)
        {
            helpNavigator.ShowHelp(HelpService.GetFocusedControl(this));
        }
    }

    private void AboutDlg_Shown(object sender, EventArgs e)
    {
        // Forces a Krypton repaint once the form is first shown.
        PerformNeedPaint(true);
    }

    private void RefreshLanguage()
    {
        Text = Localizer.Instance().GetMessageInfo("AboutHelpInfo");
        lblAppVersion.Text = string.Format(Localizer.Instance().GetMessageInfo("AboutAppVersion"), Application.ProductVersion);
        kryptonLabel4.Text = string.Format(Localizer.Instance().GetMessageInfo("UserCopyRight"), AppConstants.CacheFolder, Application.CompanyName);
        kryptonLabel3.Text = string.Format(Localizer.Instance().GetMessageInfo("RequireLabel"), Application.ProductName);
        kryptonLabel1.Text = Localizer.Instance().GetMessageInfo("DescriptionLabel");
        lblAppDescription.Text = Localizer.Instance().GetMessageInfo("Description");
        kryptonLabel2.Text = Localizer.Instance().GetMessageInfo("LicenseInfo");
        kmi_GotoOrder.Text = Localizer.Instance().GetMessageInfo("GotoOrder");
        kmi_CopyText.Text = Localizer.Instance().GetMessageInfo("CopyText");
        btnClose.Text = Localizer.Instance().GetMessageInfo("btnCloseText");
        // Runs last, so the license texts are rebuilt with the language that is now active.
        lblLIT_Changed();
    }

    private void lblLIT_Changed()
    {
        // Edition 0 means unregistered. For example, FreeDaysLeft of 1 appends the Tomorrow text,
        // 5 appends RemainingDaysLeft formatted with 5, and 0 leaves only the Unregistered
        // message.
        if (LicenseManager.Instance().Edition == 0)
        {
            string sInfo = Localizer.Instance().GetMessageInfo("Unregistered");
            if (LicenseManager.Instance().FreeDaysLeft > 0)
            {
                sInfo += StringTable.Lookup(-2117082510);
                
                if (LicenseManager.Instance().FreeDaysLeft == 1)
                {
                    sInfo += Localizer.Instance().GetMessageInfo("Tomorrow");
                }
                else
                {
                    sInfo += String.Format(Localizer.Instance().GetMessageInfo("RemainingDaysLeft"), LicenseManager.Instance().FreeDaysLeft);
                }
            }
            lblLIT.Text = sInfo;
        }
        else
        {
            lblLIT.Text = LicenseManager.Instance().LicIssuedTo;
        }
        // The edition line is rebuilt from the license key whether or not the product is
        // registered.
        lblEdition.Text = ShowEdition(LicenseManager.Instance().LicenseKey);
    }

    private string ShowHRPCount(LicenseKey objLIT)
    {
        string sInfo = Localizer.Instance().GetMessageInfo("HRPLicenseInfo");
        // Below 127 seats, 1 seat gives SingleInstance and, for example, 3 seats gives
        // MultipleInstance formatted with 3. Higher counts use a message chosen by GetVersion.
        // Either result fills the HRPLicenseInfo format.
        if (objLIT.GetSeats() < 127)
        {
            sInfo = String.Format(sInfo, objLIT.GetSeats() == 1
                ? Localizer.Instance().GetMessageInfo("SingleInstance")
                : String.Format(Localizer.Instance().GetMessageInfo("MultipleInstance"), objLIT.GetSeats()));
        }
        else
        {
            sInfo = String.Format(sInfo, String.Format(Localizer.Instance().GetMessageInfo(StringTable.Lookup(-2117082431)),
                objLIT.GetVersion() == 0 ? StringTable.Lookup(-2117082306) : StringTable.Lookup(-2117082332)));
        }
        return sInfo;
    }

    private string ShowEdition(LicenseKey objLIT)
    {
        // A null key, or any edition other than Professional or FreeForever, falls through to
        // UnknowEdition.
        if (objLIT != null)
        {
            if (objLIT.GetEdition() == EditionType.Professional)
            {
                string sEdition = string.Empty;
                // User count 255 and 0 have their own texts. Any other count, such as 10, gives
                // CustomerMark formatted with 10.
                switch (objLIT.GetUserCount())
                {
                    case 255:
                        sEdition += Localizer.Instance().GetMessageInfo("CommonLicense");
                        break;
                    case 0:
                        sEdition += Localizer.Instance().GetMessageInfo("TrialLicense");
                        break;
                    default:
                        sEdition += String.Format(Localizer.Instance().GetMessageInfo("CustomerMark"), objLIT.GetUserCount());
                        break;
                }
                // Only Free and Review licenses add a suffix. Other kinds add nothing.
                switch (objLIT.GetLicenseType())
                {
                    case LicenseKind.Free:
                        sEdition += Localizer.Instance().GetMessageInfo("FreeLicense");
                        break;
                    case LicenseKind.Review:
                        sEdition += Localizer.Instance().GetMessageInfo("GiftLicense");
                        break;
                }
                sEdition += String.Format(Localizer.Instance().GetMessageInfo("Edition"),ShowHRPCount(objLIT));
                return sEdition;
            }
            else if (objLIT.GetEdition() == EditionType.FreeForever)
            {
                string sEdition = String.Format(Localizer.Instance().GetMessageInfo("UnlimitFree"), ShowHRPCount(objLIT));
                return sEdition;
            }
        }
        return Localizer.Instance().GetMessageInfo("UnknowEdition");
    }

    private void lblUser_LinkClicked(object sender, EventArgs e)
    {
        // Passes the label's current text, which the constructor set from
        // AppConstants.InstallFolder.
        HelpService.EasyExec(lblUser.Text);
    }

    private void lblUserName_LinkClicked(object sender, EventArgs e)
    {
        // Passes the product name and version text as a second argument together with the link
        // text.
        HelpService.EasyExec(lblUserName.Text, lblAppName.Text + " " + lblAppVersion.Text, string.Empty);
    }

    private void mi_Go_Click(object sender, EventArgs e)
    {
        // When the menu was opened from neither link label, Caller matches neither branch and the
        // click does nothing.
        KryptonLinkLabel callerLink = km_labels.Caller as KryptonLinkLabel;
        if (callerLink == lblUser)
        {
            lblUser_LinkClicked(sender, e);
        }
        else if (callerLink == lblUserName)
        {
            lblUserName_LinkClicked(sender, e);
        }
    }

    private void mi_Clipboard_Click(object sender, EventArgs e)
    {
        KryptonLinkLabel callerLink = km_labels.Caller as KryptonLinkLabel;
        if (callerLink != null)
        {
            try
            {
                // Any exception from Clipboard.SetText, for example when another process holds the
                // clipboard, is swallowed, so a failed copy does nothing.
                Clipboard.SetText(callerLink.Text);
            }
            catch { }
        }
    }

    #endregion
}
