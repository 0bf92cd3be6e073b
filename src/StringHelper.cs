using System.Drawing;

namespace Scheduler
{
    public static class StringHelper
    {
        /// <summary>
        /// The size the string takes when drawn in the given font, placed at (0,0).
        /// </summary>
        public static RectangleF GetStringDimensions(string text, Font font, Graphics g)
        {
            return new RectangleF(PointF.Empty, g.MeasureString(text, font));
        }
    }
}
