/*
 * Holds an observable list of point view models, filled at construction by wrapping each DataPoint
 * from DataPointModelFactory.CreateSerie. That call returns an empty list, so a new collection
 * starts empty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using solnelio.Recording;

namespace solnelio.Recording
{
    public class DataPointListViewModel : ObservableCollection<DataPointViewModel>
    {
        #region Fields
        private DataPointListViewModel instance;
        #endregion Fields

        #region Properties
        public DataPointListViewModel Current
        {
            get
            {
                if (instance == null)
                {
                    // Created lazily on first read and kept per object. Reset acts on this
                    // instance, not on the collection it is called on.
                    instance = new DataPointListViewModel();
                }
                return instance;
            }
        }
        public void Reset()
        {
            if (instance != null)
            {
                instance.Clear();
            }
        }

        // TriggerProperty
        public DataPointViewModel SelectedPoint
        {
            get;
            set;
        }
        #endregion Properties

        #region Constructor
        public DataPointListViewModel()
        {
            InitializePoints();
        }
        #endregion Constructor

        #region Methodes
        private void InitializePoints()
        {
            List<DataPoint> points = DataPointModelFactory.CreateSerie();
            
                // Each model point is wrapped in turn, so the list order follows the order of the
                // series.
                foreach (DataPoint point in points)
                {
                    this.Add(new DataPointViewModel(point));
                }
        }
        #endregion Methodes
    }
}
