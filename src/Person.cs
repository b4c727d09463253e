/*
 * Paints a person marker with GDI+ as a filled circle inside a square box whose side is Width.
 * Draw fills four gray ellipses shifted right by one to four pixels, then a green ellipse at the
 * one-pixel offset over them, which leaves a gray edge trailing to the right. Size is only rebuilt
 * in the constructor and Update, so after setting Width, call Update before drawing.
 */
using System.Drawing;

namespace ETC79GHz
{
    class Person
    {

        private Point position;

        public Point Position
        {
            get { return position; }
            set { position = value; }
        }

        private Size size;

        public Size Size
        {
            get { return size; }
        }

        private int width;//数据宽度（数据间隔）

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        private Color color;
        private double speed;

        public Person(Point pos, int width)
        {
            this.Position = pos;

            this.color = Color.FromArgb(51, 153, 0);
            this.Width = width;
            // Equal sides make the ellipse a circle; for example, width 10 gives a 10 by 10 box.
            this.size = new Size(this.Width, this.Width);
        }

        public void Draw(Graphics g)
        {
            for (int i = 1; i < 5; i++)
            {
                Point point = new Point(this.Position.X + i, this.Position.Y);
                Rectangle myRectangle = new Rectangle(point, this.Size);
                g.FillEllipse(SystemBrushes.ButtonShadow, myRectangle); //绘出人形设备
            }

            Point point1 = new Point(this.Position.X + 1, this.Position.Y);
            Rectangle myRectangle1 = new Rectangle(point1, this.Size);
            // The brush made here is disposed after the fill, while SystemBrushes are shared
            // objects.
            using (SolidBrush brush = new SolidBrush(color))
                g.FillEllipse(brush, myRectangle1);

        }


        public void Update()
        {
            this.Width = width;
            this.size = new Size(this.Width, this.Width);
        }

    }
}
