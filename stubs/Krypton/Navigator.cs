// Plain stand-in for the Krypton navigator (ComponentFactory.Krypton.Navigator), built on Windows Forms.
// KryptonPage is a panel. KryptonNavigator (and KryptonWorkspaceCell, which derives from it) shows a tab row (a tool
// strip with one checked-style button per visible page, plus the selected page's button specs on the right) above
// (or, with Bar.BarOrientation = Bottom, below) the selected page. All its pages stay child controls; only the
// selected one is shown. A page's Visible says whether its tab is shown (LastVisibleSet holds it). A right click on a
// tab raises ShowContextMenu with a menu whose Items[0] holds "Float" (in a docking workspace) and Items[1] lists the
// pages; the menu opens unless the handler cancels. Bar/Button/palette settings and navigator modes are ignored.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
	public enum ButtonDisplay { Logic, Hide, ShowDisabled, ShowEnabled }
	public enum ButtonDisplayLogic { None, Context, NextPrevious, ContextNextPrevious }
	public enum CloseButtonAction { None, RemovePage, RemovePageAndDispose, HidePage }
	public enum NavigatorMode { BarTabGroup, BarTabOnly, BarRibbonTabGroup, BarRibbonTabOnly, HeaderGroup, Panel, Group }
	[Flags]
	public enum KryptonPageFlags
	{
		AllowPageDrag = 1, AllowPageReorder = 2, PageInOverflowBarForOutlookMode = 4, PageInStackForOutlookMode = 8,
		DockingAllowAutoHidden = 256, DockingAllowDocked = 512, DockingAllowFloating = 1024, DockingAllowWorkspace = 2048,
		DockingAllowNavigator = 4096, DockingAllowClose = 8192, AllowConfigSave = 16384, All = 65534
	}

	public class PageButtonSpecCollection : KryptonCollection<ButtonSpecAny> { }
	public class KryptonPageCollection : KryptonCollection<KryptonPage> { internal KryptonPageCollection(Action changed) : base(changed) { } }

	public class BarSettings
	{
		public TabStyle TabStyle { get; set; }
		public VisualOrientation BarOrientation { get; set; }
	}

	public class NavigatorButtonSettings
	{
		public ButtonDisplay CloseButtonDisplay { get; set; }
		public CloseButtonAction CloseButtonAction { get; set; }
		public ButtonDisplay ContextButtonDisplay { get; set; }
		public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
	}

	public class ShowContextMenuArgs : CancelEventArgs
	{
		public ShowContextMenuArgs() { KryptonContextMenu = new KryptonContextMenu(); }
		public KryptonContextMenu KryptonContextMenu { get; set; }
	}

	public class KryptonPage : Panel, ISupportInitialize
	{
		ToolStripButton tab;
		bool visible = true;
		Image imageSmall;
		public KryptonPage()
		{
			ButtonSpecs = new PageButtonSpecCollection();
			UniqueName = Guid.NewGuid().ToString("N");
			Flags = (int)KryptonPageFlags.All;
		}
		internal KryptonNavigator Owner { get; set; }
		public PageButtonSpecCollection ButtonSpecs { get; private set; }
		public string UniqueName { get; set; }
		public string TextTitle { get; set; }
		public string TextDescription { get; set; }
		public string ToolTipTitle { get; set; }
		public Size AutoHiddenSlideSize { get; set; }
		public int Flags { get; set; }
		public void ClearFlags(KryptonPageFlags flags) { Flags &= ~(int)flags; }
		public Image ImageSmall { get { return imageSmall; } set { imageSmall = value; if (tab != null) tab.Image = value; } }
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; if (tab != null) tab.Text = value; }
		}
		/// <summary>The state set through Visible: whether the page's tab is shown.</summary>
		public bool LastVisibleSet { get { return visible; } set { visible = value; } }
		/// <summary>Shows or hides the page's tab in its navigator (not the Windows Forms visibility).</summary>
		public new bool Visible
		{
			get { return visible; }
			set
			{
				if (visible == value) return;
				visible = value;
				if (Owner != null) Owner.OnPagesChanged();
			}
		}
		internal void SetShown(bool shown) { base.Visible = shown; }
		internal ToolStripButton GetTab()
		{
			if (tab == null)
			{
				tab = new ToolStripButton(Text, imageSmall);
				tab.Click += delegate { if (Owner != null) Owner.OnTabClicked(this); };
				tab.MouseUp += delegate (object s, MouseEventArgs e) { if (e.Button == MouseButtons.Right && Owner != null) Owner.OnTabRightClick(this); };
			}
			return tab;
		}
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class KryptonNavigator : Control, ISupportInitialize
	{
		readonly ToolStrip bar;
		readonly Panel content;
		KryptonPage selected;
		int init;

		public KryptonNavigator()
		{
			Pages = new KryptonPageCollection(OnPagesChanged);
			Bar = new BarSettings();
			Button = new NavigatorButtonSettings();
			StateCommon = new PaletteNode(null);
			StateNormal = new PaletteNode(null);
			content = new Panel { Dock = DockStyle.Fill };
			bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
			Controls.Add(content);
			Controls.Add(bar);
			Size = new Size(250, 150);
		}

		public KryptonPageCollection Pages { get; private set; }
		public BarSettings Bar { get; private set; }
		public NavigatorButtonSettings Button { get; private set; }
		public PaletteNode StateCommon { get; private set; }
		public PaletteNode StateNormal { get; private set; }
		public NavigatorMode NavigatorMode { get; set; }
		public bool AllowPageDrag { get; set; }
		public bool AllowPageReorder { get; set; }
		public bool AllowTabFocus { get; set; }
		public event EventHandler<ShowContextMenuArgs> ShowContextMenu;

		public KryptonPage SelectedPage
		{
			get { return selected; }
			set
			{
				if (value != null && (!Pages.Contains(value) || !value.Visible)) return;
				SetSelected(value);
			}
		}

		public int SelectedIndex
		{
			get { return selected == null ? -1 : Pages.IndexOf(selected); }
			set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; }
		}

		/// <summary>Selects the next visible page, going round to the first when wrap is true.</summary>
		public bool SelectNextPage(bool wrap)
		{
			int n = Pages.Count, start = SelectedIndex;
			for (int k = 1; k < n || (k == n && start < 0); k++)
			{
				int i = start + k;
				if (i >= n) { if (!wrap) return false; i -= n; }
				if (Pages[i].Visible) { SelectedPage = Pages[i]; return true; }
			}
			return false;
		}

		public void BeginInit() { init++; }
		public void EndInit() { if (--init <= 0) { init = 0; OnPagesChanged(); } }

		void SetSelected(KryptonPage page)
		{
			if (selected == page) return;
			selected = page;
			RefreshView();
			OnSelectionChanged();
		}

		/// <summary>Keeps the page controls in step with Pages and refreshes the tabs.</summary>
		internal void OnPagesChanged()
		{
			foreach (KryptonPage p in Pages)
			{
				if (p.Owner != this && p.Owner != null && p.Owner.Pages.Contains(p)) p.Owner.Pages.Remove(p);
				p.Owner = this;
				if (p.Parent != content) { p.SetShown(false); content.Controls.Add(p); p.Dock = DockStyle.Fill; }
			}
			for (int i = content.Controls.Count - 1; i >= 0; i--)
			{
				KryptonPage p = content.Controls[i] as KryptonPage;
				if (p != null && !Pages.Contains(p)) { content.Controls.RemoveAt(i); if (p.Owner == this) p.Owner = null; }
			}
			if (init > 0) return;
			if (selected != null && (!Pages.Contains(selected) || !selected.Visible)) selected = null;
			if (selected == null)
			{
				foreach (KryptonPage p in Pages)
					if (p.Visible) { SetSelected(p); break; }
			}
			RefreshView();
			OnStructureChanged();
		}

		void RefreshView()
		{
			bar.Dock = Bar.BarOrientation == VisualOrientation.Bottom ? DockStyle.Bottom : DockStyle.Top;
			bar.SuspendLayout();
			bar.Items.Clear();
			foreach (KryptonPage p in Pages)
			{
				if (!p.Visible) continue;
				ToolStripButton t = p.GetTab();
				t.Checked = p == selected;
				StripUtil.Put(bar, t);
			}
			if (selected != null)
				foreach (ButtonSpecAny spec in selected.ButtonSpecs) StripUtil.Put(bar, spec.GetItem());
			bar.ResumeLayout();
			foreach (KryptonPage p in Pages)
				if (p != selected) p.SetShown(false);
			if (selected != null) { selected.SetShown(true); selected.BringToFront(); }
		}

		internal void OnTabClicked(KryptonPage page)
		{
			SelectedPage = page;
			OnActivated();
			page.SelectNextControl(null, true, true, true, true);
		}

		internal void OnTabRightClick(KryptonPage page)
		{
			ShowContextMenuArgs e = new ShowContextMenuArgs();
			KryptonContextMenuItems first = new KryptonContextMenuItems(), list = new KryptonContextMenuItems();
			AddMenuItems(page, first);
			foreach (KryptonPage p in Pages)
			{
				if (!p.Visible) continue;
				KryptonPage q = p;
				list.Items.Add(new KryptonContextMenuItem(p.Text, delegate { OnTabClicked(q); }) { Checked = p == selected });
			}
			e.KryptonContextMenu.Items.Add(first);
			e.KryptonContextMenu.Items.Add(list);
			if (ShowContextMenu != null) ShowContextMenu(this, e);
			if (!e.Cancel && e.KryptonContextMenu != null) e.KryptonContextMenu.Show(this, Control.MousePosition);
		}

		internal virtual void AddMenuItems(KryptonPage page, KryptonContextMenuItems items) { }
		internal virtual void OnSelectionChanged() { }
		internal virtual void OnStructureChanged() { }
		internal virtual void OnActivated() { }
	}
}
