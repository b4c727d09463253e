/*
 * Draws a scaled top view of a road onto a canvas of a given pixel size: a roadside rod with a
 * radar, the radar's trigger zone, metre ticks and moving cars. The constructor derives
 * pixelPerMeter from the canvas height and the real lane width. It places the rod at mid-road and
 * the radar on the road's top edge, and builds the lane list once. Every later position is a metre
 * value times pixelPerMeter, offset from RadarPos. Update is the per-frame entry point: it paints
 * the lanes, then the rod, edges, ticks, arrow and trigger zone, then the cars, which DrawCar
 * moves on every call.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace ETC79GHz
{
    #region 赛道类

    public class Road : IDisposable
    {
        //  常量
        const int SCALE = 1;//默认缩放比例

        /// <summary>
        /// Pixel gap on the left and right of the road; Width is the canvas width minus twice this.
        /// </summary>
        const int margin = 50;//四周的边距

        #region 属性及字段

        private int lanes;
        private int width;
        private int height;
        private System.Drawing.Point origin;
        private bool direct;
        /// <summary>
        /// Pixels per real metre, fixed in the constructor. Car range, ticks, the trigger zone and
        /// the detection range are all scaled by it and rounded.
        /// </summary>
        private double pixelPerMeter;
        private int cvWidth;
        private int cvHeight;
        private double actLaneWidth;
        private System.Drawing.Font font;
        private double trigRange;
        private double trigWidth;
        private int lane;
        /// <summary>
        /// Radar point on the road's top edge, shifted 0.2 m from the rod by RadarRodPos. Ticks,
        /// car ranges and the trigger zone are measured from its X.
        /// </summary>
        private System.Drawing.Point RadarPos;
        private Pen dashpen;
        private Pen solidpen;
        private Pen middlepen;
        private System.Drawing.Point bottom;
        private System.Drawing.Point middle;
        /// <summary>
        /// Canvas X of the vertical rod, at the horizontal centre of the road.
        /// </summary>
        private int rodX;
        private List<Lane> lstLanes;
        private System.Drawing.Drawing2D.AdjustableArrowCap arrow;
        private Pen apen;
        private RodPos _radar_rod_Pos;

        public int CvHeight
        {
            get { return cvHeight; }
            set { cvHeight = value; }
        }

        public int CvWidth
        {
            get { return cvWidth; }
            set { cvWidth = value; }
        }

        /// <summary>
        /// Cars in the order they were added. DeleteCar drops the oldest, and Update shows the
        /// newest car's speed.
        /// </summary>
        List<Car> lstCar = new List<Car>();

        public bool Direct
        {
            get { return direct; }
            set { direct = value; }
        }



        /// <summary>
        /// 设置四周的边距, 单位为像素
        /// </summary>
        public int MARGIN
        {
            get { return margin; }
        }


        /// <summary>
        /// 中央虚线
        /// </summary>
        public Pen MiddlePen
        {
            get { return middlepen; }
            set { middlepen = value; }
        }


        /// <summary>
        /// 实线
        /// </summary>
        public Pen SolidPen
        {
            get { return solidpen; }
            set { solidpen = value; }
        }


        /// <summary>
        /// 虚线
        /// </summary>
        public Pen DashPen
        {
            get { return dashpen; }
            set { dashpen = value; }
        }


        /// <summary>
        /// 右下角坐标
        /// </summary>
        public System.Drawing.Point Bottom
        {
            get { return bottom; }
            set { bottom = value; }
        }


        /// <summary>
        /// 中点外点坐标
        /// </summary>
        public System.Drawing.Point Middle
        {
            get { return middle; }
            set { middle = value; }
        }

        public List<Lane> LstLanes
        {
            get { return lstLanes; }
        }

        /// <summary>
        /// 字体样式
        /// </summary>
        System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily("Consolas");

        /// <summary>
        /// Detection range limits in metres, drawn as the near and far edges of the trigger zone
        /// below the radar.
        /// </summary>
        double _detRangeMin = 0.1;

        double _detRangeMax = 1.0;

        #endregion

        #region 构造函数

        /// <summary>
        /// Lanes is set to 1 before the scale is computed, because pixelPerMeter divides by it.
        /// With an 800 x 400 canvas and a 3.5 m lane: Width is 700, Height 200, pixelPerMeter about
        /// 57.14, Origin (50, 100) and rodX 400. Changing Lanes or the sizes later does not rescale
        /// or rebuild the lanes, since InitRoad runs only here.
        /// </summary>
        public Road(double actlanewidth, int cv_width, int cv_height)
        {
            if (lanes < 0)
            {
                throw new System.Exception("Lanes is not less 0!");
            }

            Lanes = 1;

            actLaneWidth = actlanewidth;
            cvWidth = cv_width;
            cvHeight = cv_height;

            Width = cv_width - MARGIN * 2;
            Height = cv_height / 2;

            pixelPerMeter = (double)Height / (actLaneWidth * Lanes);

            trigRange = 0.0;
            trigWidth = 0.0;
            
            Origin = new System.Drawing.Point(MARGIN, cv_height / 2 - Height / 2);

            rodX = Origin.X + Width / 2;

            RadarPos = new System.Drawing.Point(rodX, Origin.Y + Height);

            // The setter reads pixelPerMeter, rodX and Origin, so it must run after they are set.
            // It replaces the RadarPos from the line above with a point on the top edge, (389,
            // 100) in the example.
            RadarRodPos = RodPos.Right;
            
            DashPen = new Pen(System.Drawing.Color.DarkGray, 1);
            SolidPen = new Pen(System.Drawing.Color.FromArgb(255, 255, 153), 1);
            SolidPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            // Dash and gap lengths are multiples of the pen width. At width 1 this draws 4, 2 and
            // 4 px dashes with gaps of 1, 1 and 5 px.
            SolidPen.DashPattern = new float[] { 4, 1, 2, 1, 4, 5 };
            MiddlePen = new Pen(System.Drawing.Color.Gray, 1);
            MiddlePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            Direct = true;

            // A filled cap 4 wide and 10 long. apen uses it as its start cap, so the head is drawn
            // at the first point of each line.
            arrow = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 10, true);
            apen = new Pen(System.Drawing.Color.Gainsboro, 3);
            apen.CustomStartCap = arrow;

            font = new System.Drawing.Font(fontFamily, 9, System.Drawing.FontStyle.Regular);
  
            InitRoad();
        }

        #endregion

        public void Dispose()
        {
            // Pens and the cap are set to null after disposal so that a repeated call skips them.
            if (dashpen != null) { dashpen.Dispose(); dashpen = null; }
            if (solidpen != null) { solidpen.Dispose(); solidpen = null; }
            if (middlepen != null) { middlepen.Dispose(); middlepen = null; }
            if (apen != null) { apen.Dispose(); apen = null; }
            if (arrow != null) { arrow.Dispose(); arrow = null; }

            if (font != null) { font.Dispose(); }
            fontFamily.Dispose();
        }

        #region 方法

        private void InitRoad()
        {
            // The road's height is shared out among its lanes, numbered from 1 at the top.
            lstLanes = new List<Lane>();
            // Integer division: with Height 200 and 3 lanes, each lane is 66 px and the bottom 2
            // px belong to no lane.
            int laneHeight = Height / Lanes;
            for (int i = 0; i < Lanes; i++)
            {
                Lane l = new Lane(new System.Drawing.Point(Origin.X, Origin.Y + i * laneHeight), laneHeight, Width);
                l.Number = i + 1;
                lstLanes.Add(l);
            }
        }


        /// <summary>
        /// 预警距离
        /// </summary>
        public double TrigRange
        {
            get { return trigRange; }
            set { trigRange = value; }
        }

        /// <summary>
        /// 预警区宽度
        /// </summary>
        public double TrigWidth
        {
            get { return trigWidth; }
            set { trigWidth = value; }
        }

        public int Lanes
        {
            get { return lanes; }
            set { lanes = value; }
        }


        /// <summary>
        /// 路宽
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 道高
        /// </summary>
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// 左上角坐标
        /// </summary>
        public System.Drawing.Point Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        public RodPos RadarRodPos
        {
            set
            {
                _radar_rod_Pos = value;

                // 0.2 m in pixels, truncated: 11 px at 57.14 px/m. Left puts the radar to the
                // right of the rod, and Right puts it to the left. Any other value is stored but
                // leaves RadarPos unchanged.
                int radarRodOffset = (int)(pixelPerMeter * 0.2);

                switch (_radar_rod_Pos)
                {
                    case RodPos.Left:
                        RadarPos = new System.Drawing.Point(rodX + radarRodOffset, Origin.Y);
                        break;
                    case RodPos.Right:
                        RadarPos = new System.Drawing.Point(rodX - radarRodOffset, Origin.Y);
                        break;
                    case RodPos.Single:
                        RadarPos = new System.Drawing.Point(rodX, Origin.Y);
                        break;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// 最小检测距离
        /// </summary>
        public double DetRangeMin
        {
            set { _detRangeMin = value; }
        }

        /// <summary>
        /// 最大监测距离
        /// </summary>
        public double DetRangeMax
        {
            set { _detRangeMax = value; }
        }

        /// <summary>
        /// The car is centred vertically on the whole road, whatever lane is passed, and placed
        /// c.Range metres from the radar: to its right when Direct, to its left otherwise. At 57.14
        /// px/m and Range 5, the offset is 286 px, so X is 675 with the radar at 389.
        /// </summary>
        public void AddCar(Car c, int lane = 1)
        {
            int laneWidth = (int)System.Math.Round(pixelPerMeter * actLaneWidth);
            int y = Origin.Y + (Height - c.Width) / 2;/* 对中心 */

            this.lane = lane;     // 0:近车道  1:中车道  2:远车道

            if (Direct)  // 车头 - 雷达 -> 
            {
                c.Position = new System.Drawing.Point(RadarPos.X + (int)System.Math.Round(pixelPerMeter * c.Range), y);
            }
            else  // 雷达 - 车头 <-
            {
                c.Position = new System.Drawing.Point(RadarPos.X - (int)System.Math.Round(pixelPerMeter * c.Range), y);
            }

            lstCar.Add(c);
        }

        public void DeleteCar()
        {
            // Removes the oldest car, and does nothing when the list is empty.
            if (lstCar.Count > 0)
            {
                lstCar.RemoveAt(0);
            }
        }

        public void DeleteAllCar()
        {
            lstCar.Clear();
        }

        /// <summary>
        /// 绘制马路
        /// </summary>
        /// <param name="g"></param>
        public void DrawRoad(Graphics g)
        {
            //  绘制垂直立杆
            using (Pen rodPen = new Pen(System.Drawing.Color.WhiteSmoke, 3))
                g.DrawLine(rodPen,
                    new System.Drawing.Point(rodX, Origin.Y - 5),
                    new System.Drawing.Point(rodX, Origin.Y + Height + 5));

            //  画虚线 > --
            g.DrawLine(DashPen, new System.Drawing.Point(Origin.X, Origin.Y), new System.Drawing.Point(Origin.X + Width, Origin.Y));

            //  画虚线 > ——
            g.DrawLine(DashPen, new System.Drawing.Point(Origin.X, Origin.Y + Height), new System.Drawing.Point(Origin.X + Width, Origin.Y + Height));


            //  画间隔刻度 | | | | | |
            int tickSpacing = (int)System.Math.Round(pixelPerMeter * SCALE);
            // tickSpacing is one metre in pixels and must be at least 1, or this divides by zero
            // (pixelPerMeter below 0.5). With Width 700, RadarPos.X 389 and 57 px: 311 / 57 + 1 =
            // 6, so ticks for 1 to 5 m.
            int stepCount = (Width - RadarPos.X) / tickSpacing + 1;
            int i;

            // Starts at 1, so no tick falls on the radar itself. Each step draws a tick and label
            // on both sides, counting metres outward. Labels sit 10 px left of their tick and 35
            // px above the top edge.
            for (i = 1; i < stepCount; i++)
            {
                g.DrawLine(MiddlePen, new System.Drawing.Point(RadarPos.X + (i) * tickSpacing, Origin.Y - 20),
                           new System.Drawing.Point(RadarPos.X + (i) * tickSpacing, Origin.Y + Height + 20));

                string str = string.Format("{0}m", i);
                g.DrawString(str, font, System.Drawing.Brushes.Silver,
                    new System.Drawing.Point(RadarPos.X - 10 + (i) * tickSpacing, Origin.Y - 35));

                g.DrawLine(MiddlePen, new System.Drawing.Point(RadarPos.X - i * tickSpacing, Origin.Y - 20),
                          new System.Drawing.Point(RadarPos.X - i * tickSpacing, Origin.Y + Height + 20));

                g.DrawString(str, font, System.Drawing.Brushes.Silver,
                    new System.Drawing.Point(RadarPos.X - 10 - i * tickSpacing, Origin.Y - 35));
            }

            //  画箭头
            System.Drawing.Point left = Origin;
            // The arrow runs along the road's middle from the left edge to one fifth of the width.
            // Its head is at the left end because apen has a start cap.
            System.Drawing.Point right = new System.Drawing.Point(left.X, Origin.Y + Height / 2);
            System.Drawing.Point end = new System.Drawing.Point(Origin.X + Width / 5, Origin.Y + Height / 2);
            g.DrawLine(apen, right, end);

            //  画位置和预警范围
            DrawRadar(g, RadarPos);
        }

        /// <summary>
        /// 绘制雷达收发模块 + 预警范围
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pos"></param>
        private void DrawRadar(Graphics g, System.Drawing.Point pos)
        {
            // Draws a red 20 x 30 px box standing on pos. The zone spans X from trigRange to
            // trigWidth metres right of the radar, and Y from the minimum to the maximum detection
            // range below it. At 57.14 px/m with defaults 0.1 and 1.0 m, trigRange 1 and trigWidth
            // 3, the corners are X 446 to 560 and Y 106 to 157.
            System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            g.FillRectangle(sb, new System.Drawing.Rectangle(pos.X - 10, pos.Y - 30, 20, 30));

            int _scan_distance = (int)System.Math.Round(pixelPerMeter * _detRangeMin);
            int _detection_distance = (int)System.Math.Round(pixelPerMeter * _detRangeMax);
            System.Drawing.Point p1 = new System.Drawing.Point(pos.X + (int)System.Math.Round(pixelPerMeter * trigRange), pos.Y + _detection_distance);
            System.Drawing.Point p2 = new System.Drawing.Point(pos.X + (int)System.Math.Round(pixelPerMeter * trigRange), pos.Y + _scan_distance);
            System.Drawing.Point p3 = new System.Drawing.Point(pos.X + (int)System.Math.Round(pixelPerMeter * trigWidth), pos.Y + _detection_distance);
            System.Drawing.Point p4 = new System.Drawing.Point(pos.X + (int)System.Math.Round(pixelPerMeter * trigWidth), pos.Y + _scan_distance);

            g.DrawLine(SolidPen, p1, p2);
            g.DrawLine(SolidPen, p3, p4);
            g.DrawLine(SolidPen, p1, p3);
            g.DrawLine(SolidPen, p2, p4);

            sb.Dispose();
        }

        /// <summary>
        /// 绘制车辆
        /// </summary>
        /// <param name="g"></param>
        public void DrawCar(Graphics g)
        {
            for (int i = 0; i < lstCar.Count; i++)
            {
                // Point is a struct, so p is a copy and must be written back for the car to move.
                System.Drawing.Point p = lstCar[i].Position;
                if (this.Direct)
                {
                    // Each call moves the car 1 + |Speed x 0.1| px (truncated) toward smaller X,
                    // so Speed 30 gives 4 px. It passes the radar and stops at the first X that is
                    // at most two car widths left of it.
                    if (p.X > RadarPos.X - lstCar[i].Size.Width * 2) p.X -= 1 + (int)Math.Abs((lstCar[i].Speed * 0.1));
                }
                else
                {
                    // The mirror case: the car moves toward larger X until it is at least two car
                    // widths right of the radar.
                    if (p.X < RadarPos.X + lstCar[i].Size.Width * 2) p.X += 1 + (int)Math.Abs((lstCar[i].Speed * 0.1));
                }
                lstCar[i].Position = p;
                lstCar[i].Draw(g);
            }
        }

        /// <summary>
        /// The draw order sets the layering: lanes first, then road markings and radar, then cars
        /// on top. Each call also moves every car by one step.
        /// </summary>
        public void Update(Graphics g)
        {
            foreach (Lane l in lstLanes)
            {
                // A lane's Direct means traffic toward larger X; the road's means toward smaller X.
                l.Direct = !Direct;
                l.DrawLane(g, DashPen);
                l.DrawDirection(g);
                // Every lane shows the speed of the most recently added car, truncated to int;
                // DrawSpeed is skipped when there are no cars.
                if (lstCar.Count > 0)
                    l.DrawSpeed(g, (int)lstCar[lstCar.Count - 1].Speed);
            }
            DrawRoad(g);
            DrawCar(g);
        }
        #endregion
    }

    #endregion
}
