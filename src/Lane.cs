/*
 * Lane keeps one lane's position and size in pixels and draws it with GDI+: a single boundary
 * line, the lane number with two arrows that show the travel direction, and a speed label. The
 * Direct flag mirrors where the labels go and which end of each arrow gets the arrowhead. Each
 * drawing method creates and disposes its own fonts, brushes and pens, while the caller keeps
 * ownership of the Graphics and of the pen passed to DrawLane.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ETC79GHz
{
    /// <summary>
    /// 表示雷达所测试的车道
    /// </summary>
    public class Lane
    {
        int length;
        int number;
        int width;
        Point origin;
        /// <summary>
        /// True means traffic moves toward larger X, so arrowheads point right and the speed
        /// appears at the far end of the lane.
        /// </summary>
        bool direct;

        /// <summary>
        /// 车道号
        /// </summary>
        public int Number { get => number; set => number = value; }
        /// <summary>
        /// 长度
        /// </summary>
        public int Length { get => length; set => length = value; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get => width; set => width = value; }
        /// <summary>
        /// 车道起点坐标
        /// </summary>
        public Point Origin { get => origin; set => origin = value; }
        /// <summary>
        /// 车道车辆方向（向东还是向西）
        /// </summary>
        public bool Direct { get => direct; set => direct = value; }

        /// <summary>
        /// 车道构造函数
        /// </summary>
        /// <param name="origin">车道起点坐标</param>
        /// <param name="width">车道宽度</param>
        /// <param name="length">车道长度</param>
        public Lane(Point origin, int width, int length)
        {
            Width = width;
            Length = length;
            Origin = origin;
            // Direct defaults to true, and Number stays 0 until it is assigned.
            Direct = true;
        }

        /// <summary>
        /// 绘制速度
        /// </summary>
        /// <param name="g">画图对象</param>
        /// <param name="speed">速度</param>
        public void DrawSpeed(Graphics g, int speed)
        {
            FontFamily fontFamily = new FontFamily("Consolas");
            // The font size is one third of the lane width in points, so a width of 60 gives a
            // size of 20.
            Font font = new Font(fontFamily, Width / 3, FontStyle.Italic);
            SolidBrush brush = new SolidBrush(Color.Cyan);
            Point point;
            // The speed label sits 90 px before the end of the lane when Direct is true, or 10 px
            // after the origin otherwise, which is the opposite end from the lane number.
            if (direct)
            {
                point = new Point(this.Origin.X + Length - 90, Origin.Y + Width / 3);
            }
            else
            {
                point = new Point(this.Origin.X + 10, Origin.Y + Width / 3);
            }
            g.DrawString(speed.ToString() + "Km/h", font, brush, point);
            brush.Dispose();
            font.Dispose();
            fontFamily.Dispose();
        }
        /// <summary>
        /// 绘制方向标识
        /// </summary>
        /// <param name="g">画图对象</param>
        public void DrawDirection(Graphics g)
        {
            // The arrows start at 1/9 and 7/9 of the length, using integer division; a length of
            // 900 gives arrows from X+100 to X+180 and from X+700 to X+780.
            int step = Length / 9;
            FontFamily fontFamily = new FontFamily("Consolas");
            Font font = new Font(fontFamily, Width / 3, FontStyle.Regular);
            SolidBrush brush = new SolidBrush(Color.Silver);
            Point point;
            if (direct)
            {
                point = new Point(Origin.X + 10, Origin.Y + Width / 3);
            }
            else
            {
                point = new Point(Origin.X + Length - 30, Origin.Y + Width / 3);
            }
            AdjustableArrowCap arrow = new AdjustableArrowCap(4, 10, true);
            Pen pen = new Pen(Color.Gainsboro, 3);
            // An end cap puts the arrowhead on p2 or p4 (pointing right), and a start cap puts it
            // on p1 or p3 (pointing left).
            if (Direct==true)
            {
                pen.CustomEndCap = arrow;
            }
            else
            {
                pen.CustomStartCap = arrow;
            }

            g.DrawString(Number.ToString() , font, brush, point);

            Point p1 = new Point(Origin.X+step, Origin.Y + Width / 2);
            Point p2 = new Point(Origin.X+step+80, Origin.Y + Width / 2);
            g.DrawLine(pen, p1, p2);
            Point p3 = new Point(Origin.X+step*7, Origin.Y + Width / 2);
            Point p4 = new Point(Origin.X+step*7+80, Origin.Y + Width / 2);
            g.DrawLine(pen, p3, p4);
            pen.Dispose();
            brush.Dispose();
            arrow.Dispose();
            font.Dispose();
            fontFamily.Dispose();
        }
        /// <summary>
        /// 绘制车道
        /// </summary>
        /// <param name="g">画图对象</param>
        /// <param name="pen">画笔</param>
        public void DrawLane(Graphics g, Pen pen)
        {
            // Only the boundary at Origin.Y is drawn; the labels and arrows are placed below it,
            // at Width/3 and Width/2.
            Point st = Origin;
            Point end = new Point(Origin.X + Length, Origin.Y);
            g.DrawLine(pen, st, end);
        }
    }
}
