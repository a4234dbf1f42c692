// Plain stand-in for the Krypton workspace (ComponentFactory.Krypton.Workspace), built on Windows Forms.
// A KryptonWorkspace shows its Root sequence: a sequence lays its shown children side by side (Orientation
// Horizontal) or one above the other (Vertical) in split containers of equal share, which the user can drag; a cell
// (a KryptonNavigator) is shown while it has a visible page, and a sequence while it has a shown child. The view is
// rebuilt when that set changes. ActiveCell follows the cell last clicked or entered; ActivePageChanged is raised
// when the active cell's selected page changes. WorkspaceCellAdding is raised once per cell, when the workspace
// first lays it out. Compact flags and the maximize button are accepted and ignored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Workspace
{
	[Flags]
	public enum CompactFlags { None = 0, RemoveEmptyCells = 1, RemoveEmptySequences = 2, PromoteLeafs = 4, AtLeastOneVisibleCell = 8, All = 15 }

	public class KryptonWorkspaceCollection : KryptonCollection<Component> { public KryptonWorkspaceCollection() : base(KryptonWorkspace.NotifyAll) { } }

	public class ActivePageChangedEventArgs : EventArgs
	{
		public ActivePageChangedEventArgs(KryptonPage oldPage, KryptonPage newPage) { OldPage = oldPage; NewPage = newPage; }
		public KryptonPage OldPage { get; private set; }
		public KryptonPage NewPage { get; private set; }
	}

	public class WorkspaceCellEventArgs : EventArgs
	{
		public WorkspaceCellEventArgs(KryptonWorkspaceCell cell) { Cell = cell; }
		public KryptonWorkspaceCell Cell { get; private set; }
	}

	public class KryptonWorkspaceSequence : Component
	{
		public KryptonWorkspaceSequence() { Children = new KryptonWorkspaceCollection(); UniqueName = Guid.NewGuid().ToString("N"); }
		public KryptonWorkspaceCollection Children { get; private set; }
		public Orientation Orientation { get; set; }
		public string UniqueName { get; set; }
		public KryptonWorkspace WorkspaceControl { get; set; }
	}

	public class KryptonWorkspaceCell : KryptonNavigator
	{
		public KryptonWorkspaceCell() { UniqueName = Guid.NewGuid().ToString("N"); }
		public string UniqueName { get; set; }
		internal KryptonWorkspace Workspace { get; set; }
		/// <summary>True while the cell has a visible page, so that it is shown.</summary>
		public bool IsDisplayed
		{
			get { foreach (KryptonPage p in Pages) if (p.Visible) return true; return false; }
		}
		internal override void OnSelectionChanged() { if (Workspace != null) Workspace.CheckActivePage(); }
		internal override void OnStructureChanged() { KryptonWorkspace.NotifyAll(); }
		internal override void OnActivated() { if (Workspace != null) Workspace.ActiveCell = this; }
		internal override void AddMenuItems(KryptonPage page, KryptonContextMenuItems items) { if (Workspace != null) Workspace.AddMenuItems(page, items); }
		protected override void OnEnter(EventArgs e) { base.OnEnter(e); OnActivated(); }
	}

	public class KryptonWorkspace : ContainerControl, ISupportInitialize
	{
		static event Action AnyChanged;
		internal static void NotifyAll() { Action h = AnyChanged; if (h != null) h(); }

		readonly HashSet<KryptonWorkspaceCell> known = new HashSet<KryptonWorkspaceCell>();
		Control view;
		string signature;
		int init;
		KryptonWorkspaceCell active;
		KryptonPage lastActive;

		public KryptonWorkspace()
		{
			Root = new KryptonWorkspaceSequence { WorkspaceControl = this };
			AnyChanged += Relayout;
		}

		public KryptonWorkspaceSequence Root { get; private set; }
		public CompactFlags CompactFlags { get; set; }
		public bool ShowMaximizeButton { get; set; }
		public event EventHandler<ActivePageChangedEventArgs> ActivePageChanged;
		public event EventHandler<WorkspaceCellEventArgs> WorkspaceCellAdding;

		public KryptonWorkspaceCell ActiveCell
		{
			get { return active; }
			set { active = value; CheckActivePage(); }
		}

		public KryptonPage ActivePage { get { return active == null ? null : active.SelectedPage; } }

		public KryptonWorkspaceCell CellForPage(KryptonPage page)
		{
			foreach (KryptonWorkspaceCell c in Cells())
				if (c.Pages.Contains(page)) return c;
			return null;
		}

		/// <summary>Every cell of the layout tree, in order.</summary>
		internal List<KryptonWorkspaceCell> Cells()
		{
			List<KryptonWorkspaceCell> list = new List<KryptonWorkspaceCell>();
			Collect(Root, list);
			return list;
		}

		static void Collect(Component node, List<KryptonWorkspaceCell> list)
		{
			if (node is KryptonWorkspaceCell) list.Add((KryptonWorkspaceCell)node);
			else if (node is KryptonWorkspaceSequence)
				foreach (Component c in ((KryptonWorkspaceSequence)node).Children) Collect(c, list);
		}

		public void BeginInit() { init++; }
		public void EndInit() { if (--init <= 0) { init = 0; Relayout(); } }

		internal virtual void AddMenuItems(KryptonPage page, KryptonContextMenuItems items) { }

		internal void CheckActivePage()
		{
			List<KryptonWorkspaceCell> cells = Cells();
			if (active == null || !cells.Contains(active) || !active.IsDisplayed)
			{
				active = null;
				foreach (KryptonWorkspaceCell c in cells)
					if (c.IsDisplayed) { active = c; break; }
			}
			KryptonPage page = ActivePage;
			if (page == lastActive) return;
			KryptonPage old = lastActive;
			lastActive = page;
			if (ActivePageChanged != null) ActivePageChanged(this, new ActivePageChangedEventArgs(old, page));
		}

		void Relayout()
		{
			if (init > 0 || IsDisposed) return;
			List<KryptonWorkspaceCell> cells = Cells();
			foreach (KryptonWorkspaceCell c in cells)
			{
				c.Workspace = this;
				if (known.Add(c) && WorkspaceCellAdding != null) WorkspaceCellAdding(this, new WorkspaceCellEventArgs(c));
			}
			StringBuilder sb = new StringBuilder();
			Sign(Root, sb);
			if (sb.ToString() != signature)
			{
				signature = sb.ToString();
				SuspendLayout();
				foreach (KryptonWorkspaceCell c in cells)
					if (c.Parent != null) c.Parent.Controls.Remove(c);
				Control old = view;
				Controls.Clear();
				if (old != null && !(old is KryptonWorkspaceCell)) old.Dispose();
				view = Build(Root);
				if (view != null) { view.Dock = DockStyle.Fill; Controls.Add(view); }
				ResumeLayout();
			}
			CheckActivePage();
		}

		static void Sign(Component node, StringBuilder sb)
		{
			KryptonWorkspaceCell cell = node as KryptonWorkspaceCell;
			if (cell != null) { if (cell.IsDisplayed) sb.Append('c').Append(RuntimeHelpers.GetHashCode(cell)); return; }
			KryptonWorkspaceSequence seq = node as KryptonWorkspaceSequence;
			if (seq == null) return;
			sb.Append('(').Append((int)seq.Orientation);
			foreach (Component c in seq.Children) Sign(c, sb);
			sb.Append(')');
		}

		static Control Build(Component node)
		{
			KryptonWorkspaceCell cell = node as KryptonWorkspaceCell;
			if (cell != null) return cell.IsDisplayed ? cell : null;
			KryptonWorkspaceSequence seq = node as KryptonWorkspaceSequence;
			if (seq == null) return null;
			List<Control> parts = new List<Control>();
			foreach (Component c in seq.Children)
			{
				Control v = Build(c);
				if (v != null) parts.Add(v);
			}
			if (parts.Count == 0) return null;
			Control r = parts[parts.Count - 1];
			for (int i = parts.Count - 2; i >= 0; i--) r = Split(parts[i], r, seq.Orientation, 1.0 / (parts.Count - i));
			return r;
		}

		/// <summary>Two views in a split container; the first takes the given share, kept when the size changes.</summary>
		static Control Split(Control a, Control b, Orientation orientation, double share)
		{
			SplitContainer sc = new SplitContainer { Dock = DockStyle.Fill };
			sc.Orientation = orientation == Orientation.Vertical ? Orientation.Horizontal : Orientation.Vertical;
			a.Dock = DockStyle.Fill;
			b.Dock = DockStyle.Fill;
			sc.Panel1.Controls.Add(a);
			sc.Panel2.Controls.Add(b);
			bool applying = false;
			EventHandler apply = delegate
			{
				int total = sc.Orientation == Orientation.Vertical ? sc.Width : sc.Height;
				if (total <= sc.SplitterWidth + 2) return;
				applying = true;
				try { sc.SplitterDistance = Math.Max(1, (int)(total * share)); } catch (Exception) { }
				applying = false;
			};
			sc.SizeChanged += apply;
			sc.SplitterMoved += delegate
			{
				int total = sc.Orientation == Orientation.Vertical ? sc.Width : sc.Height;
				if (!applying && total > 0) share = (double)sc.SplitterDistance / total;
			};
			apply(sc, EventArgs.Empty);
			return sc;
		}

		protected override void Dispose(bool disposing)
		{
			AnyChanged -= Relayout;
			base.Dispose(disposing);
		}
	}
}
