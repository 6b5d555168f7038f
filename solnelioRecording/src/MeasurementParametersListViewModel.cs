using System.Collections.Generic;
using System.Collections.ObjectModel;


namespace solnelio.Recording
{
    /// <summary>
    /// Diese Klasse listet eine leere Messparameter-Zeile auf.
    /// Gekapselt von einer ObservableCollection, um direkt auf aktuellen Daten zugreifen zu koennen.
    /// </summary>
    public class MeasurementParametersListViewModel : ObservableCollection<MeasurementParametersViewModel>
    {
        #region Singleton
        /// <summary>
        /// Statische Variable zur Speicherung der Basisinstanz
        /// </summary>
        private static MeasurementParametersListViewModel instance;

        /// <summary>
        /// Erstellt eine Singleton-Instanz
        /// </summary>
        public static MeasurementParametersListViewModel Current
        {
            get
            {
                // Lazy creation without a lock, like the list singleton; only safe when it is
                // first reached from one thread.
                if (instance == null)
                {
                    instance = new MeasurementParametersListViewModel();
                }
                return instance;
            }
        }

        #endregion
        #region Properties
        /// <summary>
        /// Die derzeit wahlgewaehlte Zeile
        /// </summary>
        public MeasurementParametersViewModel SelectedRow
        {
            get;
            set;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Die Methode fuegt eine leere Eintragung zur Liste hinzu.
        /// </summary>
        private void InitializeRows()
        {
            // Starts with exactly one empty row; because this is an ObservableCollection, later
            // Add and Remove calls raise change notifications for bound views.
            List<MeasurementParameters> listbasic = MeasurementParametersFactory.CreateTable(1);

            foreach (MeasurementParameters measurementParameterIndex in listbasic)
            {
                this.Add(new MeasurementParametersViewModel(measurementParameterIndex));
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Rows are added inside the constructor, before any handler can subscribe, so no change
        /// notification is raised for the initial row.
        /// </summary>
        public MeasurementParametersListViewModel() {
            InitializeRows();
        }
        #endregion
    }
}
