// Plain stand-in for Krypton docking (ComponentFactory.Krypton.Docking), built on Windows Forms.
// The manager knows one dockable workspace and floating windows. A page floats through the "Float" entry of its
// tab's context menu (or MakeFloatingRequest): it moves into a cell of a KryptonFloatspace on a simple floating
// window (FloatspaceAdding and FloatingWindowAdding are raised first); "Dock" or MakeWorkspaceRequest moves it back
// to the cell it came from, and a floating window left without pages closes. SaveConfigToArray writes, as XML
// bytes, which page is in which workspace cell, in order, and which is selected (floating pages count in the cell
// they came from); LoadConfigFromArray puts the pages back that way. Auto-hidden and docked edges are not kept.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;

namespace ComponentFactory.Krypton.Docking
{
	public interface IDockingElement { }

	public class KryptonDockableWorkspace : KryptonWorkspace
	{
		public bool AutoHiddenHost { get; set; }
		internal KryptonDockingManager Manager { get; set; }
		internal override void AddMenuItems(KryptonPage page, KryptonContextMenuItems items)
		{
			if (Manager != null) items.Items.Add(new KryptonContextMenuItem(Manager.Strings.TextFloat, delegate { Manager.MakeFloatingRequest(new string[] { page.UniqueName }); }));
		}
	}

	public class KryptonFloatspace : KryptonWorkspace
	{
		internal KryptonDockingManager Manager { get; set; }
		internal override void AddMenuItems(KryptonPage page, KryptonContextMenuItems items)
		{
			if (Manager != null) items.Items.Add(new KryptonContextMenuItem("Dock", delegate { Manager.MakeWorkspaceRequest(page.UniqueName); }));
		}
	}

	public class KryptonFloatingWindow : KryptonForm
	{
		internal KryptonFloatingWindow()
		{
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Size = new Size(480, 320);
		}
	}

	public class KryptonDockingWorkspace : IDockingElement
	{
		internal KryptonDockingWorkspace(KryptonDockableWorkspace workspace) { DockableWorkspaceControl = workspace; }
		public KryptonDockableWorkspace DockableWorkspaceControl { get; private set; }
	}

	public class KryptonDockingFloatspace : IDockingElement
	{
		internal KryptonDockingFloatspace(KryptonFloatspace floatspace) { FloatspaceControl = floatspace; }
		public KryptonFloatspace FloatspaceControl { get; private set; }
		internal KryptonFloatingWindow Window { get; set; }
		internal KryptonWorkspaceCell Cell { get; set; }
		internal bool Closing { get; set; }
	}

	public class FloatspaceEventArgs : EventArgs
	{
		public FloatspaceEventArgs(KryptonFloatspace floatspace) { FloatspaceControl = floatspace; }
		public KryptonFloatspace FloatspaceControl { get; private set; }
	}

	public class FloatingWindowEventArgs : EventArgs
	{
		public FloatingWindowEventArgs(KryptonFloatingWindow window) { FloatingWindow = window; }
		public KryptonFloatingWindow FloatingWindow { get; private set; }
	}

	/// <summary>Texts of the docking menus; TextFloat names the "Float" entry, the others are kept only.</summary>
	public class DockingManagerStrings
	{
		public DockingManagerStrings() { TextFloat = "Float"; TextTabbedDocument = "Tabbed Document"; TextWindowLocation = "Window Position"; }
		public string TextFloat { get; set; }
		public string TextTabbedDocument { get; set; }
		public string TextWindowLocation { get; set; }
	}

	public class KryptonDockingManager : Component
	{
		readonly DockingManagerStrings strings = new DockingManagerStrings();
		public DockingManagerStrings Strings { get { return strings; } }
		readonly List<KryptonDockingFloatspace> floats = new List<KryptonDockingFloatspace>();
		readonly Dictionary<KryptonPage, KryptonWorkspaceCell> home = new Dictionary<KryptonPage, KryptonWorkspaceCell>();
		KryptonDockingWorkspace workspace;
		Form owner;

		public KryptonDockingManager() { }
		public event EventHandler<FloatspaceEventArgs> FloatspaceAdding;
		public event EventHandler<FloatingWindowEventArgs> FloatingWindowAdding;

		public KryptonDockingWorkspace ManageWorkspace(KryptonDockableWorkspace w)
		{
			w.Manager = this;
			return workspace = new KryptonDockingWorkspace(w);
		}

		/// <summary>Floating windows will be owned by this form.</summary>
		public void ManageFloating(Form form) { owner = form; }

		List<KryptonWorkspaceCell> WorkspaceCells()
		{
			return workspace == null ? new List<KryptonWorkspaceCell>() : workspace.DockableWorkspaceControl.Cells();
		}

		/// <summary>All pages, in the workspace first, then in floating windows.</summary>
		public KryptonPage[] Pages
		{
			get
			{
				List<KryptonPage> list = new List<KryptonPage>();
				foreach (KryptonWorkspaceCell c in WorkspaceCells()) list.AddRange(c.Pages);
				foreach (KryptonDockingFloatspace f in floats) list.AddRange(f.Cell.Pages);
				return list.ToArray();
			}
		}

		KryptonPage PageForUniqueName(string uniqueName)
		{
			foreach (KryptonPage p in Pages)
				if (p.UniqueName == uniqueName) return p;
			return null;
		}

		public IDockingElement FindPageElement(KryptonPage page)
		{
			if (workspace != null && workspace.DockableWorkspaceControl.CellForPage(page) != null) return workspace;
			foreach (KryptonDockingFloatspace f in floats)
				if (f.Cell.Pages.Contains(page)) return f;
			return null;
		}

		public void MakeFloatingRequest(string[] uniqueNames)
		{
			KryptonFloatspace fs = new KryptonFloatspace { Manager = this, Dock = DockStyle.Fill };
			KryptonDockingFloatspace el = new KryptonDockingFloatspace(fs) { Window = new KryptonFloatingWindow(), Cell = new KryptonWorkspaceCell() };
			el.Window.Controls.Add(fs);
			el.Window.FormClosing += delegate { el.Closing = true; };
			if (FloatspaceAdding != null) FloatspaceAdding(this, new FloatspaceEventArgs(fs));
			if (FloatingWindowAdding != null) FloatingWindowAdding(this, new FloatingWindowEventArgs(el.Window));
			el.Window.FormClosed += delegate
			{
				foreach (KryptonPage p in new List<KryptonPage>(el.Cell.Pages)) MakeWorkspaceRequest(p.UniqueName);
				floats.Remove(el);
			};
			fs.Root.Children.Add(el.Cell);
			floats.Add(el);
			foreach (string name in uniqueNames)
			{
				KryptonPage page = PageForUniqueName(name);
				if (page == null) continue;
				KryptonWorkspaceCell from = workspace == null ? null : workspace.DockableWorkspaceControl.CellForPage(page);
				if (from != null) home[page] = from;
				el.Cell.Pages.Add(page);
				el.Cell.SelectedPage = page;
				el.Window.Text = page.Text;
			}
			if (el.Cell.Pages.Count == 0) { floats.Remove(el); el.Window.Dispose(); return; }
			fs.ActiveCell = el.Cell;
			el.Window.Show(owner);
		}

		/// <summary>Moves the page back into the workspace, to the cell it came from when it still exists.</summary>
		public void MakeWorkspaceRequest(string uniqueName)
		{
			KryptonPage page = PageForUniqueName(uniqueName);
			List<KryptonWorkspaceCell> cells = WorkspaceCells();
			if (page == null || cells.Count == 0) return;
			KryptonWorkspaceCell target;
			if (!home.TryGetValue(page, out target) || !cells.Contains(target)) target = cells[0];
			if (target.Pages.Contains(page)) return;
			target.Pages.Add(page);
			target.SelectedPage = page;
			CloseEmptyWindows();
		}

		void CloseEmptyWindows()
		{
			foreach (KryptonDockingFloatspace f in floats.ToArray())
				if (f.Cell.Pages.Count == 0 && !f.Closing) f.Window.Close();
		}

		public byte[] SaveConfigToArray()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("KryptonDockingConfig");
			doc.AppendChild(root);
			foreach (KryptonWorkspaceCell cell in WorkspaceCells())
			{
				XmlElement ce = doc.CreateElement("Cell");
				ce.SetAttribute("N", cell.UniqueName);
				ce.SetAttribute("S", cell.SelectedPage == null ? string.Empty : cell.SelectedPage.UniqueName);
				List<KryptonPage> pages = new List<KryptonPage>(cell.Pages);
				foreach (KryptonDockingFloatspace f in floats)
					foreach (KryptonPage p in f.Cell.Pages)
					{
						KryptonWorkspaceCell h;
						if (home.TryGetValue(p, out h) && h == cell) pages.Add(p);
					}
				foreach (KryptonPage p in pages)
				{
					XmlElement pe = doc.CreateElement("Page");
					pe.SetAttribute("N", p.UniqueName);
					ce.AppendChild(pe);
				}
				root.AppendChild(ce);
			}
			using (MemoryStream ms = new MemoryStream())
			{
				doc.Save(ms);
				return ms.ToArray();
			}
		}

		public void LoadConfigFromArray(byte[] buffer)
		{
			if (buffer == null) return;
			XmlDocument doc = new XmlDocument();
			using (MemoryStream ms = new MemoryStream(buffer)) doc.Load(ms);
			List<KryptonWorkspaceCell> cells = WorkspaceCells();
			foreach (XmlElement ce in doc.DocumentElement.SelectNodes("Cell"))
			{
				KryptonWorkspaceCell cell = cells.Find(c => c.UniqueName == ce.GetAttribute("N"));
				if (cell == null) continue;
				foreach (XmlElement pe in ce.SelectNodes("Page"))
				{
					KryptonPage page = PageForUniqueName(pe.GetAttribute("N"));
					if (page == null) continue;
					if (page.Owner != null) page.Owner.Pages.Remove(page);
					cell.Pages.Add(page);
				}
				KryptonPage selected = PageForUniqueName(ce.GetAttribute("S"));
				if (selected != null) cell.SelectedPage = selected;
			}
			CloseEmptyWindows();
		}
	}
}
