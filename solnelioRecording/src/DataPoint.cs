/*
 * A single point that pairs a timestamp X with a numeric Y. CreateClone returns a new point with
 * both values copied, which is a full copy because DateTime and double are value types.
 */
using System;

namespace solnelio.Recording
{
    public class DataPoint : IDeepClonable<DataPoint>
    {
        #region Fields
        public DateTime dataPointDateX
        {
            get;
            set;
        }

        public double dataPointY
        {
            get;
            set;
        }
        #endregion Fields

        #region Clone
        public DataPoint CreateClone()
        {
            DataPoint point = new DataPoint()
            {
                dataPointDateX = this.dataPointDateX,
                dataPointY = this.dataPointY
            };

            return point;
        }
        #endregion Clone
    }
}
