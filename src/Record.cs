/*
 * Holds one record: a number fixed at construction plus a distance, lane and speed that can be
 * changed later.
 */
namespace ETC79GHz
{
    class Record
    {
        /// <summary>
        /// Read-only after construction.
        /// </summary>
        private int number;

        public int Number
        {
            get { return number; }
        }

        private int distance;

        public int Distance
        {
            get { return distance; }
            set { distance = value; }
        }
        private int lane;

        public int Lane
        {
            get { return lane; }
            set { lane = value; }
        }
        private float speed;

        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        /// <summary>
        /// Stores all four values as given, with no range checks.
        /// </summary>
        public Record(int number, int distance, int lane, float speed)
        {
            this.number = number;
            this.distance = distance;
            this.lane = lane;
            this.speed = speed;
        }
    }
}
