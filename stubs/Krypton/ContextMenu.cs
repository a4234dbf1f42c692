// Plain stand-in for the Krypton toolkit's context menus (ComponentFactory.Krypton.Toolkit), built on Windows Forms.
// A KryptonContextMenu is turned into a ContextMenuStrip each time it opens, after its Opening event, so the items
// show their current text, image, enabled and checked state; a click raises the item's Click (sender: the item).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public abstract class KryptonContextMenuItemBase : Component
	{
		protected KryptonContextMenuItemBase() { Visible = true; }
		public bool Visible { get; set; }
		internal abstract void Fill(ToolStripItemCollection into, KryptonContextMenu menu);
	}

	public class KryptonContextMenuCollection : KryptonCollection<KryptonContextMenuItemBase> { }

	public class KryptonContextMenuItemCollection : KryptonCollection<KryptonContextMenuItemBase> { }

	public class KryptonContextMenu : Component
	{
		ContextMenuStrip strip;
		public KryptonContextMenu() { Items = new KryptonContextMenuCollection(); }
		public KryptonContextMenuCollection Items { get; private set; }
		/// <summary>The control (or item) the menu was last opened for.</summary>
		public object Caller { get; private set; }
		public event CancelEventHandler Opening;

		public bool Show(object caller, Point screenPt)
		{
			if (strip == null) strip = new ContextMenuStrip();
			if (!Prepare(caller, strip.Items)) return false;
			strip.Show(screenPt);
			return true;
		}

		/// <summary>Raises Opening and, unless cancelled, fills the tool strip items from the menu's items.</summary>
		internal bool Prepare(object caller, ToolStripItemCollection into)
		{
			Caller = caller;
			CancelEventArgs e = new CancelEventArgs();
			if (Opening != null) Opening(this, e);
			StripUtil.Reset(into);
			if (e.Cancel) return false;
			Fill(into, Items, this);
			return true;
		}

		internal static void Fill(ToolStripItemCollection into, IEnumerable<KryptonContextMenuItemBase> items, KryptonContextMenu menu)
		{
			foreach (KryptonContextMenuItemBase item in items)
				if (item.Visible) item.Fill(into, menu);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && strip != null) strip.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>A block of items, shown in line with a separator before it.</summary>
	public class KryptonContextMenuItems : KryptonContextMenuItemBase
	{
		public KryptonContextMenuItems() { Items = new KryptonContextMenuItemCollection(); }
		public KryptonContextMenuItemCollection Items { get; private set; }
		internal override void Fill(ToolStripItemCollection into, KryptonContextMenu menu)
		{
			if (into.Count > 0 && !(into[into.Count - 1] is ToolStripSeparator)) into.Add(new ToolStripSeparator());
			KryptonContextMenu.Fill(into, Items, menu);
		}
	}

	public class KryptonContextMenuItem : KryptonContextMenuItemBase
	{
		public KryptonContextMenuItem() : this(string.Empty) { }
		public KryptonContextMenuItem(string text) : this(text, null) { }
		public KryptonContextMenuItem(string text, EventHandler clickHandler)
		{
			Text = text;
			Enabled = true;
			Items = new KryptonContextMenuCollection();
			StateNormal = new PaletteNode(null);
			if (clickHandler != null) Click += clickHandler;
		}
		public string Text { get; set; }
		public Image Image { get; set; }
		public bool Enabled { get; set; }
		public bool Checked { get; set; }
		public object Tag { get; set; }
		/// <summary>Sub menu items.</summary>
		public KryptonContextMenuCollection Items { get; private set; }
		public PaletteNode StateNormal { get; private set; }
		public event EventHandler Click;

		public void PerformClick()
		{
			if (Click != null) Click(this, EventArgs.Empty);
		}

		internal override void Fill(ToolStripItemCollection into, KryptonContextMenu menu)
		{
			ToolStripMenuItem mi = new ToolStripMenuItem(Text ?? string.Empty, Image);
			mi.Enabled = Enabled;
			mi.Checked = Checked;
			if (StateNormal.ItemTextStandard.ShortText.Font != null) mi.Font = StateNormal.ItemTextStandard.ShortText.Font;
			KryptonContextMenu.Fill(mi.DropDownItems, Items, menu);
			mi.Click += delegate { PerformClick(); };
			into.Add(mi);
		}
	}

	public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
	{
		internal override void Fill(ToolStripItemCollection into, KryptonContextMenu menu) { into.Add(new ToolStripSeparator()); }
	}
}
