// Stand-in for the MB.Controls.ColorSlider control: a slider drawn in the colours the designer
// sets. The mouse (click and drag) and the arrow, page, Home and End keys move Value and raise
// Scroll; a Value set from code raises no Scroll and is kept within Minimum and Maximum.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MB.Controls
{
    public class ColorSlider : Control
    {
        private int minimum = 0;
        private int maximum = 100;
        private int value = 50;
        private int thumbSize = 15;
        private bool dragging;

        public event ScrollEventHandler Scroll;

        public uint SmallChange { get; set; }
        public uint LargeChange { get; set; }
        public bool DrawSemitransparentThumb { get; set; }
        public Color BarInnerColor { get; set; }
        public Color BarOuterColor { get; set; }
        public Color BarPenColor { get; set; }
        public Color ElapsedInnerColor { get; set; }
        public Color ElapsedOuterColor { get; set; }
        public Color ThumbInnerColor { get; set; }
        public Color ThumbOuterColor { get; set; }
        public Color ThumbPenColor { get; set; }
        public Size BorderRoundRectSize { get; set; }
        public Size ThumbRoundRectSize { get; set; }

        public ColorSlider()
        {
            SmallChange = 1;
            LargeChange = 5;
            BarInnerColor = Color.DarkSlateBlue;
            BarOuterColor = Color.SkyBlue;
            BarPenColor = Color.Gainsboro;
            ElapsedInnerColor = Color.Chartreuse;
            ElapsedOuterColor = Color.DarkGreen;
            ThumbInnerColor = Color.White;
            ThumbOuterColor = Color.Silver;
            ThumbPenColor = Color.Gray;
            BorderRoundRectSize = new Size(8, 8);
            ThumbRoundRectSize = new Size(8, 8);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
        }

        public int Minimum
        {
            get { return minimum; }
            // Setting Minimum above Maximum drags Maximum along in this stub, and Maximum does the
            // reverse; the library's ColorSlider throws ArgumentOutOfRangeException instead.
            set
            {
                minimum = value;
                maximum = Math.Max(maximum, minimum);
                Value = this.value;
            }
        }

        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                minimum = Math.Min(minimum, maximum);
                Value = this.value;
            }
        }

        public int Value
        {
            get { return value; }
            set
            {
                // An out-of-range Value is clamped in this stub, while the library's ColorSlider
                // throws ArgumentOutOfRangeException; the stub also raises no ValueChanged event
                // here, unlike the library.
                this.value = Math.Max(minimum, Math.Min(maximum, value));
                Invalidate();
            }
        }

        public int ThumbSize
        {
            get { return thumbSize; }
            set
            {
                thumbSize = Math.Max(1, value);
                Invalidate();
            }
        }

        private void MoveTo(int newValue, ScrollEventType type)
        {
            Value = newValue;
            if (Scroll != null)
                Scroll(this, new ScrollEventArgs(type, value));
        }

        private int ValueAt(int x)
        {
            int track = Math.Max(1, Width - thumbSize);
            double fraction = Math.Max(0, Math.Min(1, (x - thumbSize / 2.0) / track));
            return minimum + (int)Math.Round(fraction * (maximum - minimum));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                Focus();
                dragging = true;
                Capture = true;
                MoveTo(ValueAt(e.X), ScrollEventType.ThumbTrack);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
                MoveTo(ValueAt(e.X), ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging)
            {
                dragging = false;
                Capture = false;
                MoveTo(ValueAt(e.X), ScrollEventType.ThumbPosition);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Down:
                    MoveTo(value - (int)SmallChange, ScrollEventType.SmallDecrement);
                    break;
                case Keys.Right:
                case Keys.Up:
                    MoveTo(value + (int)SmallChange, ScrollEventType.SmallIncrement);
                    break;
                case Keys.PageDown:
                    MoveTo(value - (int)LargeChange, ScrollEventType.LargeDecrement);
                    break;
                case Keys.PageUp:
                    MoveTo(value + (int)LargeChange, ScrollEventType.LargeIncrement);
                    break;
                case Keys.Home:
                    MoveTo(minimum, ScrollEventType.First);
                    break;
                case Keys.End:
                    MoveTo(maximum, ScrollEventType.Last);
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int barHeight = Math.Max(2, Height / 3);
            Rectangle bar = new Rectangle(thumbSize / 2, (Height - barHeight) / 2, Math.Max(1, Width - thumbSize), barHeight);
            int thumbX = maximum > minimum ? (int)((long)(value - minimum) * (Width - thumbSize) / (maximum - minimum)) : 0;
            Rectangle elapsed = new Rectangle(bar.X, bar.Y, Math.Max(1, thumbX), bar.Height);
            Rectangle thumb = new Rectangle(thumbX, 0, thumbSize - 1, Height - 1);

            Fill(g, bar, BorderRoundRectSize, BarInnerColor, BarOuterColor, BarPenColor);
            Fill(g, elapsed, BorderRoundRectSize, ElapsedInnerColor, ElapsedOuterColor, BarPenColor);
            int alpha = DrawSemitransparentThumb ? 160 : 255;
            Fill(g, thumb, ThumbRoundRectSize, Color.FromArgb(alpha, ThumbInnerColor), Color.FromArgb(alpha, ThumbOuterColor), ThumbPenColor);
        }

        private static void Fill(Graphics g, Rectangle r, Size corner, Color inner, Color outer, Color pen)
        {
            using (GraphicsPath path = RoundRect(r, corner))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(r.X, r.Y - 1, r.Width, r.Height + 2), outer, inner, LinearGradientMode.Vertical))
            using (Pen border = new Pen(pen))
            {
                g.FillPath(brush, path);
                g.DrawPath(border, path);
            }
        }

        private static GraphicsPath RoundRect(Rectangle r, Size corner)
        {
            int w = Math.Max(1, Math.Min(corner.Width, r.Width));
            int h = Math.Max(1, Math.Min(corner.Height, r.Height));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(r.X, r.Y, w, h, 180, 90);
            path.AddArc(r.Right - w, r.Y, w, h, 270, 90);
            path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
            path.AddArc(r.X, r.Bottom - h, w, h, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
