/*
 * Checks the drawing model: lane geometry from the road size, car motion relative to the radar,
 * and how targets map from polar readings to pixels.
 */
using System.Drawing;
using Xunit;

namespace ETC79GHz.Tests
{
    public class ViewTests
    {
        [Fact]
        public void InitRoadBuildsOneLaneOverTheRoad()
        {
            Road road = new Road(3.5, 800, 400);
            Lane lane = Assert.Single(road.LstLanes);
            Assert.Equal(1, lane.Number);
            Assert.Equal(new Point(50, 100), lane.Origin);
            // Width 200 is half the 400 px height, and origin 50 with length 700 leaves 50 px at
            // each end of the 800 px road.
            Assert.Equal(200, lane.Width);
            Assert.Equal(700, lane.Length);
        }

        [Fact]
        public void CarsStartAtTheirRangeAndStopTwoCarLengthsPastTheRadar()
        {
            // 57.14 px per metre; the radar stands at x 389 (pole at 400, rod on the right).
            using (Bitmap bmp = new Bitmap(800, 400))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                foreach (bool direct in new[] { true, false })
                {
                    Road road = new Road(3.5, 800, 400);
                    road.Direct = direct;
                    Car car = new Car(40, 5, 25);
                    road.AddCar(car);
                    // 286 px is 5 m at 57.14 px per metre, measured to either side of the radar.
                    Assert.Equal(new Point(direct ? 389 + 286 : 389 - 286, 180), car.Position);
                    road.DrawCar(g);
                    // One DrawCar step moves the car 3 px toward the radar: 675 becomes 672, and
                    // 103 becomes 106.
                    Assert.Equal(direct ? 672 : 106, car.Position.X);
                    for (int i = 0; i < 300; i++)
                        road.DrawCar(g);
                    int stop = direct ? 389 - 2 * 100 : 389 + 2 * 100;
                    // The ±3 px tolerance allows for the 3 px step overshooting the stop point.
                    Assert.InRange(car.Position.X, stop - 3, stop + 3);
                }
            }
        }

        [Fact]
        public void TargetPositionsFollowThePolarConversions()
        {
            PolarDiagram polar = new PolarDiagram(new Point(200, 200), 100, 2.0);
            Target t = new Target(polar);
            t.AddPos(1000, 300);
            // 1000 and 300 map to 1.0 and 30°. That gives 50 px on a 2.0 range over 100 px, so x =
            // 200 + 25 and y = 200 − 43.3, about 157.
            Assert.Equal(new Point(225, 157), t.CPos);
            Assert.Equal(polar.ConverToPos(1.0, 30), t.CPos);
            t.AddPos(2000, -900);
            // 2000 and -900 give the full 100 px radius at -90°, which lands straight left of the
            // centre.
            Assert.Equal(new Point(100, 200), t.CPos);
            t.UpdateTrack();
            Assert.Equal(new[] { new Point(225, 157), new Point(100, 200) }, t.Track);

            Target placed = new Target(polar, 1.0, 30);
            using (Bitmap bmp = new Bitmap(400, 400))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                placed.DrawTarget(g);
                // Drawing a target paints its CPos pixel LightSkyBlue.
                Assert.Equal(Color.LightSkyBlue.ToArgb(), bmp.GetPixel(225, 157).ToArgb());
            }
        }
    }
}
