using System.Drawing;
using System.Windows.Forms;

namespace WMPokusy
{
    /// <summary>
    /// A panel that draws its Image as its background, before its Paint handlers run.
    /// </summary>
    public class ImagePanel : Panel
    {
        private Bitmap image;

        public Bitmap Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (image != null)
                e.Graphics.DrawImage(image, 0, 0, Width, image.Height);
        }
    }
}
