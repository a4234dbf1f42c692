/*
 * Shows and edits debuggee repository and visualizer settings held in a ColumnAccessor, which
 * BindStore must supply before any other use. LoadSettings copies stored values into the boxes,
 * and each change handler writes its box back under a key made of
 * BubbleVisualizer.NAME_BUBBLE_VISUALIZER, a slash and a FileAssociationSetting key. The shared
 * _inUpdate flag stops the loop where loading text raises TextChanged, or a write raises the
 * store's change event and reloads mid-write. Mouse clicks on non-selectable children move focus
 * to this control, which lets an edited text box lose focus and get trimmed.
 */
using Lantevex.RenmeVex.Debugger;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;


/// <summary>
/// Control containing <see cref="BubbleVisualizer"/>-related properties as well as debuggee repository
/// information.
/// </summary>
public sealed class SettingsControl : UserControl, ISettingsView {
    private System.ComponentModel.IContainer components = null;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel basePanel;
    private ComponentFactory.Krypton.Toolkit.KryptonGroupBox visualizerGroupBox;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox cacheCheckBox;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox portNumberTextBox;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox clientIpAddressTextBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel portNumberLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel clientIpAddressLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonGroupBox debuggeeRepositoryGroupBox;
    private ComponentFactory.Krypton.Toolkit.KryptonButton browseButton;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox repositoryTextBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel repositoryLabel;
    /// <summary>
    /// Stays null until BindStore runs; the handlers and LoadSettings read it through PropertyPage
    /// without a null check.
    /// </summary>
    private ColumnAccessor _propertyPage;
    /// <summary>
    /// True while values are copied in either direction, so each direction ignores the events
    /// raised by the other.
    /// </summary>
    private bool _inUpdate;

    /// <summary>
    /// Constructor.
    /// </summary>
    public SettingsControl() {
        InitializeComponent();
        // Must run after InitializeComponent, because it walks the child controls that method
        // creates.
        hookControlMouseDown(this.Controls, new MouseEventHandler(setFocus));
    }

    /// <summary>
    /// Overridden, disposes of objects associated with this instance.
    /// </summary>
    /// <param name="disposing"><b>True</b> if Dispose is called explicitly, <b>false</b> if called by the
    /// finalizer.</param>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControl));
        this.basePanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
        this.visualizerGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
        this.cacheCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
        this.portNumberTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
        this.clientIpAddressTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
        this.portNumberLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.clientIpAddressLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.debuggeeRepositoryGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
        this.browseButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.repositoryTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
        this.repositoryLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        ((System.ComponentModel.ISupportInitialize)(this.basePanel)).BeginInit();
        this.basePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.visualizerGroupBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.visualizerGroupBox.Panel)).BeginInit();
        this.visualizerGroupBox.Panel.SuspendLayout();
        this.visualizerGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.debuggeeRepositoryGroupBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.debuggeeRepositoryGroupBox.Panel)).BeginInit();
        this.debuggeeRepositoryGroupBox.Panel.SuspendLayout();
        this.debuggeeRepositoryGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // basePanel
        // 
        this.basePanel.Controls.Add(this.visualizerGroupBox);
        this.basePanel.Controls.Add(this.debuggeeRepositoryGroupBox);
        this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.basePanel.Location = new System.Drawing.Point(0, 0);
        this.basePanel.Name = "basePanel";
        this.basePanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1;
        this.basePanel.Size = new System.Drawing.Size(380, 320);
        this.basePanel.TabIndex = 0;
        // 
        // visualizerGroupBox
        // 
        this.visualizerGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.visualizerGroupBox.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.GroupBoxCaption;
        this.visualizerGroupBox.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1;
        this.visualizerGroupBox.Location = new System.Drawing.Point(3, 63);
        this.visualizerGroupBox.Name = "visualizerGroupBox";
        // 
        // visualizerGroupBox.Panel
        // 
        this.visualizerGroupBox.Panel.Controls.Add(this.cacheCheckBox);
        this.visualizerGroupBox.Panel.Controls.Add(this.portNumberTextBox);
        this.visualizerGroupBox.Panel.Controls.Add(this.clientIpAddressTextBox);
        this.visualizerGroupBox.Panel.Controls.Add(this.portNumberLabel);
        this.visualizerGroupBox.Panel.Controls.Add(this.clientIpAddressLabel);
        this.visualizerGroupBox.Size = new System.Drawing.Size(374, 99);
        this.visualizerGroupBox.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top;
        this.visualizerGroupBox.StateCommon.Content.Padding = new System.Windows.Forms.Padding(6, 2, 6, 2);
        this.visualizerGroupBox.TabIndex = 21;
        this.visualizerGroupBox.Values.Heading = "Visualizer";
        // 
        // cacheCheckBox
        // 
        this.cacheCheckBox.Checked = true;
        this.cacheCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cacheCheckBox.Location = new System.Drawing.Point(93, 51);
        this.cacheCheckBox.Name = "cacheCheckBox";
        this.cacheCheckBox.Size = new System.Drawing.Size(104, 20);
        this.cacheCheckBox.TabIndex = 21;
        this.cacheCheckBox.Values.Text = "Disable file caching";
        this.cacheCheckBox.CheckedChanged += new System.EventHandler(cacheCheckBox_CheckedChanged);
        // 
        // portNumberTextBox
        // 
        this.portNumberTextBox.Location = new System.Drawing.Point(93, 29);
        this.portNumberTextBox.Name = "portNumberTextBox";
        this.portNumberTextBox.PasswordChar = '*';
        this.portNumberTextBox.Size = new System.Drawing.Size(166, 20);
        this.portNumberTextBox.TabIndex = 20;
        this.portNumberTextBox.TextChanged += new System.EventHandler(portNumberTextBox_TextChanged);
        // 
        // clientIpAddressTextBox
        // 
        this.clientIpAddressTextBox.Location = new System.Drawing.Point(93, 3);
        this.clientIpAddressTextBox.Name = "clientIpAddressTextBox";
        this.clientIpAddressTextBox.Size = new System.Drawing.Size(166, 20);
        this.clientIpAddressTextBox.TabIndex = 19;
        this.clientIpAddressTextBox.Leave += new System.EventHandler(textBox_Leave);
        this.clientIpAddressTextBox.TextChanged += new System.EventHandler(clientIpAddressTextBox_TextChanged);
        // 
        // portNumberLabel
        // 
        this.portNumberLabel.Location = new System.Drawing.Point(3, 29);
        this.portNumberLabel.Name = "portNumberLabel";
        this.portNumberLabel.Size = new System.Drawing.Size(65, 20);
        this.portNumberLabel.TabIndex = 18;
        this.portNumberLabel.Values.Text = "Port number:";
        // 
        // clientIpAddressLabel
        // 
        this.clientIpAddressLabel.Location = new System.Drawing.Point(3, 3);
        this.clientIpAddressLabel.Name = "clientIpAddressLabel";
        this.clientIpAddressLabel.Size = new System.Drawing.Size(71, 20);
        this.clientIpAddressLabel.TabIndex = 17;
        this.clientIpAddressLabel.Values.Text = "Client IP address:";
        // 
        // debuggeeRepositoryGroupBox
        // 
        this.debuggeeRepositoryGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.debuggeeRepositoryGroupBox.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.GroupBoxCaption;
        this.debuggeeRepositoryGroupBox.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelCustom1;
        this.debuggeeRepositoryGroupBox.Location = new System.Drawing.Point(3, 3);
        this.debuggeeRepositoryGroupBox.Name = "debuggeeRepositoryGroupBox";
        // 
        // debuggeeRepositoryGroupBox.Panel
        // 
        this.debuggeeRepositoryGroupBox.Panel.Controls.Add(this.browseButton);
        this.debuggeeRepositoryGroupBox.Panel.Controls.Add(this.repositoryTextBox);
        this.debuggeeRepositoryGroupBox.Panel.Controls.Add(this.repositoryLabel);
        this.debuggeeRepositoryGroupBox.Size = new System.Drawing.Size(374, 54);
        this.debuggeeRepositoryGroupBox.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top;
        this.debuggeeRepositoryGroupBox.StateCommon.Content.Padding = new System.Windows.Forms.Padding(6, 2, 6, 2);
        this.debuggeeRepositoryGroupBox.TabIndex = 20;
        this.debuggeeRepositoryGroupBox.Values.Heading = "Debuggee repository";
        // 
        // browseButton
        // 
        this.browseButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
        this.browseButton.AutoSize = true;
        this.browseButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
        this.browseButton.Location = new System.Drawing.Point(304, 1);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new System.Drawing.Size(67, 25);
        this.browseButton.TabIndex = 19;
        this.browseButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("browseButton.Values.Image")));
        this.browseButton.Values.Text = "Browse";
        this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
        // 
        // repositoryTextBox
        // 
        this.repositoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.repositoryTextBox.Location = new System.Drawing.Point(93, 3);
        this.repositoryTextBox.Name = "repositoryTextBox";
        this.repositoryTextBox.Size = new System.Drawing.Size(209, 20);
        this.repositoryTextBox.TabIndex = 18;
        this.repositoryTextBox.Leave += new System.EventHandler(textBox_Leave);
        this.repositoryTextBox.TextChanged += new System.EventHandler(repositoryTextBox_TextChanged);
        // 
        // repositoryLabel
        // 
        this.repositoryLabel.Location = new System.Drawing.Point(3, 3);
        this.repositoryLabel.Name = "repositoryLabel";
        this.repositoryLabel.Size = new System.Drawing.Size(84, 20);
        this.repositoryLabel.TabIndex = 17;
        this.repositoryLabel.Values.Text = "Repository:";
        // 
        // SettingsControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.basePanel);
        this.Name = "BubbleVisualizerRepositoryAndAssemblyPropertyControl";
        this.Size = new System.Drawing.Size(380, 320);
        ((System.ComponentModel.ISupportInitialize)(this.basePanel)).EndInit();
        this.basePanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.visualizerGroupBox.Panel)).EndInit();
        this.visualizerGroupBox.Panel.ResumeLayout(false);
        this.visualizerGroupBox.Panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.visualizerGroupBox)).EndInit();
        this.visualizerGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.debuggeeRepositoryGroupBox.Panel)).EndInit();
        this.debuggeeRepositoryGroupBox.Panel.ResumeLayout(false);
        this.debuggeeRepositoryGroupBox.Panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.debuggeeRepositoryGroupBox)).EndInit();
        this.debuggeeRepositoryGroupBox.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Moving focus here makes a focused text box raise Leave, so textBox_Leave trims it.
    /// </summary>
    private void setFocus(object o, MouseEventArgs e) {
        this.Focus();
    }
    /// <summary>
    /// Recurses only into controls that cannot take focus. For example, basePanel leads to the
    /// group boxes and then to the labels, while the text boxes, check box and button are neither
    /// hooked nor searched.
    /// </summary>
    private void hookControlMouseDown(Control.ControlCollection cc, MouseEventHandler handler) {
        foreach(Control c in cc) {
            if(c != null && !c.CanSelect) {
                c.MouseDown += handler;
                hookControlMouseDown(c.Controls, handler);
            }
        }
    }

    #region ISettingsView Members

    /// <summary>
    /// Directs the <see cref="SettingsControl"/> to sync the data it displays to the
    /// specified <see cref="ColumnAccessor"/>. Must be called before any interaction with the control takes
    /// place.
    /// </summary>
    /// <param name="propertyPage">The <see cref="ColumnAccessor"/> to which the
    /// <see cref="SettingsControl"/> will sync its data to.</param>
    /// <exception cref="ArgumentException">Supplied <b>propertyPage</b> is not a
    /// <see cref="FileAssociationSetting"/>.</exception>
    public void BindStore(ColumnAccessor propertyPage) {
        if(propertyPage == null) {
            throw new ArgumentNullException("propertyPage");
        }

        // Only checks the type; the field keeps the ColumnAccessor reference, and the indexer is
        // used through that type.
        FileAssociationSetting projectPropertyPage = propertyPage as FileAssociationSetting;
        if(projectPropertyPage == null) {
            throw new ArgumentException("propertyPage");
        }
        _propertyPage = propertyPage;
        // Each call adds another handler, so binding twice reloads twice per change.
        _propertyPage.AddObjectChanged(new EventHandler(HandleLoad));
    }

    /// <summary>
    /// Performs a sync of the <see cref="ColumnAccessor"/> supplied in
    /// <see cref="BindStore"/> to the <see cref="SettingsControl"/>.
    /// </summary>
    protected void HandleLoad(object sender, EventArgs e) {
        // Skips the reload that the store raises while one of this control's own handlers is
        // writing to it.
        if(!_inUpdate) {
            LoadSettings();
        }
    }

    /// <summary>
    /// Performs a sync of the <see cref="ColumnAccessor"/> supplied in
    /// <see cref="BindStore"/> to the <see cref="SettingsControl"/>.
    /// </summary>
    public void LoadSettings() {
        if(!_inUpdate) {
            _inUpdate = true;

            // A missing or non-string value gives null, which the text box shows as empty.
            repositoryTextBox.Text = PropertyPage[REPOSITORY_KEY] as string;
            clientIpAddressTextBox.Text = PropertyPage[CLIENT_IP_ADDRESS_KEY] as string;
            portNumberTextBox.Text = PropertyPage[PORT_NUMBER_KEY] as string;
            // A missing or non-string stored port leaves the box empty. In that case it shows
            // BubbleVisualizer.PORT_NUMBER as the default.
            if(portNumberTextBox.Text.Length == 0) {
                portNumberTextBox.Text = BubbleVisualizer.PORT_NUMBER.ToString();
            }
            // The stored caching value is unboxed directly, so it must be held as a bool.
            cacheCheckBox.Checked = (bool)PropertyPage[BubbleVisualizer.NAME_BUBBLE_VISUALIZER + "/" + FileAssociationSetting.DISABLE_FILE_CACHING_KEY];

            _inUpdate = false;
        }
    }
    #endregion

    /// <summary>
    /// Builds the full store key on every read, for example the visualizer name, "/" and the client
    /// IP key.
    /// </summary>
    private string CLIENT_IP_ADDRESS_KEY {
        get {
            return BubbleVisualizer.NAME_BUBBLE_VISUALIZER + "/" + FileAssociationSetting.CLIENT_IP_ADDRESS_KEY;
        }
    }
    private string PORT_NUMBER_KEY {
        get {
            return BubbleVisualizer.NAME_BUBBLE_VISUALIZER + "/" + FileAssociationSetting.PORT_NUMBER_KEY;
        }
    }
    private string REPOSITORY_KEY {
        get {
            return BubbleVisualizer.NAME_BUBBLE_VISUALIZER + "/" + FileAssociationSetting.REPOSITORY_KEY;
        }
    }

    private ColumnAccessor PropertyPage {
        get {
            return _propertyPage;
        }
    }

    /// <summary>
    /// Assigning the trimmed text raises TextChanged, so the trimmed value also reaches the store.
    /// </summary>
    private void textBox_Leave(object sender, EventArgs e) {
        Control c = sender as Control;
        if(c != null) {
            c.Text = c.Text.Trim();
        }
    }

    private void clientIpAddressTextBox_TextChanged(object sender, System.EventArgs e) {
        if(!_inUpdate) {
            _inUpdate = true;

            // Text is trimmed before storing, so "  host " is stored as "host", and
            // whitespace-only text stores null.
            PropertyPage[CLIENT_IP_ADDRESS_KEY] = (clientIpAddressTextBox.Text.Trim().Length > 0) ? clientIpAddressTextBox.Text.Trim() : null;

            _inUpdate = false;
        }
    }

    private void portNumberTextBox_TextChanged(object sender, System.EventArgs e) {
        if(!_inUpdate) {
            _inUpdate = true;

            // The port is stored untrimmed. If it equals BubbleVisualizer.PORT_NUMBER, null is
            // stored instead, so the default is never persisted, and LoadSettings shows it again.
            PropertyPage[PORT_NUMBER_KEY] = (portNumberTextBox.Text.Length > 0) ? portNumberTextBox.Text : null;
            if(BubbleVisualizer.PORT_NUMBER.ToString().Equals(PropertyPage[PORT_NUMBER_KEY] as string)) {
                PropertyPage[PORT_NUMBER_KEY] = null;
            }
            portNumberTextBox.Text = portNumberTextBox.Text;

            _inUpdate = false;
        }
    }

    private void repositoryTextBox_TextChanged(object sender, System.EventArgs e) {
        if(!_inUpdate) {
            _inUpdate = true;

            PropertyPage[REPOSITORY_KEY] = (repositoryTextBox.Text.Trim().Length > 0) ? repositoryTextBox.Text.Trim() : null;

            _inUpdate = false;
        }
    }

    private void cacheCheckBox_CheckedChanged(object sender, System.EventArgs e) {
        if(!_inUpdate) {
            _inUpdate = true;

            // Stored as a boxed bool, the form that LoadSettings unboxes.
            PropertyPage[BubbleVisualizer.NAME_BUBBLE_VISUALIZER + "/" + FileAssociationSetting.DISABLE_FILE_CACHING_KEY] = cacheCheckBox.Checked;

            _inUpdate = false;
        }
    }

    private void browseButton_Click(object sender, System.EventArgs e) {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = "Select Debuggee Repository Archive";
        dialog.Multiselect = false;
        dialog.RestoreDirectory = true;
        dialog.Filter = "ZIP Files|*.zip|All Files|*.*";
        dialog.DefaultExt = ".zip";

        // Sites the dialog in this control's container while it is shown; the finally block
        // removes and disposes it even if ShowDialog throws.
        if(Container != null) {
            Container.Add(dialog);
        }
        try {
            DialogResult dr = dialog.ShowDialog(ParentForm);
            if(dr == DialogResult.OK) {
                // Setting the text raises TextChanged, which stores the chosen path.
                this.repositoryTextBox.Text = dialog.FileName.Trim();
            }
        } finally {
            if(Container != null) {
                Container.Remove(dialog);
            }
            dialog.Dispose();
        }
    }
}
