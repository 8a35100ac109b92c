/*
 * Serves as a base panel whose background image is stretched over a fixed back colour and can be
 * redrawn at the control's current size. RecalcBackgroundImage keeps the bitmap it last drew in a
 * field so that the next call can release it. The two private builders return rounded-rectangle
 * outlines as GraphicsPath objects, which the caller owns and must dispose.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace iPod_Manager
{
    public class BaseControl : UserControl
    {
        #region Standard Windows Form

        private System.ComponentModel.IContainer components;

        #endregion

        // The bitmap that the last RecalcBackgroundImage call drew.
        private Bitmap recalculatedImage;

        #region Constructors

        public BaseControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Drawing Functions

        /// <summary>
        /// Replaces the background image with a copy drawn at the control's current size, so the
        /// stored image matches that size. Each call draws from the image left by the previous
        /// call, then releases the bitmap that the previous call drew.
        /// </summary>
        public void RecalcBackgroundImage()
        {
            if (this.BackgroundImage != null)
            {
                // A Bitmap cannot have a zero width or height, so a collapsed control skips the
                // redraw instead of throwing.
                if (this.Height > 0 && this.Width > 0)
                {
                    // The copy is drawn at exactly Width by Height, for example 552 by 501, so the
                    // stretch layout no longer scales it at paint time.
                    Bitmap bmp = new Bitmap(this.Width, this.Height, PixelFormat.Format32bppPArgb);
                    Graphics g = Graphics.FromImage(bmp);
                    g.DrawImage(this.BackgroundImage, 0, 0, this.Width, this.Height);
                    // The new bitmap is installed before the previous one is disposed, so the
                    // control never points at a released image. An image first assigned from
                    // outside is not held in the field and is not disposed here.
                    this.BackgroundImage = bmp;
                    g.Dispose();
                    if (recalculatedImage != null)
                        recalculatedImage.Dispose();
                    recalculatedImage = bmp;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Builds a closed outline with all four corners rounded. Each corner is a quarter arc
        /// inside a d-by-d square, where d is twice the radius, and straight edges join the arcs.
        /// For the rectangle (0,0,100,50) with radius 10, d is 20, the top-left arc sits in
        /// (0,0,20,20) starting at 180 degrees, and the top edge runs from (10,0) to (90,0).
        /// </summary>
        private GraphicsPath CreateRoundRectangle(Rectangle rectangle, Int32 radius)
        {
            GraphicsPath path = new GraphicsPath();
            Int32 l = rectangle.Left;
            Int32 t = rectangle.Top;
            Int32 w = rectangle.Width;
            Int32 h = rectangle.Height;
            Int32 d = radius << 1;

            path.AddArc(l, t, d, d, 180.0F, 90.0F);
            path.AddLine(l + radius, t, (l + w) - radius, t);
            path.AddArc((l + w) - d, t, d, d, 270.0F, 90.0F);
            path.AddLine(l + w, t + radius, l + w, (t + h) - radius);
            path.AddArc((l + w) - d, (t + h) - d, d, d, 0.0F, 90.0F);
            path.AddLine((l + w) - radius, t + h, l + radius, t + h);
            path.AddArc(l, (t + h) - d, d, d, 90.0F, 90.0F);
            path.AddLine(l, (t + h) - radius, l, t + radius);

            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Builds the same outline with only the top-left and bottom-left corners rounded. The
        /// right side runs straight from (l+w,t) to (l+w,t+h), leaving square corners.
        /// </summary>
        private GraphicsPath CreateLeftRoundRectangle(Rectangle rectangle, Int32 radius)
        {
            GraphicsPath path = new GraphicsPath();
            Int32 l = rectangle.Left;
            Int32 t = rectangle.Top;
            Int32 w = rectangle.Width;
            Int32 h = rectangle.Height;
            Int32 d = radius << 1;

            path.AddArc(l, t, d, d, 180.0F, 90.0F);
            path.AddLine(l + radius, t, (l + w), t);
            path.AddLine((l + w), t, (l + w), (t + h));
            path.AddLine((l + w), (t + h), l + radius, t + h);
            path.AddArc(l, (t + h) - d, d, d, 90.0F, 90.0F);
            path.AddLine(l, (t + h) - radius, l, t + radius);

            path.CloseFigure();
            return path;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(29)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Name = "BaseControl";
            this.Size = new System.Drawing.Size(552, 501);
            this.ResumeLayout(false);

        }
    }
}
