/*
 * Owner-drawn list box that shows each tag text item as a 32-pixel row. Each row shows the item's
 * name and store name in bold. Tag-marked items also get a mark image, and unselected rows get a
 * thin separator line. UpdateItems rebinds the current data source to reload the items, then
 * replaces the selection with the given items. Exceptions in updating and drawing are caught
 * inside each method and not rethrown.
 */
using Norletec.Instruments;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Instruments.TagText
{
	public class TagTextListBox : ListBox
	{
		private System.Drawing.Image _ImageMark;


        public TagTextListBox()
        {
            InitializeComponent();

            // Lets the control keep whatever height layout gives it instead of snapping to whole
            // rows.
            IntegralHeight = false;

            // Fixed owner drawing sends every row through OnDrawItem at the ItemHeight set next.
            DrawMode = DrawMode.OwnerDrawFixed;

            ItemHeight = 32;

            // Loaded once and drawn at the right edge of tag-marked rows.
            _ImageMark = Resource.LoadImage(this, "Image.Mark.png");
            
        }


        public void UpdateItems(TagTextList selecteditems)
        {
            try
            {
                BeginUpdate();

                try
                {
                    object source = this.DataSource;

                    // Clearing and restoring the same source forces the list to rebind and reread
                    // its items.
                    this.DataSource = null;

                    this.DataSource = source;

                    this.RefreshItems(); //http://stackoverflow.com/questions/5012831/c-sharp-updating-data-source-used-by-listbox-will-not-refresh-it
                }
                catch { }

                // The selection is reset before the given items are added, so afterwards only
                // those items are selected; a null list leaves nothing selected.
                ClearSelected();

                SelectedIndex = -1;

                this.SelectedItem = null;

                this.SelectedItems.Clear();

                if( selecteditems != null)
                {
                    foreach( TagTextItem element in selecteditems)
                    {
                        SelectedItems.Add( element);
                    }
                }
                
                EndUpdate();
            }
            catch(Exception)
            {
            }
            finally
            {
                 Refresh();
            }
        }


        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DesignMode) return;

            base.OnDrawItem(e);

			try
			{	
				Graphics g = e.Graphics; 
				
				e.DrawBackground();

				e.DrawFocusRectangle();

				// With no items, a gray placeholder text is drawn near the top-left instead of a
				// row.
				if(Items.Count == 0)
				{
					string text = "No tagtext items available";

					g.DrawString(text, Font, SystemBrushes.GrayText, 10, 10);

					return;
				}

				//client rectangle

				Rectangle rect = e.Bounds;

				// The row shrinks by 2 pixels per side: a 32-pixel row leaves 28, giving a
				// 14-pixel name band and 14 pixels below it.
				rect.Inflate(-2, -2);

				Rectangle rectName = rect;

				rectName.Height = 14;
				
				Rectangle rectNote = rect;

				rectNote.Height = rect.Height - rectName.Height; 

				rectNote.Y += rectName.Height;

				rectNote.X +=2;

				rectNote.Width -= 2;

				//items

				TagTextItem item = (TagTextItem)Items[e.Index];

				// For example, Name "Pump" and StoreName "Main" give "Pump  ( Main )".
				var summary = item.Name + "  ( " + item.StoreName + " )";

                bool selected = ((e.State & DrawItemState.Selected) != 0);
				
				// Selected rows use white over the highlight; unselected tag-marked rows switch to
				// blue.
				Color foreground = selected ? Color.White : ForeColor;
			
				if(item.IsTagMark)
				{
					if(!selected) foreground = Color.Blue;
				
					var x = rect.Right - _ImageMark.Width;
				
					var y = rect.Top;

					g.DrawImage(_ImageMark, x, y);
				}

				// Only unselected rows get a separator, one pixel above the padded bottom and
				// inset 4 pixels each side.
				if(!selected)
				{		
					Pen borderPen = new Pen(SystemColors.ControlLight);

					var x1 = rect.Left + 4;
					var x2 = rect.Right - 4;
					var y1 = rect.Bottom - 1;
					var y2 = rect.Bottom - 1;

					g.DrawLine(borderPen, x1, y1, x2, y2);
					borderPen.Dispose();
				}

				//colors

				SolidBrush brushText = new SolidBrush(foreground);

				// Bold copy of the control font, disposed right after drawing.
				Font fontName = new Font(Font, FontStyle.Bold);
                
				//draw

				g.DrawString( summary, fontName, brushText, rectName);
				fontName.Dispose();
				brushText.Dispose();
			}
			catch(Exception)
			{
			}
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        IContainer components;

        /// <summary>
        /// Shows the scroll bar always and sets a default size of 120 by 95.
        /// </summary>
        void InitializeComponent()
        {
            SuspendLayout();

            ScrollAlwaysVisible = true;
            Size = new System.Drawing.Size(120, 95);

            ResumeLayout(false);
        }
	}
}
