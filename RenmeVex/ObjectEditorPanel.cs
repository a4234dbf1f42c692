/*
 * A two-tab editor for a TemplateMappings model. The TABLE tab hosts a settings panel built for
 * the selected key, and the DETAILS tab shows that key's accessor in a property grid above a
 * read-only preview box. Setting Model subscribes to the mappings' ObjectChanged, and each change
 * reruns SelectVariable. SelectVariable replaces the panel, moves the refresh handler to the new
 * accessor, and raises ModelChanged. Edits in the grid refresh the preview and reload the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using Lantevex.RenmeVex.UserCodeInterface;
using System.ComponentModel;
using System.Drawing.Design;
using ComponentFactory.Krypton.Navigator;

/// <summary>
/// 变量控件
/// </summary>
public sealed class ObjectEditorPanel : System.Windows.Forms.UserControl, IGridHost, ProjectHost
{
    #region Initialize
    private System.ComponentModel.IContainer components;
    KryptonNavigator pageSelect;

    KryptonPage pageMap;
    KryptonPage pageDetails;

    KryptonGroupBox groupBoxPropertyGrid;
    DetailsPropertyGrid gridProperty;
    KryptonTextBox valueTextBox;
    KryptonLabel valueLabel;

    ColumnKey toolBoxSelectedObject;
    System.Windows.Forms.UserControl toolBoxPanel;
    ColumnAccessor selectedAccessor;
    EventHandler modelChanged;

    /// <summary>
    /// Starts with an empty mappings object, so Model and CommitChanges have a target before Model
    /// is first set.
    /// </summary>
    TemplateMappings variables = new TemplateMappings();

    public ObjectEditorPanel()
    {
        InitializeComponent();

        // Clicks on any non-selectable child control move focus to this panel.
        AdjustFocus(this.Controls, new MouseEventHandler(GenericControl_MouseDown));

        // The read-only preview box gets the palette's disabled-input background.
        valueTextBox.StateCommon.Back.Color1 = KryptonManager.CurrentGlobalPalette.ColorTable.Palette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Disabled);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The navigator opens on DETAILS (index 1). TABLE stays empty until SelectVariable docks a
    /// settings panel into it.
    /// </summary>
    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.pageSelect = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
        this.pageMap = new ComponentFactory.Krypton.Navigator.KryptonPage();
        this.pageDetails = new ComponentFactory.Krypton.Navigator.KryptonPage();
        this.groupBoxPropertyGrid = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
        this.valueLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.valueTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
        this.gridProperty = new DetailsPropertyGrid();
        ((System.ComponentModel.ISupportInitialize)(this.pageSelect)).BeginInit();
        this.pageSelect.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pageMap)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pageDetails)).BeginInit();
        this.pageDetails.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupBoxPropertyGrid)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupBoxPropertyGrid.Panel)).BeginInit();
        this.groupBoxPropertyGrid.Panel.SuspendLayout();
        this.groupBoxPropertyGrid.SuspendLayout();
        this.SuspendLayout();
        // 
        // pageSelect
        // 
        this.pageSelect.AllowPageReorder = false;
        this.pageSelect.AllowTabFocus = false;
        this.pageSelect.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Bottom;
        this.pageSelect.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.Dock;
        this.pageSelect.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
        this.pageSelect.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
        this.pageSelect.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pageSelect.Location = new System.Drawing.Point(0, 0);
        this.pageSelect.Name = "pageSelect";
        this.pageSelect.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
        this.pageMap,
        this.pageDetails});
        this.pageSelect.SelectedIndex = 1;
        this.pageSelect.Size = new System.Drawing.Size(400, 400);
        this.pageSelect.StateNormal.HeaderGroup.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
        this.pageSelect.TabIndex = 10;
        // 
        // pageMap
        // 
        this.pageMap.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
        this.pageMap.Flags = 65534;
        this.pageMap.LastVisibleSet = true;
        this.pageMap.MinimumSize = new System.Drawing.Size(50, 50);
        this.pageMap.Name = "pageMap";
        this.pageMap.Size = new System.Drawing.Size(400, 377);
        this.pageMap.Text = "TABLE";
        this.pageMap.TextDescription = "";
        this.pageMap.TextTitle = "";
        this.pageMap.ToolTipTitle = "Page ToolTip";
        this.pageMap.UniqueName = "ce1e95168a074d7b8f9ca301bcc57999";
        // 
        // pageDetails
        // 
        this.pageDetails.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
        this.pageDetails.Controls.Add(this.groupBoxPropertyGrid);
        this.pageDetails.Flags = 65534;
        this.pageDetails.LastVisibleSet = true;
        this.pageDetails.MinimumSize = new System.Drawing.Size(50, 50);
        this.pageDetails.Name = "pageDetails";
        this.pageDetails.Size = new System.Drawing.Size(400, 377);
        this.pageDetails.Text = "DETAILS";
        this.pageDetails.TextDescription = "";
        this.pageDetails.TextTitle = "";
        this.pageDetails.ToolTipTitle = "Page ToolTip";
        this.pageDetails.UniqueName = "480d91d23b3b411f9759aa7d77910416";
        // 
        // groupBoxPropertyGrid
        // 
        this.groupBoxPropertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBoxPropertyGrid.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicPanel;
        this.groupBoxPropertyGrid.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
        this.groupBoxPropertyGrid.Location = new System.Drawing.Point(3, 3);
        // Filled as well as anchored: under Mono the anchored box was seen larger than its page, which hid the preview.
        this.groupBoxPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxPropertyGrid.Name = "groupBoxPropertyGrid";
        // 
        // groupBoxPropertyGrid.Panel
        // 
        this.groupBoxPropertyGrid.Panel.Controls.Add(this.valueLabel);
        this.groupBoxPropertyGrid.Panel.Controls.Add(this.valueTextBox);
        this.groupBoxPropertyGrid.Panel.Controls.Add(this.gridProperty);
        this.groupBoxPropertyGrid.Size = new System.Drawing.Size(394, 371);
        this.groupBoxPropertyGrid.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top;
        this.groupBoxPropertyGrid.StateCommon.Content.Padding = new System.Windows.Forms.Padding(6, 2, 6, 2);
        this.groupBoxPropertyGrid.TabIndex = 21;
        this.groupBoxPropertyGrid.Values.Heading = "";
        // 
        // valueLabel
        // 
        this.valueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.valueLabel.Location = new System.Drawing.Point(3, 326);
        this.valueLabel.Name = "valueLabel";
        this.valueLabel.Size = new System.Drawing.Size(111, 20);
        this.valueLabel.TabIndex = 18;
        this.valueLabel.Values.Text = "Value preview";
        // 
        // valueTextBox
        // 
        this.valueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.valueTextBox.Location = new System.Drawing.Point(116, 326);
        this.valueTextBox.Name = "valueTextBox";
        this.valueTextBox.ReadOnly = true;
        this.valueTextBox.Size = new System.Drawing.Size(273, 20);
        this.valueTextBox.TabIndex = 3;
        // 
        // gridProperty
        // 
        this.gridProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.gridProperty.CategoryForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
        this.gridProperty.CommandsActiveLinkColor = System.Drawing.SystemColors.ActiveCaption;
        this.gridProperty.CommandsDisabledLinkColor = System.Drawing.SystemColors.ControlDark;
        this.gridProperty.CommandsLinkColor = System.Drawing.SystemColors.ActiveCaption;
        this.gridProperty.HelpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
        this.gridProperty.HelpForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
        this.gridProperty.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
        this.gridProperty.Location = new System.Drawing.Point(9, 3);
        this.gridProperty.Name = "gridProperty";
        this.gridProperty.Size = new System.Drawing.Size(380, 317);
        this.gridProperty.TabIndex = 0;
        this.gridProperty.ToolbarVisible = false;
        this.gridProperty.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.GridProperty_PropertyValueChanged);
        // 
        // VariablesControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.pageSelect);
        this.Name = "VariablesControl";
        this.Size = new System.Drawing.Size(400, 400);
        ((System.ComponentModel.ISupportInitialize)(this.pageSelect)).EndInit();
        this.pageSelect.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.pageMap)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pageDetails)).EndInit();
        this.pageDetails.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupBoxPropertyGrid.Panel)).EndInit();
        this.groupBoxPropertyGrid.Panel.ResumeLayout(false);
        this.groupBoxPropertyGrid.Panel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupBoxPropertyGrid)).EndInit();
        this.groupBoxPropertyGrid.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    #region ModelChanged
    /// <summary>
    /// Same lock-free compare-and-swap loop as the debugger service's handler list.
    /// </summary>
    public void AddModelChanged(EventHandler value)
    {
        EventHandler eventHandler;
        EventHandler eventHandler2 = this.modelChanged;
        do
        {
            eventHandler = eventHandler2;
            EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler, value);
            eventHandler2 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.modelChanged, value2, eventHandler);
        }
        while (eventHandler2 != eventHandler);
    }

    public void RemoveModelChanged(EventHandler value)
    {
        EventHandler eventHandler;
        EventHandler eventHandler2 = this.modelChanged;
        do
        {
            eventHandler = eventHandler2;
            EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler, value);
            eventHandler2 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.modelChanged, value2, eventHandler);
        }
        while (eventHandler2 != eventHandler);
    }

    /// <summary>
    /// No accessor is selected yet at load time, so this normally just empties the preview box.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        UpdatePropertyGridAndPrviewBox();
    }

    protected void RaiseModelChanged()
    {
        if (this.modelChanged != null)
            this.modelChanged(this, EventArgs.Empty);
    }
    #endregion

    private void GenericControl_MouseDown(object sender, MouseEventArgs e)
    {
        this.Focus();
    }

    /// <summary>
    /// Descends only into non-selectable controls; a selectable control and its children are not
    /// wired.
    /// </summary>
    private void AdjustFocus(Control.ControlCollection controls, MouseEventHandler mouseEventHandler)
    {
        foreach (Control ctrl in controls)
        {
            if (ctrl != null)
            {
                if (ctrl.CanSelect == false)
                {
                    ctrl.MouseDown += mouseEventHandler;
                    AdjustFocus(ctrl.Controls, mouseEventHandler);
                }
            }
        }
    }

    public void CommitChanges()
    {
        variables.Commit();
    }

    public void ShowMessage()
    {
        MessageBox.Show(StringTable.Lookup(-2117075772));
    }

    #region 选中变量

    /// <summary>
    /// The preview box shows the selected accessor's PreviewValue. Any exception from that getter,
    /// or a selection that is not a ColumnAccessor (including null), leaves the box empty.
    /// </summary>
    private void UpdatePropertyGridAndPrviewBox()
    {
        if (gridProperty.SelectedObject is ColumnAccessor)
        {
            try
            {
                valueTextBox.Text = (gridProperty.SelectedObject as ColumnAccessor).PreviewValue;
            }
            catch
            {
                valueTextBox.Text = null;
            }
        }
        else
        {
            valueTextBox.Text = null;
        }
    }

    /// <summary>
    /// The grid has an object only after SelectVariable, which also creates toolBoxPanel, so the
    /// cast here has a panel to work on.
    /// </summary>
    private void GridProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
        UpdatePropertyGridAndPrviewBox();
        ((ISettingsView)toolBoxPanel).LoadSettings();
    }

    /// <summary>
    /// Subscribed to the selected accessor's ObjectChanged, so outside changes to the accessor show
    /// up in the grid and the preview.
    /// </summary>
    protected void OnRefreshRequested(object sender, EventArgs e)
    {
        gridProperty.Refresh();
        UpdatePropertyGridAndPrviewBox();
    }

    /// <summary>
    /// Only DefaultPlugin keys get a panel; any other key throws an ArgumentException with a
    /// looked-up message.
    /// </summary>
    private System.Windows.Forms.UserControl GenerateControl(ColumnKey key)
    {
        if (key is DefaultPlugin)
        {
            return new SettingsControl();
        }
        else
            throw new ArgumentException(StringTable.Lookup(-2117075751));
    }

    /// <summary>
    /// Order matters: the old panel is removed and disposed, the new panel is built, the handler is
    /// moved to the new accessor, then the panel is bound and loaded before the grid and the page
    /// show it.
    /// </summary>
    private void SelectVariable(ColumnKey selectedKey)
    {
        toolBoxSelectedObject = selectedKey;
        if (toolBoxPanel != null)
        {
            // The old settings panel is taken off the page and disposed before a new one is
            // generated.
            if (pageMap.Controls.Contains(toolBoxPanel))
                pageMap.Controls.Remove(toolBoxPanel);
            toolBoxPanel.Dispose();
        }
        toolBoxPanel = GenerateControl(toolBoxSelectedObject);

        // A new delegate with the same target and method compares equal, so this unsubscribes the
        // earlier handler.
        if (selectedAccessor != null)
            selectedAccessor.ObjectChanged -= new EventHandler(OnRefreshRequested);
        // Looks up the accessor for the key in the mappings' Accessors.
        selectedAccessor = variables.Accessors[toolBoxSelectedObject];
        selectedAccessor.ObjectChanged += new EventHandler(OnRefreshRequested);

        ((ISettingsView)toolBoxPanel).BindStore(selectedAccessor);
        ((ISettingsView)toolBoxPanel).LoadSettings();

        gridProperty.SelectedObject = selectedAccessor;
        gridProperty.Refresh();
        UpdatePropertyGridAndPrviewBox();

        pageMap.Controls.Add(toolBoxPanel);
        toolBoxPanel.Dock = DockStyle.Fill;

        RaiseModelChanged();
    }
    #endregion
    #region 选中变量

    protected void OnCurrentItemChanged(object sender, EventArgs e)
    {
        SelectVariable(variables.SelectedVariable);
    }

    /// <summary>
    /// Unsubscribes from the old mappings first. It subscribes to the new ones only after
    /// selecting, so an ObjectChanged raised during that first SelectVariable does not re-enter it.
    /// </summary>
    private void SetVariables(TemplateMappings value)
    {
        if (variables != null)
            variables.ObjectChanged -= new EventHandler(OnCurrentItemChanged);

        variables = value;

        SelectVariable(variables.SelectedVariable);

        variables.ObjectChanged += new EventHandler(OnCurrentItemChanged);
    }
    #endregion

    public TemplateMappings Model
    {
    get
    {
        return variables;
    }
    set
    {
        // A null model is refused before any handler is touched.
        if (value == null)
            throw new ArgumentNullException("variables");

        SetVariables(value);
    }
    }
    public TemplateMappings GetModel()
    {
        return Model;
    }
    public void RegisterMappings(TemplateMappings mappings)
    {
        Model = mappings;
    }
    /// <summary>
    /// Layout saving and restoring do nothing; the explicit IGridHost members below forward to
    /// these.
    /// </summary>
    public void SaveLayout(ConfigItem item)
    {
    }
    public void RestoreLayout(ConfigItem item)
    {
    }
    void IGridHost.SaveLayout(ConfigItem item)
    {
        SaveLayout(item);
    }
    void IGridHost.RestoreLayout(ConfigItem item)
    {
        RestoreLayout(item);
    }
}
