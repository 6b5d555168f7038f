/*
 * Builds DataPoint objects. CreatePoint sets X and Y from its arguments, and CreateSerie returns a
 * new empty list on each call, so lists from separate calls never share points.
 */
using System;
using System.Collections.Generic;

namespace solnelio.Recording
{
    public static class DataPointModelFactory
    {
        #region Create Methods
        public static DataPoint CreatePoint(DateTime x, double y)
        {
            DataPoint point = new DataPoint()
            {
                dataPointDateX = x,
                dataPointY = y
            };

            return point;
        }

        public static List<DataPoint> CreateSerie()
        {
            List<DataPoint> points = new List<DataPoint>();
            return points;
        }
        #endregion Create methods
    }
}
