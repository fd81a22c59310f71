/*
 * Draws response items in an owner-drawn list box with fixed 46-pixel rows. Each row shows the
 * display name and factor in bold on top and the common name below it, with a thin separator under
 * unselected rows. UpdateItems rebinds the current data source so the list reads it again, then
 * resets the selection to the given items. Both drawing and updating swallow every exception, so a
 * failure leaves the control partly drawn or updated instead of throwing; updating always ends its
 * BeginUpdate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Instruments.Ppid
{
    public class ResponseListBox : ListBox
    {
        System.ComponentModel.IContainer components;

        #region Construction

        public ResponseListBox()
        {
            InitializeComponent();

            IntegralHeight = false;
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 46;
        }

        #endregion

        #region  Public methods

        public void UpdateItems(ResponseList selecteditems = null)
        {
            try
            {
                BeginUpdate();

                try
                {
                    // Setting DataSource to null and back to the same object makes the list
                    // rebuild its items; if this fails, the error is ignored and the selection
                    // reset still runs.
                    object source = DataSource;
                    DataSource = null;
                    DataSource = source;

                    RefreshItems();
                }
                catch
                {
                }
        
                // The selection is cleared in every form before the given items are added; passing
                // null leaves nothing selected.
                ClearSelected();
                SelectedIndex = -1;
                SelectedItem = null;
                SelectedItems.Clear();
                if(selecteditems != null)
                    foreach(ResponseItem item in selecteditems)
                        SelectedItems.Add(item);
            }
            catch(Exception)
            {
            }
            finally
            {
                // EndUpdate and Refresh run in finally, so they also run after a swallowed failure.
                EndUpdate();
                Refresh();
            }
        }

        #endregion

        #region Protected methods

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // No custom drawing in the designer.
            if(DesignMode) return;

            base.OnDrawItem(e);

            try
            {
                var gr = e.Graphics;

                e.DrawBackground();
                e.DrawFocusRectangle();

                // With no items, a gray placeholder is drawn 10 pixels in from the corner.
                if(Items.Count == 0)
                {
                    var strtoprint = "No response items available";
                    gr.DrawString(strtoprint, Font, SystemBrushes.GrayText, 10, 10);
                    return;
                }

                // The row is shrunk by 2 pixels on each side: a 46-pixel row gives a 42-pixel
                // rect, a 14-pixel name strip on top, and a 28-pixel common-name area below it,
                // indented by 2 pixels.
                var rect = e.Bounds;
                rect.Inflate(-2,-2);
                var namerect = rect;
                namerect.Height = 14;
                var commonrect = rect; commonrect.Height = rect.Height - namerect.Height;
                commonrect.Y += namerect.Height;
                commonrect.X +=    2;
                commonrect.Width -= 2;

                var item = (ResponseItem)Items[e.Index];
                // The title joins the name and the factor: name X with factor 2 gives "X  ( x 2
                // )".
                var fstr = "{0}  ( x {1} )";
                var strdisplayname = string.Format(fstr, item.DisplayName, item.Factor);
                var strcommon = item.CommonName;

                // Text is white on the selection highlight and gray when disabled; disabled takes
                // precedence.
                var boxselected = 0 != (e.State & DrawItemState.Selected);
                var mycolor = boxselected ? Color.White : ForeColor;
                var grayed = 0 != (e.State & DrawItemState.Disabled);
                mycolor = grayed ? Color.Gray : mycolor;
                
                // The separator sits one pixel above the shrunk row's bottom, is inset 4 pixels
                // from each side, and is drawn only for unselected rows.
                if(!boxselected)
                {
                    var linepen = new Pen(SystemColors.ControlLight);
                    int sx = rect.Left + 4, ex = rect.Right - 4, sy = rect.Bottom - 1, ey = rect.Bottom - 1;
                    gr.DrawLine(linepen, sx, sy, ex, ey);
                    linepen.Dispose();
                }

                var brush = new SolidBrush(mycolor);
                var font_bold = new Font(this.Font, FontStyle.Bold);
                gr.DrawString(strdisplayname, font_bold, brush, namerect);
                gr.DrawString(strcommon, Font, brush, commonrect);
                font_bold.Dispose();
                brush.Dispose();
            }
            catch(Exception)
            {
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not from the
            // finalizer.
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ResponseListBox
            // 
            this.ScrollAlwaysVisible = true;
            this.Size = new System.Drawing.Size(120, 95);
            this.ResumeLayout(false);

		}
		#endregion
}
}
