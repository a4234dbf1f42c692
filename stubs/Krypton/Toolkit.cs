// Plain stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), built on Windows Forms.
// Only the types and members that RenmeVex calls exist. Palettes, palette modes and drawing styles are
// accepted and mostly ignored; a few colours and fonts set through StateCommon are applied to the control.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public enum PaletteModeManager { ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Silver, Office2010Black, SparkleBlue, Custom }
	public enum PaletteBackStyle { ControlClient, ControlAlternate, PanelClient, PanelAlternate, PanelCustom1, InputControlStandalone, InputControlRibbon }
	[Flags] public enum PaletteDrawBorders { Inherit = -1, None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }
	public enum PaletteState { Normal, Disabled, Tracking, Pressed, CheckedNormal }
	public enum PaletteContentStyle { ButtonStandalone, ButtonListItem, LabelNormalPanel, ContextMenuItemTextStandard }
	public enum PaletteColorStyle { Inherit, Solid, Linear, RoundedTopLeftWhite }
	public enum PaletteButtonStyle { Inherit, Standalone, LowProfile, ButtonSpec }
	public enum LabelStyle { NormalControl, NormalPanel, BoldPanel, ItalicPanel, TitlePanel, GroupBoxCaption }
	public enum ButtonStyle { Standalone, Alternate, LowProfile, ButtonSpec, ListItem }
	public enum DataGridViewStyle { List, Sheet, Custom1, Mixed }
	public enum GridStyle { List, Sheet, Custom1 }
	public enum TabStyle { HighProfile, StandardProfile, LowProfile, OneNote, Dock, DockAutoHidden }
	public enum VisualOrientation { Top, Bottom, Left, Right }
	public enum ButtonEnabled { Container, True, False }

	/// <summary>A list that reports every change; base of all the stand-in's collections.</summary>
	public class KryptonCollection<T> : Collection<T>
	{
		readonly Action changed;
		public KryptonCollection() { }
		internal KryptonCollection(Action changed) { this.changed = changed; }
		public void AddRange(T[] items) { foreach (T item in items) Add(item); }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(); }
		protected override void ClearItems() { base.ClearItems(); Changed(); }
		void Changed() { if (changed != null) changed(); }
	}

	/// <summary>Palette settings node (StateCommon, StateNormal and their children). Color1 and Font are applied by the owner.</summary>
	public class PaletteNode
	{
		readonly Action changed;
		Color color1; Font font;
		PaletteNode back, background, border, content, header, headerGroup, ribbonTab, shortText, longText, itemTextStandard;
		internal PaletteNode(Action changed) { this.changed = changed ?? delegate { }; }
		PaletteNode K(ref PaletteNode n) { return n ?? (n = new PaletteNode(changed)); }
		public PaletteNode Back { get { return K(ref back); } }
		public PaletteNode Background { get { return K(ref background); } }
		public PaletteNode Border { get { return K(ref border); } }
		public PaletteNode Content { get { return K(ref content); } }
		public PaletteNode Header { get { return K(ref header); } }
		public PaletteNode HeaderGroup { get { return K(ref headerGroup); } }
		public PaletteNode RibbonTab { get { return K(ref ribbonTab); } }
		public PaletteNode ShortText { get { return K(ref shortText); } }
		public PaletteNode LongText { get { return K(ref longText); } }
		public PaletteNode ItemTextStandard { get { return K(ref itemTextStandard); } }
		public Color Color1 { get { return color1; } set { color1 = value; changed(); } }
		public Font Font { get { return font; } set { font = value; changed(); } }
		public Color Color2 { get; set; }
		public float ColorAngle { get; set; }
		public PaletteColorStyle ColorStyle { get; set; }
		public PaletteBackStyle BackStyle { get; set; }
		public PaletteDrawBorders DrawBorders { get; set; }
		public Padding Padding { get; set; }
		public int AdjacentGap { get; set; }
	}

	/// <summary>The palette: answers the few look-ups the program makes with system fonts and colours.</summary>
	public class PaletteBase
	{
		internal static readonly PaletteBase Default = new PaletteBase();
		public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state) { return SystemFonts.MenuFont ?? Control.DefaultFont; }
		public Color GetBackColor1(PaletteBackStyle style, PaletteState state) { return state == PaletteState.Disabled ? SystemColors.Control : SystemColors.Window; }
		public KryptonColorTable ColorTable { get { return new KryptonColorTable(this); } }
	}

	public class KryptonColorTable
	{
		internal KryptonColorTable(PaletteBase palette) { Palette = palette; }
		public PaletteBase Palette { get; private set; }
	}

	/// <summary>Global palette manager: the mode is accepted and ignored.</summary>
	public class KryptonManager : Component
	{
		public KryptonManager(IContainer container) { if (container != null) container.Add(this); }
		public PaletteModeManager GlobalPaletteMode { get; set; }
		public PaletteBase GlobalPalette { get { return PaletteBase.Default; } set { } }
		public static PaletteBase CurrentGlobalPalette { get { return PaletteBase.Default; } }
	}

	public class KryptonForm : Form
	{
		public KryptonForm() { StateCommon = new PaletteNode(null); }
		public string TextExtra { get; set; }
		public PaletteNode StateCommon { get; private set; }
		/// <summary>Asks for a repaint (and a layout when needLayout is true).</summary>
		public void PerformNeedPaint(bool needLayout) { if (needLayout) PerformLayout(); Invalidate(true); }
	}

	/// <summary>Values (text, image, heading) of a Krypton control, kept on the Windows Forms control.</summary>
	public class ContentValues
	{
		readonly Control owner;
		Image image;
		internal ContentValues(Control owner) { this.owner = owner; }
		public string Text { get { return owner.Text; } set { owner.Text = value; } }
		public string Heading { get { return owner.Text; } set { owner.Text = value; } }
		public Image Image
		{
			get { return image; }
			set
			{
				image = value;
				if (owner is ButtonBase) ((ButtonBase)owner).Image = value;
				else if (owner is Label) ((Label)owner).Image = value;
			}
		}
	}

	public class KryptonButton : Button
	{
		public KryptonButton() { Values = new ContentValues(this); UseVisualStyleBackColor = true; }
		public ContentValues Values { get; private set; }
		public ButtonStyle ButtonStyle { get; set; }
	}

	public class KryptonCheckBox : CheckBox
	{
		public KryptonCheckBox() { Values = new ContentValues(this); AutoSize = true; }
		public ContentValues Values { get; private set; }
	}

	/// <summary>A label; KryptonContextMenu opens on a right click with the label as the menu's Caller.</summary>
	public class KryptonLabel : Label
	{
		Font baseFont;
		LabelStyle style;
		public KryptonLabel()
		{
			Values = new ContentValues(this);
			StateCommon = new PaletteNode(ApplyState);
			AutoSize = true;
			BackColor = Color.Transparent;
		}
		public ContentValues Values { get; private set; }
		public PaletteNode StateCommon { get; private set; }
		public KryptonContextMenu KryptonContextMenu { get; set; }
		public LabelStyle LabelStyle
		{
			get { return style; }
			set { style = value; ApplyState(); }
		}
		void ApplyState()
		{
			if (StateCommon == null) return;
			if (StateCommon.ShortText.Color1 != Color.Empty) ForeColor = StateCommon.ShortText.Color1;
			Font f = StateCommon.ShortText.Font ?? baseFont ?? (baseFont = Font);
			FontStyle fs = style == LabelStyle.BoldPanel || style == LabelStyle.TitlePanel ? FontStyle.Bold : style == LabelStyle.ItalicPanel ? FontStyle.Italic : f.Style;
			Font = fs == f.Style ? f : new Font(f, fs | f.Style);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Right && KryptonContextMenu != null)
				KryptonContextMenu.Show(this, PointToScreen(e.Location));
		}
	}

	public class KryptonLinkLabel : KryptonLabel
	{
		public KryptonLinkLabel()
		{
			ForeColor = Color.Blue;
			Cursor = Cursors.Hand;
			Font = new Font(Font, FontStyle.Underline);
		}
		public event EventHandler LinkClicked;
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (e.Button == MouseButtons.Left && LinkClicked != null) LinkClicked(this, EventArgs.Empty);
		}
	}

	public class KryptonWrapLabel : Label
	{
		public KryptonWrapLabel() { AutoSize = true; BackColor = Color.Transparent; }
	}

	public class KryptonTextBox : TextBox
	{
		public KryptonTextBox() { StateCommon = new PaletteNode(ApplyState); }
		public PaletteNode StateCommon { get; private set; }
		void ApplyState() { if (StateCommon != null && StateCommon.Back.Color1 != Color.Empty) BackColor = StateCommon.Back.Color1; }
	}

	public class KryptonPanel : Panel, ISupportInitialize
	{
		public KryptonPanel() { StateCommon = new PaletteNode(ApplyState); }
		public PaletteNode StateCommon { get; private set; }
		public PaletteBackStyle PanelBackStyle { get; set; }
		void ApplyState() { if (StateCommon != null && StateCommon.Color1 != Color.Empty) BackColor = StateCommon.Color1; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A bordered panel; its content goes into Panel.</summary>
	public class KryptonGroup : Panel, ISupportInitialize
	{
		public KryptonGroup()
		{
			BorderStyle = BorderStyle.FixedSingle;
			Panel = new KryptonPanel();
			Controls.Add(Panel);
		}
		public KryptonPanel Panel { get; private set; }
		public void BeginInit() { }
		public void EndInit() { }
		// The panel is sized at once (not by docking, which waits for the layout), so that the anchors of the
		// controls the designer code puts on it are taken against its final size.
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Panel.Bounds = DisplayRectangle; }
		protected override void OnLayout(LayoutEventArgs e) { Panel.Bounds = DisplayRectangle; base.OnLayout(e); }
	}

	/// <summary>A group box: Values.Heading is its caption and its content goes into Panel.</summary>
	public class KryptonGroupBox : GroupBox, ISupportInitialize
	{
		public KryptonGroupBox()
		{
			Values = new ContentValues(this);
			Panel = new KryptonPanel();
			Controls.Add(Panel);
			StateCommon = new PaletteNode(null);
		}
		public ContentValues Values { get; private set; }
		public KryptonPanel Panel { get; private set; }
		public PaletteNode StateCommon { get; private set; }
		public LabelStyle CaptionStyle { get; set; }
		public PaletteBackStyle GroupBackStyle { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
		// Sized at once, as in KryptonGroup.
		protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Panel.Bounds = DisplayRectangle; }
		protected override void OnLayout(LayoutEventArgs e) { Panel.Bounds = DisplayRectangle; base.OnLayout(e); }
	}

	/// <summary>A one-pixel line.</summary>
	public class KryptonBorderEdge : Control
	{
		public KryptonBorderEdge() { BackColor = SystemColors.ControlDark; }
		public Orientation Orientation { get; set; }
	}

	public class DataGridViewStyles
	{
		public DataGridViewStyle Style { get; set; }
		public GridStyle StyleColumn { get; set; }
		public GridStyle StyleRow { get; set; }
		public GridStyle StyleDataCells { get; set; }
	}

	public class KryptonDataGridView : DataGridView
	{
		public KryptonDataGridView() { GridStyles = new DataGridViewStyles(); StateCommon = new PaletteNode(ApplyState); }
		public DataGridViewStyles GridStyles { get; private set; }
		public PaletteNode StateCommon { get; private set; }
		public bool HideOuterBorders { get; set; }
		void ApplyState() { if (StateCommon != null && StateCommon.Background.Color1 != Color.Empty) BackgroundColor = StateCommon.Background.Color1; }
		public void BeginInit() { ((ISupportInitialize)this).BeginInit(); }
		public void EndInit() { ((ISupportInitialize)this).EndInit(); }
	}

	/// <summary>An item of a Krypton combo box: shows ShortText.</summary>
	public class KryptonListItem
	{
		public KryptonListItem(string shortText) { ShortText = shortText; }
		/// <summary>The long text and image are accepted and ignored.</summary>
		public KryptonListItem(string shortText, string longText, Image image) : this(shortText) { }
		public string ShortText { get; set; }
		public override string ToString() { return ShortText; }
	}

	/// <summary>A small button shown beside a page's tabs or in the ribbon's tab row (a ToolStripButton).</summary>
	public class ButtonSpecAny : Component
	{
		ToolStripButton item;
		string text; Image image; bool visible = true; ButtonEnabled enabled = ButtonEnabled.Container;
		public string UniqueName { get; set; }
		public PaletteButtonStyle Style { get; set; }
		public string Text { get { return text; } set { text = value; Sync(); } }
		public Image Image { get { return image; } set { image = value; Sync(); } }
		public bool Visible { get { return visible; } set { visible = value; Sync(); } }
		public ButtonEnabled Enabled { get { return enabled; } set { enabled = value; Sync(); } }
		public event EventHandler Click;
		public void PerformClick() { if (Click != null) Click(this, EventArgs.Empty); }
		internal ToolStripItem GetItem()
		{
			if (item == null)
			{
				item = new ToolStripButton();
				item.Alignment = ToolStripItemAlignment.Right;
				item.Click += delegate { PerformClick(); };
				Sync();
			}
			return item;
		}
		void Sync()
		{
			if (item == null) return;
			item.Image = image;
			// Without a text the unique name is shown, so that a button whose image is blank can still be found.
			item.Text = string.IsNullOrEmpty(text) ? UniqueName ?? string.Empty : text;
			item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			item.Enabled = enabled != ButtonEnabled.False;
			item.Available = visible;
		}
	}

	/// <summary>Helpers shared by the tool strips of the stand-in.</summary>
	internal static class StripUtil
	{
		sealed class FlatRenderer : ToolStripSystemRenderer
		{
			protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) { if (e.ToolStrip is ToolStripDropDown) base.OnRenderToolStripBorder(e); }
		}
		internal static ToolStrip NewStrip(bool vertical)
		{
			ToolStrip s = new ToolStrip();
			s.GripStyle = ToolStripGripStyle.Hidden;
			s.Dock = DockStyle.None;
			s.AutoSize = true;
			s.CanOverflow = false;
			s.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
			s.Renderer = new FlatRenderer();
			s.Padding = new Padding(0);
			return s;
		}
		internal static void Put(ToolStrip strip, ToolStripItem item)
		{
			if (item.Owner != null && item.Owner != strip) item.Owner.Items.Remove(item);
			strip.Items.Add(item);
		}
		internal static void Reset(ToolStripItemCollection items)
		{
			List<ToolStripItem> old = new List<ToolStripItem>();
			foreach (ToolStripItem i in items) old.Add(i);
			items.Clear();
			foreach (ToolStripItem i in old) i.Dispose();
		}
	}
}
