/*
 * Models one tracked radar target: each AddPos call stores a raw distance/angle reading alongside
 * its screen point, both obtained through the shared PolarDiagram, and DrawTarget paints the
 * stored trail and the current dot onto a Graphics surface. The raw readings are kept so
 * UpdateTrack can recompute every screen point after the diagram's conversion changes. The two
 * history lists must stay the same length and in the same order, which AddPos, ClearTrack and
 * UpdateTrack each preserve.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace ETC79GHz
{
    public class Target
    {
        /// <summary>
        /// Converts readings to screen points; every stored point depends on its current scale.
        /// </summary>
        private PolarDiagram polar;
        /// <summary>
        /// Raw readings, oldest first, index-aligned with track so UpdateTrack can rebuild each
        /// point in place.
        /// </summary>
        private IList<Position> dtrack;
        /// <summary>
        /// Screen points derived from dtrack; drawn as lines or dots when IsTrack is set.
        /// </summary>
        private IList<Point> track;
        private TrackType tracktype;
        private Point cPos;
        private int number = 0;
        /// <summary>
        /// Index into colors, so DrawTarget throws unless it is between 0 and 11.
        /// </summary>
        private int tarcolor = 0;
        private bool isTrack;
        private int pointSize;
        private FontFamily fontFamily;
        private Font font;
        private SolidBrush brush;
        private Image myThumbnail;
        private Color[] colors = new Color[]{ Color.LightSkyBlue,Color.Yellow,Color.FromArgb(102, 255, 51),
            Color.LightSalmon,Color.WhiteSmoke,Color.FromArgb(0, 153, 255),
            Color.FromArgb(153, 102, 255),Color.FromArgb(255, 204, 255),Color.FromArgb(0, 204, 0),
            Color.FromArgb(255, 51, 102),Color.FromArgb(255, 204, 0),Color.Aqua};
        /// <summary>
        /// Alpha of the inner dot drawn by DrawTarget.
        /// </summary>
        private int tr;
        /// <summary>
        /// Maximum history length; with 100, the 101st AddPos briefly makes 101 entries and then
        /// drops the oldest from both lists.
        /// </summary>
        private int hangover = 100;
        private int radius;
        private int r_step;
        

        public IList<Point> Track
        {
            get
            {
                return track;
            }
        }

        public TrackType Tracktype
        {
            get
            {
                return tracktype;
            }

            set
            {
                tracktype = value;
            }
        }

        public Point CPos
        {
            get
            {
                return cPos;
            }

            set
            {
                cPos = value;
            }
        }

        public int Number
        {
            get
            {
                return number;
            }

            set
            {
                number = value;
            }
        }

        public int TarColor
        {
            get
            {
                return tarcolor;
            }

            set
            {
                tarcolor = value;
            }
        }

        public int Hangover
        {
            get
            {
                return hangover;
            }

            set
            {
                hangover = value;
            }
        }

        public bool IsTrack
        {
            get
            {
                return isTrack;
            }

            set
            {
                isTrack = value;
            }
        }

        /// <summary>
        /// Get or set the size of the dot for the target
        /// </summary>
        public int PointSize
        {
            get
            {
                return pointSize;
            }
            set
            {
                pointSize = value;
                // Half and a third of the dot size, using integer division: 8 gives 4 and 2.
                radius = pointSize / 2;
                r_step = pointSize / 3;
            }
        }

        /// <summary>
        /// Returning false tells GetThumbnailImage never to abort.
        /// </summary>
        public bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// Leaves cPos at (0,0) and creates no thumbnail, unlike the other constructor.
        /// </summary>
        public Target(PolarDiagram polar)
        {
            this.polar = polar;
            this.IsTrack = false;
            tracktype = TrackType.Lines;
            track = new List<Point>();
            dtrack = new List<Position>();

            fontFamily = new FontFamily("Consolas");
            font = new Font(fontFamily, 8, FontStyle.Regular);
            pointSize = 8;
            radius = pointSize / 2;
            r_step = pointSize / 3;
        }

        public Target(PolarDiagram polar, double Distance, double Angle)
        {
            this.polar = polar;
            this.IsTrack = false;
            // Uses ConverToPos, while AddPos and UpdateTrack use ConverToPos2.
            cPos = polar.ConverToPos(Distance, Angle);
            track = new List<Point>();
            dtrack = new List<Position>();

            fontFamily = new FontFamily("Consolas");
            font = new Font(fontFamily, 8, FontStyle.Regular);
            PointSize = 8;

            // Loads person.png relative to the working directory and throws if it is missing; the
            // 30x30 thumbnail is kept, and the full bitmap is disposed.
            Image myBitmap = Image.FromFile("person.png");
            // Prepare the thumbnail callback if required
            Image.GetThumbnailImageAbort myCallback = 
                    new Image.GetThumbnailImageAbort(ThumbnailCallback);
             // Get the thumbnail
              myThumbnail = myBitmap.GetThumbnailImage(30, 30, myCallback, 
                            IntPtr.Zero);
            myBitmap.Dispose();
        }

        public double Cur_x
        {
            get
            {
                return _cur_x;
            }
        }

        public double Cur_y
        {
            get
            {
                return _cur_y;
            }
        }

        /// <summary>
        /// Last values given to AddPos: _cur_x holds the angle and _cur_y the distance.
        /// </summary>
        double _cur_x;
        double _cur_y;
        /// <summary>
        /// Pass the distance range in mm (100mm - 1600mm) and the angle name range in degree (-28*10 ~ 28*10)
        /// </summary>
        /// <param name="Distance">The distance range in mm (100mm - 1600mm)</param>
        /// <param name="Angle">The Angle range in degree (-28*10 ~ 28*10)</param>
        public void AddPos(double Distance, double Angle)
        {
            _cur_x = Angle;
            _cur_y = Distance;
            dtrack.Add(new Position(Distance, Angle));
            cPos = polar.ConverToPos2(Distance, Angle);
            Track.Add(cPos);
            // Trims one entry per call from both lists together; lowering Hangover below the
            // current count therefore doesn't shrink the history, it only stops it growing.
            if (Track.Count > hangover)
            {
                Track.RemoveAt(0);
                dtrack.RemoveAt(0);
            }
        }

        /// <summary>
        /// Clear the target`s trace 清除目标轨迹
        /// </summary>
        public void ClearTrack()
        {
            this.Track.Clear();
            dtrack.Clear();
            // Parks the dot at negative coordinates until the next AddPos.
            cPos = new Point(-50, -50);
        }

        /// <summary>
        ///Update the trace when the diagram scale changes 当雷达图（缩放比例更改时，更新目标轨迹）
        /// </summary>
        public void UpdateTrack()
        {
            // Leaves cPos at the newest point; with an empty history cPos is left unchanged.
            for (int i = 0; i < dtrack.Count; i++)
            {
                track[i] = polar.ConverToPos2(dtrack[i].Distance, dtrack[i].Angle);
                cPos = track[i];
            }
        }

        public void DrawTarget(Graphics g)
        {
            SolidBrush brush = new SolidBrush(colors[TarColor]);
            Pen pen = new Pen(brush, 2.0f);

            if (this.IsTrack)
            {//目标追踪
                // A trail needs at least two points, which DrawLines also requires.
                if (this.Track.Count > 1)
                {
                    // Any drawing exception is swallowed, so the current dot below is still
                    // painted.
                    try
                    {
                        Point[] sceenPoint = this.Track.ToArray();
                        switch (tracktype)
                        {
                            case TrackType.Lines:
                                g.DrawLines(pen, sceenPoint);
                                break;
                            case TrackType.Points:
                                for (int i = 0; i < sceenPoint.Length; i++)
                                {
                                    // Subtracting half the size centers each dot on its point:
                                    // size 8 at (100,50) fills from (96,46).
                                    g.FillEllipse(brush, sceenPoint[i].X - pointSize / 2, sceenPoint[i].Y - pointSize / 2, pointSize, pointSize);
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }

                }
            }

                // Drawn whether or not IsTrack is set: a dot of pointSize, then an inner dot of
                // diameter radius in the same color with alpha tr.
                g.FillEllipse(brush, new Rectangle(cPos.X - pointSize / 2, cPos.Y - pointSize / 2, pointSize, pointSize));
                SolidBrush bgBrush = new SolidBrush(Color.FromArgb(tr, brush.Color.R, brush.Color.G, brush.Color.B));
                g.FillEllipse(bgBrush, new Rectangle(cPos.X - radius / 2, cPos.Y - radius / 2, radius, radius));
            bgBrush.Dispose();
            brush.Dispose();
            pen.Dispose();
        }
    }

    /// <summary>
    /// Immutable distance/angle pair recorded by AddPos and replayed by UpdateTrack.
    /// </summary>
    class Position
    {
        double distance;
        double angle;

        public Position(double d, double a)
        {
            this.distance = d;
            this.angle = a;
        }

        public double Angle
        {
            get { return angle; }
        }

        public double Distance
        {
            get { return distance; }
        }

    }

}
