// Plain stand-in for the Krypton ribbon (ComponentFactory.Krypton.Ribbon), built on Windows Forms.
// KryptonRibbon is a control docked at the top: a tool strip row holds the app button (its menu and recent
// documents), the QAT buttons, one button per visible tab (the checked one is selected) and the ribbon's button
// specs; below it the selected tab's groups are shown side by side, each with its containers (a triple as a row
// of large buttons, lines as a column of small items) and its caption. Buttons, check buttons, drop-down and split
// buttons (with their KryptonContextMenu), combo boxes, labels and separators are tool strip items kept for the
// life of the ribbon item, so text/image/enabled/checked/visible changes show at once; changes of the tabs, groups
// and containers rebuild the view on the next message. Key tips, collapsing and dialog launchers are ignored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
	public enum GroupButtonType { Push, Check, DropDown, Split }

	internal static class RibbonNotify
	{
		internal static event EventHandler Changed;
		internal static void Raise() { EventHandler h = Changed; if (h != null) h(null, EventArgs.Empty); }
	}

	public class KryptonRibbonTabCollection : KryptonCollection<KryptonRibbonTab> { public KryptonRibbonTabCollection() : base(RibbonNotify.Raise) { } }
	public class KryptonRibbonGroupCollection : KryptonCollection<KryptonRibbonGroup> { public KryptonRibbonGroupCollection() : base(RibbonNotify.Raise) { } }
	public class KryptonRibbonGroupContainerCollection : KryptonCollection<KryptonRibbonGroupContainer> { public KryptonRibbonGroupContainerCollection() : base(RibbonNotify.Raise) { } }
	public class KryptonRibbonGroupTripleCollection : KryptonCollection<KryptonRibbonGroupItem> { public KryptonRibbonGroupTripleCollection() : base(RibbonNotify.Raise) { } }
	public class KryptonRibbonGroupLinesCollection : KryptonCollection<KryptonRibbonGroupItem> { public KryptonRibbonGroupLinesCollection() : base(RibbonNotify.Raise) { } }
	public class KryptonRibbonQATButtonCollection : KryptonCollection<Component> { public KryptonRibbonQATButtonCollection() : base(RibbonNotify.Raise) { } }
	public class KryptonRibbonRecentDocCollection : KryptonCollection<KryptonRibbonRecentDoc> { }

	public class KryptonRibbon : Control, ISupportInitialize
	{
		public class RibbonButtonSpecAnyCollection : KryptonCollection<ButtonSpecAny> { public RibbonButtonSpecAnyCollection() : base(RibbonNotify.Raise) { } }

		readonly ToolStrip header;
		readonly FlowLayoutPanel body;
		readonly ToolStripDropDownButton appItem;
		readonly ToolStripSeparator headerSeparator = new ToolStripSeparator();
		KryptonRibbonTab selected;
		bool minimized, pending, dirty = true;

		public KryptonRibbon()
		{
			RibbonTabs = new KryptonRibbonTabCollection();
			ButtonSpecs = new RibbonButtonSpecAnyCollection();
			QATButtons = new KryptonRibbonQATButtonCollection();
			RibbonAppButton = new RibbonAppButton();
			body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Padding = new Padding(2) };
			body.Layout += delegate { if (!pending) FitHeight(); };
			header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top, CanOverflow = true };
			appItem = new ToolStripDropDownButton();
			appItem.DropDownOpening += OnAppMenuOpening;
			Controls.Add(body);
			Controls.Add(header);
			Dock = DockStyle.Top;
			Height = 115;
			RibbonNotify.Changed += OnModelChanged;
		}

		public KryptonRibbonTabCollection RibbonTabs { get; private set; }
		public RibbonButtonSpecAnyCollection ButtonSpecs { get; private set; }
		public KryptonRibbonQATButtonCollection QATButtons { get; private set; }
		public RibbonAppButton RibbonAppButton { get; private set; }
		public Size HideRibbonSize { get; set; }
		public bool InDesignHelperMode { get; set; }
		public bool QATUserChange { get; set; }
		public event CancelEventHandler AppButtonMenuOpening;
		public event EventHandler MinimizedModeChanged;

		public KryptonRibbonTab SelectedTab
		{
			get { return selected; }
			set
			{
				if (selected == value) return;
				selected = value;
				OnModelChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>When true only the tab row shows.</summary>
		public bool MinimizedMode
		{
			get { return minimized; }
			set
			{
				if (minimized == value) return;
				minimized = value;
				if (MinimizedModeChanged != null) MinimizedModeChanged(this, EventArgs.Empty);
				OnModelChanged(this, EventArgs.Empty);
			}
		}

		public void BeginInit() { }
		public void EndInit() { OnModelChanged(this, EventArgs.Empty); }

		void OnModelChanged(object sender, EventArgs e)
		{
			dirty = true;
			if (pending || IsDisposed || !IsHandleCreated) return;
			pending = true;
			BeginInvoke(new MethodInvoker(Relayout));
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (dirty) Relayout();
		}

		/// <summary>Rebuilds the tab row and shows the selected tab's groups.</summary>
		void Relayout()
		{
			pending = false;
			dirty = false;
			if (IsDisposed) return;
			if (selected == null || !selected.Visible || !RibbonTabs.Contains(selected))
			{
				selected = null;
				foreach (KryptonRibbonTab t in RibbonTabs)
					if (t.Visible) { selected = t; break; }
			}
			header.SuspendLayout();
			header.Items.Clear();
			appItem.Text = RibbonAppButton.AppButtonText ?? string.Empty;
			header.Items.Add(appItem);
			foreach (Component c in QATButtons)
			{
				KryptonRibbonQATButton q = c as KryptonRibbonQATButton;
				if (q != null) StripUtil.Put(header, q.GetItem());
			}
			header.Items.Add(headerSeparator);
			foreach (KryptonRibbonTab t in RibbonTabs)
			{
				if (!t.Visible) continue;
				ToolStripButton b = t.GetItem(this);
				b.Checked = t == selected;
				StripUtil.Put(header, b);
			}
			foreach (ButtonSpecAny spec in ButtonSpecs) StripUtil.Put(header, spec.GetItem());
			header.ResumeLayout();

			body.SuspendLayout();
			body.Controls.Clear();
			if (!minimized && selected != null)
				foreach (KryptonRibbonGroup g in selected.Groups)
					if (g.Visible) body.Controls.Add(g.GetView());
			body.ResumeLayout();
			// Tool strips filled before they had a window lay their items out wrongly under Mono: fill them again.
			if (!minimized && selected != null)
				foreach (KryptonRibbonGroup g in selected.Groups)
					if (g.Visible) g.GetView();
			FitHeight();
		}

		/// <summary>Makes the ribbon as high as the tab row plus the highest group (and a scroll bar if one shows).</summary>
		void FitHeight()
		{
			int h = 60;
			foreach (Control c in body.Controls) h = Math.Max(h, c.Bottom + c.Margin.Bottom - body.AutoScrollPosition.Y);
			if (body.HorizontalScroll.Visible) h += SystemInformation.HorizontalScrollBarHeight;
			int want = header.Height + (minimized ? 0 : h + body.Padding.Bottom + 2);
			if (Height != want) Height = want;
		}

		void OnAppMenuOpening(object sender, EventArgs e)
		{
			CancelEventArgs ce = new CancelEventArgs();
			if (AppButtonMenuOpening != null) AppButtonMenuOpening(this, ce);
			StripUtil.Reset(appItem.DropDownItems);
			if (ce.Cancel) return;
			KryptonContextMenu.Fill(appItem.DropDownItems, RibbonAppButton.AppButtonMenuItems, null);
			if (RibbonAppButton.AppButtonRecentDocs.Count > 0)
			{
				appItem.DropDownItems.Add(new ToolStripSeparator());
				foreach (KryptonRibbonRecentDoc doc in RibbonAppButton.AppButtonRecentDocs)
				{
					KryptonRibbonRecentDoc d = doc;
					appItem.DropDownItems.Add(new ToolStripMenuItem(d.Text, null, delegate { d.PerformClick(); }));
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			RibbonNotify.Changed -= OnModelChanged;
			// The groups of tabs not on show are outside the control tree: their hosted controls go with the ribbon.
			if (disposing)
				foreach (KryptonRibbonTab t in RibbonTabs)
					foreach (KryptonRibbonGroup g in t.Groups) g.GetView().Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>The application button: its menu items, text and recent documents.</summary>
	public class RibbonAppButton
	{
		string text;
		internal RibbonAppButton()
		{
			AppButtonMenuItems = new KryptonContextMenuItemCollection();
			AppButtonRecentDocs = new KryptonRibbonRecentDocCollection();
		}
		public KryptonContextMenuItemCollection AppButtonMenuItems { get; private set; }
		public KryptonRibbonRecentDocCollection AppButtonRecentDocs { get; private set; }
		public string AppButtonText { get { return text; } set { text = value; RibbonNotify.Raise(); } }
	}

	public class KryptonRibbonRecentDoc : Component
	{
		public string Text { get; set; }
		public event EventHandler Click;
		public void PerformClick() { if (Click != null) Click(this, EventArgs.Empty); }
	}

	public class KryptonRibbonQATButton : Component
	{
		ToolStripButton item;
		string text; Image image;
		public string Text { get { return text; } set { text = value; Sync(); } }
		public Image Image { get { return image; } set { image = value; Sync(); } }
		public event EventHandler Click;
		public void PerformClick() { if (Click != null) Click(this, EventArgs.Empty); }
		internal ToolStripItem GetItem()
		{
			if (item == null)
			{
				item = new ToolStripButton();
				item.Click += delegate { PerformClick(); };
				Sync();
			}
			return item;
		}
		void Sync()
		{
			if (item == null) return;
			item.Text = text ?? string.Empty;
			item.Image = image;
			item.DisplayStyle = string.IsNullOrEmpty(text) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
			item.ToolTipText = text;
		}
	}

	public class KryptonRibbonTab : Component
	{
		ToolStripButton item;
		KryptonRibbon ribbon;
		string text; bool visible = true;
		public KryptonRibbonTab() { Groups = new KryptonRibbonGroupCollection(); }
		public KryptonRibbonGroupCollection Groups { get; private set; }
		public string Text { get { return text; } set { text = value; if (item != null) item.Text = value; } }
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; RibbonNotify.Raise(); } }
		public string KeyTip { get; set; }
		internal ToolStripButton GetItem(KryptonRibbon owner)
		{
			ribbon = owner;
			if (item == null)
			{
				item = new ToolStripButton(text);
				item.Click += delegate { if (ribbon != null) ribbon.SelectedTab = this; };
			}
			return item;
		}
	}

	public class KryptonRibbonGroup : Component
	{
		FlowLayoutPanel view, inner;
		Label caption;
		string line1, line2; bool visible = true;
		public KryptonRibbonGroup() { Items = new KryptonRibbonGroupContainerCollection(); AllowCollapsed = true; }
		public KryptonRibbonGroupContainerCollection Items { get; private set; }
		public string TextLine1 { get { return line1; } set { line1 = value; SyncCaption(); } }
		public string TextLine2 { get { return line2; } set { line2 = value; SyncCaption(); } }
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; RibbonNotify.Raise(); } }
		public Image Image { get; set; }
		public bool AllowCollapsed { get; set; }
		public bool DialogBoxLauncher { get; set; }

		void SyncCaption() { if (caption != null) caption.Text = ((line1 ?? string.Empty) + " " + (line2 ?? string.Empty)).Trim(); }

		/// <summary>The group's view: its containers in a row above the caption.</summary>
		internal Control GetView()
		{
			if (view == null)
			{
				view = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(2, 0, 2, 0) };
				inner = new FlowLayoutPanel { WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(0) };
				caption = new Label { AutoSize = true, ForeColor = SystemColors.GrayText, Anchor = AnchorStyles.None };
				view.Controls.Add(inner);
				view.Controls.Add(caption);
				SyncCaption();
			}
			inner.SuspendLayout();
			inner.Controls.Clear();
			foreach (KryptonRibbonGroupContainer c in Items)
				if (c.Visible) inner.Controls.Add(c.GetView());
			inner.ResumeLayout();
			return view;
		}
	}

	public abstract class KryptonRibbonGroupContainer : Component
	{
		bool visible = true;
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; RibbonNotify.Raise(); } }
		internal abstract Control GetView();
	}

	/// <summary>Up to three items side by side, as large buttons.</summary>
	public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
	{
		ToolStrip strip;
		public KryptonRibbonGroupTriple() { Items = new KryptonRibbonGroupTripleCollection(); }
		public KryptonRibbonGroupTripleCollection Items { get; private set; }
		internal override Control GetView() { return Fill(ref strip, false, Items, true); }

		internal static Control Fill(ref ToolStrip strip, bool vertical, System.Collections.Generic.IEnumerable<KryptonRibbonGroupItem> items, bool large)
		{
			if (strip == null) strip = StripUtil.NewStrip(vertical);
			strip.SuspendLayout();
			strip.Items.Clear();
			foreach (KryptonRibbonGroupItem i in items) StripUtil.Put(strip, i.GetItem(large));
			strip.ResumeLayout();
			return strip;
		}
	}

	/// <summary>Items one below the other, as small buttons.</summary>
	public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
	{
		ToolStrip strip;
		public KryptonRibbonGroupLines() { Items = new KryptonRibbonGroupLinesCollection(); }
		public KryptonRibbonGroupLinesCollection Items { get; private set; }
		internal override Control GetView() { return KryptonRibbonGroupTriple.Fill(ref strip, true, Items, false); }
	}

	public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
	{
		Label line;
		internal override Control GetView()
		{
			if (line == null) line = new Label { AutoSize = false, Width = 2, Height = 60, BorderStyle = BorderStyle.Fixed3D, Margin = new Padding(3) };
			return line;
		}
	}

	public abstract class KryptonRibbonGroupItem : Component
	{
		bool visible = true, enabled = true;
		public bool Visible { get { return visible; } set { visible = value; Sync(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Sync(); } }
		public string KeyTip { get; set; }
		internal abstract ToolStripItem GetItem(bool large);
		internal abstract void Sync();
	}

	public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
	{
		ToolStripItem item;
		bool large, isChecked;
		string line1, line2; Image imageLarge, imageSmall;
		GroupButtonType type;

		public string TextLine1 { get { return line1; } set { line1 = value; Sync(); } }
		public string TextLine2 { get { return line2; } set { line2 = value; Sync(); } }
		public Image ImageLarge { get { return imageLarge; } set { imageLarge = value; Sync(); } }
		public Image ImageSmall { get { return imageSmall; } set { imageSmall = value; Sync(); } }
		public bool Checked { get { return isChecked; } set { isChecked = value; Sync(); } }
		public GroupButtonType ButtonType { get { return type; } set { type = value; item = null; RibbonNotify.Raise(); } }
		public KryptonContextMenu KryptonContextMenu { get; set; }
		public event EventHandler Click;

		/// <summary>What a click on the button does: a check button toggles Checked first.</summary>
		public void PerformClick()
		{
			if (type == GroupButtonType.Check) Checked = !Checked;
			if (Click != null) Click(this, EventArgs.Empty);
		}

		internal override ToolStripItem GetItem(bool large)
		{
			this.large = large;
			if (item == null)
			{
				if (type == GroupButtonType.DropDown || type == GroupButtonType.Split)
				{
					ToolStripDropDownItem dd;
					if (type == GroupButtonType.Split)
					{
						ToolStripSplitButton sb = new ToolStripSplitButton();
						sb.ButtonClick += delegate { PerformClick(); };
						dd = sb;
					}
					else dd = new ToolStripDropDownButton();
					dd.DropDownOpening += delegate
					{
						if (KryptonContextMenu != null) KryptonContextMenu.Prepare(this, dd.DropDownItems);
						else StripUtil.Reset(dd.DropDownItems);
					};
					item = dd;
				}
				else
				{
					item = new ToolStripButton();
					item.Click += delegate { PerformClick(); };
				}
			}
			Sync();
			return item;
		}

		internal override void Sync()
		{
			if (item == null) return;
			string t2 = string.IsNullOrEmpty(line2) ? string.Empty : " " + line2;
			item.Text = (line1 ?? string.Empty) + t2;
			item.Image = large ? (imageLarge ?? imageSmall) : (imageSmall ?? imageLarge);
			item.ImageScaling = large ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
			item.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
			item.Enabled = Enabled;
			item.Available = Visible;
			ToolStripButton b = item as ToolStripButton;
			if (b != null) b.Checked = isChecked;
		}
	}

	public class KryptonRibbonGroupLabel : KryptonRibbonGroupItem
	{
		ToolStripLabel item;
		string line1;
		public string TextLine1 { get { return line1; } set { line1 = value; Sync(); } }
		internal override ToolStripItem GetItem(bool large)
		{
			if (item == null) item = new ToolStripLabel();
			Sync();
			return item;
		}
		internal override void Sync()
		{
			if (item == null) return;
			item.Text = (line1 ?? string.Empty).Trim();
			item.Enabled = Enabled;
			item.Available = Visible;
		}
	}

	/// <summary>A combo box in a ribbon group (a ToolStripComboBox); SelectedIndexChanged is raised with this item as sender.</summary>
	public class KryptonRibbonGroupComboBox : KryptonRibbonGroupItem
	{
		readonly ToolStripComboBox item;
		Size min, max;
		public KryptonRibbonGroupComboBox()
		{
			item = new ToolStripComboBox();
			item.SelectedIndexChanged += delegate { if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); };
		}
		public ComboBox.ObjectCollection Items { get { return item.Items; } }
		public int SelectedIndex { get { return item.SelectedIndex; } set { item.ComboBox.SelectedIndex = value; } }
		public string Text { get { return item.Text; } set { item.Text = value; } }
		public ComboBoxStyle DropDownStyle { get { return item.DropDownStyle; } set { item.DropDownStyle = value; } }
		public int DropDownWidth { get { return item.DropDownWidth; } set { item.DropDownWidth = value; } }
		public bool FormattingEnabled { get { return item.ComboBox.FormattingEnabled; } set { item.ComboBox.FormattingEnabled = value; } }
		public int ItemHeight { get; set; }
		public Size MinimumSize { get { return min; } set { min = value; Sync(); } }
		public Size MaximumSize { get { return max; } set { max = value; Sync(); } }
		public event EventHandler SelectedIndexChanged;
		internal override ToolStripItem GetItem(bool large) { Sync(); return item; }
		internal override void Sync()
		{
			if (item == null) return;
			if (min.Width > 0 || max.Width > 0) item.Size = new Size(Math.Max(min.Width, max.Width), item.Height);
			item.Enabled = Enabled;
			item.Available = Visible;
		}
	}
}
