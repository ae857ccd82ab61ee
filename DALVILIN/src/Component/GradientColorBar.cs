/*
 * A PictureBox that paints a value bar. The whole area gets a Color2-to-Color1 gradient, then the
 * part beyond the value is covered with a light gray-to-white vertical gradient, and border lines
 * are drawn on top. Setting Value or resizing the control repaints it at once. The defaults are a
 * range of 0 to 100, a value of 30, and a red-to-white horizontal gradient.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DALVILIN.Component
{
    public class GradientColorBar : PictureBox
    {
        private decimal _maxvalue = 0;
        public decimal MaxValue
        {
            get { return _maxvalue; }
            set { _maxvalue = value; }
        }
        private decimal _minvalue = 0;
        public decimal MinValue
        {
            get { return _minvalue; }
            set { _minvalue = value; }
        }

        private decimal _value = 0;
        /// <summary>
        /// The setter repaints synchronously through Refresh, while MinValue and MaxValue setters
        /// do not, so set the range before the value.
        /// </summary>
        public decimal Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                this.Refresh();
            }
        }

        public Color Color1;
        public Color Color2;
        public LinearGradientMode LinearGradientMode;
        public GradientColorBar()
        {
            _minvalue = 0;
            _maxvalue = 100;
            _value = 30;
            Color1 = Color.White;
            Color2 = Color.Red;
            LinearGradientMode = LinearGradientMode.Horizontal;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.Refresh();
        }

        /// <summary>
        /// With Width 103, range 0 to 100 and value 30, gw is 100 × 0.3 = 30; the colored gradient
        /// stays visible up to x = 31.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            // set up value range
            int gw = (int)((Width - 3) * ((_value - _minvalue) / (_maxvalue - _minvalue)));
            // Caps the bar at the inner width when the value exceeds MaxValue.
            if (gw > Width - 3) gw = Width - 3;
            int gh = Height - 3;
            
                // draw gradient background
                LinearGradientBrush br = new LinearGradientBrush(
                    new Rectangle(0, 0,Width,Height),Color2,Color1,this.LinearGradientMode);

                // The first color passed to the brush is the start color, so Color2 is on the left
                // or top and Color1 on the opposite side.
                e.Graphics.FillRectangle(br, new Rectangle(0, 0, Width, Height));

                // draw value box
                
                e.Graphics.DrawRectangle(Pens.White, 0, 0, gw + 1, gh + 2);
                
                br.Dispose();

                // draw value bar reader
                
                br = new LinearGradientBrush(new Rectangle(
                    0, 0, Width - gw - 2, Height),
                    Color.LightGray, Color.White, LinearGradientMode.Vertical);
            
                // Covers from gw + 2 to the right edge with the gray gradient, leaving only the
                // filled part in color.
                e.Graphics.FillRectangle(br, new Rectangle(gw + 2, 0, Width - gw, Height));
                br.Dispose();

                // Picture Box border control
                Pen gPen = new Pen(Color.DarkGray, 1);
                // Dark gray on the top and left and white on the bottom and right give a sunken
                // edge.
                e.Graphics.DrawLine(gPen, 0, 0, Width, 0);
                e.Graphics.DrawLine(gPen, 0, 0, 0, Height);
                gPen.Dispose();

                gPen = new Pen(Color.White, 1);
                e.Graphics.DrawLine(gPen, 0, Height, Width, Height);
                e.Graphics.DrawLine(gPen, Width, 0, Width, Height);
       
                gPen.Dispose();
        
        }
        
    }
}
