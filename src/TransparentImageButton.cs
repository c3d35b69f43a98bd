using System.Drawing;
using System.Windows.Forms;

namespace WMPokusy
{
    /// <summary>
    /// A button that shows Image, and PressedImage while it is pressed. Its back colour is
    /// transparent, so the parent shows where the image is transparent; Text is not drawn.
    /// </summary>
    public class TransparentImageButton : Control
    {
        private Bitmap image;
        private bool pressed;
        public Bitmap PressedImage;

        public TransparentImageButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
            BackColor = Color.Transparent;
        }

        public Bitmap Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap shown = pressed && PressedImage != null ? PressedImage : image;
            if (shown != null)
                e.Graphics.DrawImage(shown, ClientRectangle);
        }
    }
}
