using System.Drawing;

namespace ETC79GHz
{
    /// <summary>
    /// A vehicle on the Road, drawn as a box Size pixels big at Position (its top-left corner).
    /// Range is its distance from the radar in metres and Speed its speed in km/h.
    /// </summary>
    public class Car
    {
        private Point position;
        private Size size;
        private double range;
        private double speed;

        /// <param name="width">width across the lane in pixels; the car is 2.5 times as long</param>
        public Car(int width, double range, double speed)
        {
            size = new Size(width * 5 / 2, width);
            this.range = range;
            this.speed = speed;
        }

        public Point Position
        {
            get { return position; }
            set { position = value; }
        }

        public int Width
        {
            get { return size.Height; }
        }

        public Size Size
        {
            get { return size; }
        }

        public double Range
        {
            get { return range; }
        }

        public double Speed
        {
            get { return speed; }
        }

        public void Draw(Graphics g)
        {
            Rectangle body = new Rectangle(position, size);
            using (SolidBrush brush = new SolidBrush(Color.SteelBlue))
            {
                g.FillRectangle(brush, body);
            }
            g.DrawRectangle(Pens.White, body);
        }
    }
}
