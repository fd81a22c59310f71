/*
 * "A list box that draws each DeviceInfo item itself as a 32-pixel row: an icon, a bold title with
 * name and serial number, and a line with connection and software version. Any exception while
 * drawing a row is caught and ignored."
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Norletec.Instruments.Gui
{
  public class DeviceInfoListBox : ListBox
  {
    private Image _ItemImage;
    private System.ComponentModel.IContainer components;

    public DeviceInfoListBox()
    {
      InitializeComponent();
      IntegralHeight = false;
      // "Owner drawing routes every row through OnDrawItem; IntegralHeight false lets the box end
      // on a part row."
      DrawMode = DrawMode.OwnerDrawFixed;
      ItemHeight = 32;
      _ItemImage = Resource.LoadImage(this, "ItemImage.png");
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
      if (DesignMode)
      {
        return;
      }
      base.OnDrawItem(e);
      try
      {
        var graphics = e.Graphics;
        e.DrawBackground();
        e.DrawFocusRectangle();

        // "A negative index has no item behind it, so the hint text is drawn instead."
        if (0 > e.Index)
        {
          var message = "No instruments found";
          graphics.DrawString(message, Font, SystemBrushes.GrayText, 10.0f, 10.0f);
          return;
        }

        var bounds = e.Bounds;
        // "Without the image the row is drawn with text only."
        if (_ItemImage != null)
        {
          graphics.DrawImage(_ItemImage, bounds.Left + 2, bounds.Top);
        }
        bool selected = 0 != (e.State & DrawItemState.Selected);
        if (!selected)
        {
          // "Unselected rows get a separator along the bottom edge starting 32 pixels in (-4 +
          // 36), past the icon."
          var pen = new Pen(SystemColors.ControlLight);
          var x1 = bounds.Left - 4;
          var x2 = bounds.Right - 4;
          var y1 = bounds.Bottom;
          var y2 = bounds.Bottom;
          graphics.DrawLine(pen, x1 + 36, y1, x2, y2);
          pen.Dispose();
        }

        // "Text area: for a row at X 0, width 200, Inflate gives X 2, width 196, then X 50, width
        // 148."
        bounds.Inflate(-2, -2);
        bounds.X += 48;
        bounds.Width -= 48;

        var titleBounds = bounds;
        titleBounds.Height = 14;

        var detailsBounds = bounds;
        // "Details sit 14 pixels below the title and 2 further right."
        detailsBounds.Offset(2, titleBounds.Height);

        var item = (DeviceInfo)Items[e.Index];

        string title = item.DeviceName + "  ( #" + item.Serialnumber + " )";
        string details = "at " + item.Connection + "    SW : " + item.Software;

        // "White text stands on the selection highlight."
        var color = selected ? Color.White : ForeColor;

        var brush = new SolidBrush(color);

        var font = new Font(Font, FontStyle.Bold);
        graphics.DrawString(title, font, brush, titleBounds);
        graphics.DrawString(details, Font, brush, detailsBounds);
        font.Dispose();
        brush.Dispose();
      }
      catch (Exception)
      {
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.ScrollAlwaysVisible = true;
      this.Size = new System.Drawing.Size(120, 95);
      this.ResumeLayout(false);
    }

    #endregion Component Designer generated code
  }
}
