/*
 * Holds the position, size and font of one printable area as a designer component, with left, top,
 * width and height kept as whole numbers in the unit ToMillimeter produces. Rectangle and
 * RectangleF rebuild a rectangle from those four fields on every read. PixelRectangle converts the
 * fields to and from pixels through ToPixel and ToMillimeter. The three rectangle properties are
 * hidden from the property grid and from designer serialization, which leaves the four numbers and
 * the font to the designer.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ChequebookManager
{
    public class PrintObject : System.ComponentModel.Component
    {
        private int width;
        private int height;
        private int left;
        private int top;

        /// <summary>
        /// Each instance starts with Tahoma at size 10 until Font is set.
        /// </summary>
        private Font font = new Font("Tahoma", 10);

        public PrintObject(int x, int y, int width, int height)
        {
            left = x;
            top = y;
            this.width = width;
            this.height = height;
        }



        #region Properties


        [Description("Determines the available width to print.")]
        public int Width
        {
            set
            {
                width = value;
            }
            get { return width; }
        }
        [Description("Determines the distance from the top of the cheque.")]
        public int Top
        {
            set
            {
                top = value;
            }
            get { return top; }
        }
        [Description("Determines the distance from the left of the cheque.")]
        public int Left
        {
            set
            {
                left = value;
            }
            get { return left; }
        }
        [Description("Determines the available height to print.")]
        public int Height
        {
            set
            {
                height = value;
            }
            get { return height; }
        }

        [Description("Determines the printing Font.")]
        public Font Font
        {
            set
            {
                font = value;
            }
            get
            {
                return font;
            }
        }




        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RectangleF RectangleF
        {
            get
            {
                RectangleF returnValue = new RectangleF(left, top, width, height);
                return returnValue;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Rectangle Rectangle
        {
            get
            {
                Rectangle returnValue = new Rectangle(left, top, width, height);
                return returnValue;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Rectangle PixelRectangle
        {
            get
            {
                Rectangle returnValue = new Rectangle(ToPixel(left), ToPixel(top), ToPixel(width), ToPixel(height));
                return returnValue;
            }
            // Setting pixels rewrites all four fields with rounded values, so a round trip loses
            // precision: 100 pixels is stored as 26 and reads back as 98.
            set
            {
                left = ToMillimeter(value.X);
                top = ToMillimeter(value.Y);
                width = ToMillimeter(value.Width);
                height = ToMillimeter(value.Height);
            }
        }



        #endregion


        /// <summary>
        /// Divides by 3.779527559 and rounds to the nearest whole number, with halves going to
        /// even: 100 gives 26.46, stored as 26.
        /// </summary>
        private int ToMillimeter(int pixel)
        {
            return Convert.ToInt32(Math.Round(((double)pixel / 3.779527559)));

        }

        /// <summary>
        /// Multiplies by the same factor, and Convert.ToInt32 rounds to nearest with halves to
        /// even: 26 gives 98.27, returned as 98.
        /// </summary>
        private int ToPixel(int millimeter)
        {
            return Convert.ToInt32(millimeter * 3.779527559);
        }
    }
}
