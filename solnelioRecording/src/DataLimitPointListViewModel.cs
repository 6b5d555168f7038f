/*
 * Holds an observable list of point view models used as limit points. The points come from
 * DataPointModelFactory.CreateSerie, and UpdateLimitPoints overwrites every Y with a single limit
 * value.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using solnelio.Recording;

namespace solnelio.Recording
{
    public class DataLimitPointListViewModel : ObservableCollection<DataPointViewModel>
    {
        #region Fields
        public const double DEFAULTLIMIT = 0.0;

        private DataLimitPointListViewModel instance;
        #endregion Fields

        #region Properties
        public DataLimitPointListViewModel Current
        {
            get
            {
                if (instance == null)
                {
                    // Built lazily on first read. Each object keeps its own instance field, so
                    // Current on another object is a separate list.
                    instance = new DataLimitPointListViewModel(DEFAULTLIMIT);
                }
                return instance;
            }
        }

        // TriggerProperty
        public DataPointViewModel SelectedLimitPoint
        {
            get;
            set;
        }
        #endregion Properties

        #region Constructor
        public DataLimitPointListViewModel(double limit)
        {
            InitializeLimitPoints(limit);
        }
        #endregion Constructor

        #region Methodes
        private void InitializeLimitPoints(double limit)
        {
            List<DataPoint> points = DataPointModelFactory.CreateSerie();

            foreach (DataPoint point in points)
            {
                this.Add(new DataPointViewModel(point));
            }
        }

        /// <summary>
        /// Clears the list created through Current, not this collection. If Current was never read,
        /// nothing happens.
        /// </summary>
        public void Reset()
        {
            if (instance != null)
            {
                instance.Clear();
            }
        }

        /// <summary>
        /// Example: limit 5.0 sets DataPointY of every point to 5.0, giving a flat line. An empty
        /// list is left unchanged.
        /// </summary>
        public void UpdateLimitPoints(double limit)
        {
            foreach (DataPointViewModel point in this)
            {
                point.DataPointY = limit;
            }
        }
        #endregion Methodes
    }
}
