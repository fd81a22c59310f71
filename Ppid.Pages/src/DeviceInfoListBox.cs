/*
 * Shows each DeviceInfo as a fixed 32-pixel owner-drawn row. Each row has an image at the left, a
 * bold line with device name and serial number, and below it the connection and software version.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norletec;
using Norletec.Instruments;

namespace Ppid.Pages {
    public class DeviceInfoListBox : ListBox {

        public DeviceInfoListBox() : base() {
            this.InitializeComponent();

            this.IntegralHeight = false;
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.ItemHeight = 32;

            _ItemImage = Resource.LoadImage(this, "ItemImage.png");
        }


        protected override void OnDrawItem(DrawItemEventArgs e) {
            // Nothing is drawn in the designer, not even the background.
            if (this.DesignMode) return;

            base.OnDrawItem(e);

            try {

                Graphics g = e.Graphics;
                e.DrawBackground();
                e.DrawFocusRectangle();

                // A negative index means there is no item to draw, so a grey hint is written
                // instead of a row.
                if (0 > e.Index) {
                    string message = "No instruments found";
                    g.DrawString(message, this.Font, SystemBrushes.GrayText, 10, 10);
                    return;
                }

                Rectangle rect = e.Bounds;

                // Draw the image
                //
                if (null != _ItemImage) {
                    // When _ItemImage is null the row is drawn without the image.
                    g.DrawImage(_ItemImage, rect.Left + 2, rect.Top);
                }
                bool selected = (0 != (e.State & DrawItemState.Selected));

                // Draw line separator
                //
                if (!selected) {
                    // Unselected rows get a light line along their bottom edge. The line starts 32
                    // pixels in (Left - 4 + 36) to clear the image and ends 4 pixels short of the
                    // right edge.
                    Pen p = new Pen(SystemColors.ControlLight);
                    int x1 = rect.Left - 4;
                    int x2 = rect.Right - 4;
                    int y1 = rect.Bottom;
                    int y2 = rect.Bottom;
                    g.DrawLine(p, x1 + 36, y1, x2, y2);
                    p.Dispose();
                }
                // After shrinking by 2 on each side, the text area moves 48 pixels right. For a
                // row at Left 0 the texts start at x 50, with width reduced by 52.
                rect.Inflate(-2, -2);

                // Shift the draw area for all other items
                //
                rect.X += 48;
                rect.Width -= 48;

                // Title rect
                //
                Rectangle titleRect = rect;
                titleRect.Height = 14;

                // Sub-title rect
                //
                Rectangle subTitleRect = rect;
                // The subtitle starts 14 pixels below the title and 2 pixels further right.
                subTitleRect.Offset(2, titleRect.Height);

                // Items must be DeviceInfo. Any exception while drawing ends that row's drawing
                // with no message.
                DeviceInfo info = (DeviceInfo)this.Items[e.Index];

                // Prepare the texts
                string title = info.DeviceName + "  ( #" + info.Serialnumber + " )";
                string subTitle = "at " + info.Connection + "    SW : " + info.Software;

                // Color && brushes
                //
                Color textColor = selected ? Color.White : this.ForeColor;
                SolidBrush textBrush = new SolidBrush(textColor);

                Font font = new Font(this.Font, FontStyle.Bold);
                g.DrawString(title, font, textBrush, titleRect);
                g.DrawString(subTitle, this.Font, textBrush, subTitleRect);
                font.Dispose();
                textBrush.Dispose();
            } catch (Exception) {
                // Do nothing
            }
        }


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent() {
            this.SuspendLayout();
            this.ScrollAlwaysVisible = true;
            this.Size = new Size(120, 95);
            this.ResumeLayout(false);
        }


        private Image _ItemImage;
        private System.ComponentModel.IContainer components = null;
    }
}
