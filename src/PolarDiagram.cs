using System;
using System.Drawing;

namespace ETC79GHz
{
    /// <summary>
    /// Polar view of the radar's field: the radar sits at Origin and looks up the screen; angle 0
    /// is straight ahead and positive angles lie to the right. Radius pixels stand for MaxRange
    /// metres.
    /// </summary>
    public class PolarDiagram
    {
        private Point origin;
        private int radius;
        private double maxRange;

        public PolarDiagram(Point origin, int radius, double maxRange)
        {
            this.origin = origin;
            this.radius = radius;
            this.maxRange = maxRange;
        }

        /// <summary>
        /// Screen point of a distance in metres and an angle in degrees.
        /// </summary>
        public Point ConverToPos(double Distance, double Angle)
        {
            double r = Distance * radius / maxRange;
            double a = Angle * Math.PI / 180.0;
            return new Point(origin.X + (int)Math.Round(r * Math.Sin(a)), origin.Y - (int)Math.Round(r * Math.Cos(a)));
        }

        /// <summary>
        /// Draws range rings every half metre and the edges of the radar's field (28 degrees each
        /// side).
        /// </summary>
        public void Draw(Graphics g)
        {
            using (Pen pen = new Pen(Color.DimGray, 1))
            {
                for (double r = 0.5; r <= maxRange; r += 0.5)
                {
                    int px = (int)Math.Round(r * radius / maxRange);
                    g.DrawArc(pen, origin.X - px, origin.Y - px, 2 * px, 2 * px, 180, 180);
                    g.DrawString(r + "m", SystemFonts.DefaultFont, Brushes.Gray, origin.X + 2, origin.Y - px);
                }
                g.DrawLine(pen, origin, ConverToPos(maxRange, -28));
                g.DrawLine(pen, origin, ConverToPos(maxRange, 28));
            }
        }

        /// <summary>
        /// Screen point of a distance in mm and an angle in tenths of a degree, as the radar
        /// reports them.
        /// </summary>
        public Point ConverToPos2(double Distance, double Angle)
        {
            return ConverToPos(Distance / 1000.0, Angle / 10.0);
        }
    }
}
