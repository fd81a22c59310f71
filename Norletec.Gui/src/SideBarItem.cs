/*
 * Draws one side bar entry: a 32-pixel image in a fixed 36-pixel column beside a nested table that
 * holds a bold title over a description. Every child forwards its clicks and its mouse enter and
 * leave events to the item's own handlers, so the whole entry reacts as one surface. Hover and
 * selection state feed OnPaint, which picks the background colour and draws a frame with open
 * corners.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Norletec.Gui
{
	[ToolboxItem(false)]
	public class SideBarItem: TableLayoutPanel
	{
		private bool _MouseInside;
		private PictureBox _PictureBox;
		private TableLayoutPanel _LayoutPanel;
		private Label _TitleLabel;
		private Label _DescrLabel;

		public SideBarItem()
		{
			DoubleBuffered = true;

			AutoSize = true;

			Padding = new Padding(4, 4, 4, 4);

			ColumnCount = 2;
			ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36));
			ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			RowCount = 1;
			RowStyles.Add(new RowStyle(SizeType.AutoSize));

			MouseEnter += new EventHandler(_This_MouseEnter);
			MouseLeave += new EventHandler(_This_MouseLeave);

			_PictureBox = new PictureBox();
			_PictureBox.Size = new Size(32, 32);
			_PictureBox.Margin = new Padding(0, 0, 0, 0);
			_PictureBox.Image = Resource.LoadImage(this, "Image.Missing.png");
			_PictureBox.Click += new EventHandler(_This_Click);
			_PictureBox.MouseEnter += new EventHandler(_This_MouseEnter);
			_PictureBox.MouseLeave += new EventHandler(_This_MouseLeave);
			Controls.Add(_PictureBox, 0, 0);

			//_LayoutPanel
			_TitleLabel = new Label();
			_TitleLabel.Text = "<Title> <Title> <Title> <Title> <Title> <Title> <Title> <Title>";
			_TitleLabel.Font = new Font("Tahoma", 8, FontStyle.Bold);
			_TitleLabel.ForeColor = SystemColors.ControlDarkDark;
			_TitleLabel.AutoSize = true;
			_TitleLabel.Dock = DockStyle.Top;
			_TitleLabel.Margin = new Padding(0, 2, 0, 3);
			_TitleLabel.Padding = new Padding(0, 0, 0, 0);
			_TitleLabel.Click += new EventHandler(_This_Click);
			_TitleLabel.MouseEnter += new EventHandler(_This_MouseEnter);
			_TitleLabel.MouseLeave += new EventHandler(_This_MouseLeave);

			//_LayoutPanel
			_DescrLabel = new Label();
			_DescrLabel.Text = "<Descr> <Descr> <Descr> <Descr> <Descr> <Descr> <Descr> <Descr> <Descr> <Descr>";
			_DescrLabel.Font = new Font("Tahoma", 8, FontStyle.Regular);
			_DescrLabel.ForeColor = SystemColors.ControlDarkDark;
			_DescrLabel.AutoSize = true;
			_DescrLabel.Dock = DockStyle.Fill;
			_DescrLabel.Margin = new Padding(0, 0, 0, 2);
			_DescrLabel.Padding = new Padding(0, 0, 0, 0);
			_DescrLabel.Click += new EventHandler(_This_Click);
			_DescrLabel.MouseEnter += new EventHandler(_This_MouseEnter);
			_DescrLabel.MouseLeave += new EventHandler(_This_MouseLeave);

			_LayoutPanel = new TableLayoutPanel();
			_LayoutPanel.AutoSize = true;
			_LayoutPanel.Dock = DockStyle.Fill;
			_LayoutPanel.Margin = new Padding(0, 0, 0, 0);
			_LayoutPanel.Padding = new Padding(0, 0, 0, 0);
			_LayoutPanel.Click += new EventHandler(_This_Click);
			_LayoutPanel.MouseEnter += new EventHandler(_This_MouseEnter);
			_LayoutPanel.MouseLeave += new EventHandler(_This_MouseLeave);

			_LayoutPanel.RowCount = 1;
			_LayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

			_LayoutPanel.ColumnCount = 1;
			_LayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			_LayoutPanel.Controls.Add(_TitleLabel, 0, 0);
			_LayoutPanel.Controls.Add(_DescrLabel, 0, 1);

			Controls.Add(_LayoutPanel, 1, 0);
		}

		[Browsable(false)]
		public Image Image
		{
			get { return _PictureBox.Image; }
			set { _PictureBox.Image = value; }
		}

		[Browsable(false)]
		public string Title
		{
			get { return _TitleLabel.Text; }
			set { _TitleLabel.Text = value; }
		}

		[Browsable(false)]
		public string Description
		{
			get { return _DescrLabel.Text; }
			set { _DescrLabel.Text = value; }
		}

		/// <summary>
		/// Children forward their enter and leave events here too, so the flag follows the pointer
		/// over the whole entry, not only over the item's own uncovered area.
		/// </summary>
		private void _This_MouseEnter(object sender, EventArgs e)
		{
			_MouseInside = true;
			Refresh();
		}

		private void _This_MouseLeave(object sender, EventArgs e)
		{
			_MouseInside = false;
			Refresh();
		}

		/// <summary>
		/// Raises the item's own Click, which SideBar subscribes to in AddItem. A click on the
		/// image or on either label therefore reaches the side bar with the item as sender.
		/// Exceptions from handlers are passed to MessageBox.Development.
		/// </summary>
		private void _This_Click(object sender, EventArgs e)
		{
			try
			{
				OnClick(new EventArgs());
			}
			catch(Exception ex)
			{
				MessageBox.Development(ex);
			}
		}

		private bool _Selected;

		[Browsable(false)]
		public bool Selected
		{
			get { return _Selected; }
			// Each change repaints at once through Refresh, and SideBar's select helpers rely on
			// this to update every item.
			set
			{
				_Selected = value;

				Refresh();
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			try
			{
				Rectangle r = ClientRectangle;

				Graphics g = pe.Graphics;

				// Clearing with the parent's colour first lets the corner pixels that
				// DrawFrameRound leaves out show the parent, which gives the rounded look.
				g.Clear(Parent.BackColor);

				Color bg = SystemColors.Control;

				// Selection wins over hover: a selected item is ControlLightLight, a hovered one
				// ControlLight, and any other Control.
				if(_Selected)
					bg = SystemColors.ControlLightLight;
				else
				if(_MouseInside)
					bg = SystemColors.ControlLight;

				Drawing.DrawFrameRound(g, r, SystemColors.ControlDark);

				// Shrinking by one pixel on each side keeps the fill inside the frame, so the fill
				// does not cover it.
				r.Inflate(-1, -1);

				using(Brush br = new SolidBrush(bg))
					g.FillRectangle(br, r);

				// Copying the fill colour to BackColor makes the children match the painted
				// background, since they take their parent's colour unless their own is set.
				BackColor = bg;
			}
			catch(Exception)
			{
			}
		}
	}
}
