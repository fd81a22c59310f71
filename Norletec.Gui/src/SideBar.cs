/*
 * Builds a panel with a stack of clickable items above a list of link options, and turns their
 * clicks into ItemClick and OptionClick events. Each child is wired at creation to a private
 * handler that casts the sender back and calls OnItemClick or OnOptionClick. Those methods copy
 * the child's tag and text into event args. An item handler can ask through SelectItem for that
 * item to be highlighted.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Gui
{
	[ToolboxItem(false)]
	public class SideBar: UserControl
	{
		#region Public

		public class ItemClickEventArgs: EventArgs
		{
			public readonly object Tag;
			public readonly string Title;
			public readonly string Description;
			public readonly Image Image;
			/// <summary>
			/// An ItemClick handler sets this to have the side bar mark this item as the only
			/// selected one after the event returns.
			/// </summary>
			public bool SelectItem;
			public bool Handled;

			public ItemClickEventArgs(object tag, string title, string description, Image image)
			{
				Tag = tag;
				Title = title;
				Description = description;
				Image = image;
			}
		}

		public class OptionClickEventArgs
		{
			public readonly object Tag;
			public readonly string Title;
			public bool Handled;

			public OptionClickEventArgs(object tag, string title)
			{
				Tag = tag;
				Title = title;
			}
		}

		public delegate void ItemClickHandler(object sender, ItemClickEventArgs e);

		public delegate void OptionClickHandler(object sender, OptionClickEventArgs e);

		public event ItemClickHandler ItemClick;
		public event OptionClickHandler OptionClick;

		private void _Item_Click(object sender, EventArgs e)
		{
			OnItemClick((SideBarItem)sender);
		}

		private void _Option_Click(object sender, EventArgs e)
		{
			OnOptionClick((LinkLabel)sender);
		}

		/// <summary>
		/// Returns at once when nobody subscribes, so a click alone never changes the selection.
		/// Exceptions from handlers go to MessageBox.Development instead of escaping into the
		/// item's Click event.
		/// </summary>
		protected virtual void OnItemClick(SideBarItem item)
		{
			try
			{
				if(ItemClick == null)
					return;

				ItemClickEventArgs e = new ItemClickEventArgs(item.Tag, item.Title, item.Description, item.Image);

				ItemClick(this, e);

				if(e.SelectItem)
					SelectSideBarItem(item);
			}
			catch(Exception ex)
			{
				MessageBox.Development(ex);
			}
		}

		/// <summary>
		/// The Title passed on is the whole link text, so it begins with the bullet and the two
		/// spaces that AddOption puts in front.
		/// </summary>
		protected virtual void OnOptionClick(LinkLabel linklabel)
		{
			if(OptionClick == null)
				return;

			try
			{
				OptionClickEventArgs e = new OptionClickEventArgs(linklabel.Tag, linklabel.Text);

				OptionClick(this, e);
			}
			catch(Exception ex)
			{
				MessageBox.Development(ex);
			}
		}

		public SideBar()
		{
			InitializeComponent();

			DoubleBuffered = true;

			if(DesignMode)
			{
				AddItem("<item 0>", "item 0 description text", null, null);
				AddItem("<item 1>", "item 1 description text", null, null);
				AddItem("<item 2>", "item 2 description text", null, null);
				AddItem("<item 3>", "item 3 description text", null, null);

				AddOption("<option 0> <option 0> <option 0> <option 0> <option 0> <option 0> <option 0> <option 0> <option 0> <option 0> <option 0> ", null);
				AddOption("<option 1>", null);
				AddOption("<option 2> <option 2> <option 2> <option 2> <option 2> <option 2> <option 2> <option 2> <option 2> ", null);
				AddOption("<option 3>", null);
				AddOption("<option 4>", null);
			}
		}

		/// <summary>
		/// Puts each new item in the row numbered by the current RowCount and then raises the
		/// count, so items stack in call order. With the designer's starting RowCount of 1, the
		/// first item lands in row 1 and RowCount becomes 2.
		/// </summary>
		public void AddItem(string title, string descr, Image image, object tag)
		{
			SideBarItem it = new SideBarItem();

			it.Title = title;
			it.Description = descr;
			it.Image = image;
			it.Tag = tag;

			it.Click += _Item_Click;

			it.Dock = DockStyle.Fill;

			_ItemLayoutPanel.RowStyles.Insert(0, new RowStyle(SizeType.AutoSize));
			_ItemLayoutPanel.Controls.Add(it, 0, _ItemLayoutPanel.RowCount);
			_ItemLayoutPanel.RowCount++;
		}

		public void AddOption(string text, string tag)
		{
			LinkLabel ll = new LinkLabel();

			ll.Text = "\u25CF  " + text;
			ll.Tag = tag;

			ll.AutoSize = true;
			ll.Dock = DockStyle.Fill;
			ll.Margin = new Padding(2, 2, 2, 2);
			ll.LinkBehavior = LinkBehavior.HoverUnderline;
			ll.LinkColor = SystemColors.ControlDarkDark;
			ll.ActiveLinkColor = SystemColors.ControlDarkDark;
			ll.VisitedLinkColor = SystemColors.ControlDarkDark;

			ll.Click += _Option_Click;

			_OptionsLayoutPanel.RowStyles.Insert(0, new RowStyle(SizeType.AutoSize));
			_OptionsLayoutPanel.Controls.Add(ll, 0, _OptionsLayoutPanel.RowCount);
			_OptionsLayoutPanel.RowCount++;
		}

		#endregion

		#region Designer

		private IContainer components;
		private TableLayoutPanel _MainLayoutPanel;
		private TableLayoutPanel _OptionsLayoutPanel;
		private TableLayoutPanel _ItemLayoutPanel;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_MainLayoutPanel = new TableLayoutPanel();
			_OptionsLayoutPanel = new TableLayoutPanel();
			_ItemLayoutPanel = new TableLayoutPanel();
			_MainLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// _MainLayoutPanel
			// 
			_MainLayoutPanel.AutoSize = true;
			_MainLayoutPanel.ColumnCount = 1;
			_MainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_MainLayoutPanel.Controls.Add(_OptionsLayoutPanel, 0, 1);
			_MainLayoutPanel.Controls.Add(_ItemLayoutPanel, 0, 0);
			_MainLayoutPanel.Dock = DockStyle.Fill;
			_MainLayoutPanel.Location = new Point(2, 2);
			_MainLayoutPanel.Margin = new Padding(2);
			_MainLayoutPanel.Name = "_MainLayoutPanel";
			_MainLayoutPanel.RowCount = 1;
			_MainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			_MainLayoutPanel.RowStyles.Add(new RowStyle());
			_MainLayoutPanel.Size = new Size(246, 416);
			_MainLayoutPanel.TabIndex = 0;
			// 
			// _OptionsLayoutPanel
			// 
			_OptionsLayoutPanel.AutoSize = true;
			_OptionsLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_OptionsLayoutPanel.ColumnCount = 1;
			_OptionsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_OptionsLayoutPanel.Dock = DockStyle.Fill;
			_OptionsLayoutPanel.Location = new Point(3, 413);
			_OptionsLayoutPanel.Name = "_OptionsLayoutPanel";
			_OptionsLayoutPanel.RowCount = 1;
			_OptionsLayoutPanel.RowStyles.Add(new RowStyle());
			_OptionsLayoutPanel.Size = new Size(240, 1);
			_OptionsLayoutPanel.TabIndex = 0;
			// 
			// _ItemLayoutPanel
			// 
			_ItemLayoutPanel.AutoSize = true;
			_ItemLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_ItemLayoutPanel.ColumnCount = 1;
			_ItemLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_ItemLayoutPanel.Dock = DockStyle.Top;
			_ItemLayoutPanel.Location = new Point(1, 0);
			_ItemLayoutPanel.Margin = new Padding(1, 0, 0, 0);
			_ItemLayoutPanel.Name = "_ItemLayoutPanel";
			_ItemLayoutPanel.RowCount = 1;
			_ItemLayoutPanel.RowStyles.Add(new RowStyle());
			_ItemLayoutPanel.Size = new Size(245, 0);
			_ItemLayoutPanel.TabIndex = 1;
			// 
			// SideBar
			// 
			Controls.Add(_MainLayoutPanel);
			Margin = new Padding(0);
			MinimumSize = new Size(160, 200);
			Name = "SideBar";
			Padding = new Padding(2);
			Size = new Size(250, 420);
			_MainLayoutPanel.ResumeLayout(false);
			_MainLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion

		#region Private

		/// <summary>
		/// Tags are compared as objects, so only the very same instance matches, not an equal
		/// string or boxed number held separately. The first match in control order wins.
		/// </summary>
		internal SideBarItem FindSideBarItem(object tag)
		{
			foreach(Control c in _ItemLayoutPanel.Controls)
			{
				if(c is SideBarItem && tag == c.Tag)
					return (SideBarItem)c;
			}

			return null;
		}

		/// <summary>
		/// Sets Selected on every item, true only for the given instance, so at most one item stays
		/// selected. Passing null clears them all.
		/// </summary>
		internal void SelectSideBarItem(SideBarItem item)
		{
			foreach(Control c in _ItemLayoutPanel.Controls)
			{
				if(c is SideBarItem)
				{
					SideBarItem it = (SideBarItem)c;

					it.Selected = (it == item);
				}
			}
		}

		/// <summary>
		/// Uses the same reference comparison as FindSideBarItem, so every item holding that tag
		/// object is selected. A null tag selects all items added with a null tag.
		/// </summary>
		internal void SelectSideBarItem(object tag)
		{
			foreach(Control c in _ItemLayoutPanel.Controls)
			{
				if(c is SideBarItem)
				{
					SideBarItem it = (SideBarItem)c;

					it.Selected = (it.Tag == tag);
				}
			}
		}

		/// <summary>
		/// The cast to string makes == compare option tags by value, and AddOption only ever stores
		/// string tags.
		/// </summary>
		internal LinkLabel FindSideBarOption(string tag)
		{
			foreach(Control c in _OptionsLayoutPanel.Controls)
			{
				if(c is LinkLabel && tag == (string)(c.Tag))
					return (LinkLabel)c;
			}

			return null;
		}

		#endregion
	}
}
