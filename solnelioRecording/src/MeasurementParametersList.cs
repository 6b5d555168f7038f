using System.Collections.Generic;
using System.Windows.Forms;

namespace solnelio.Recording
{
    /// <summary>
	/// Diese Klasse listet die Messparameter-Zeilen auf, die zur Liste hinzugefuegt werden.
  	/// </summary>
    public class MeasurementParametersList : List<MeasurementParametersViewModel>
    {
        #region Singleton
        /// <summary>
        /// Statische Variable zur Speicherung der Basisinstanz
        /// </summary>
        private static MeasurementParametersList instance;
        
        /// <summary>
        /// Erstellt eine Singleton-Instanz
        /// </summary>
        public static MeasurementParametersList Current
        {
            get
            {
                // Lazy creation without a lock: two threads reaching this check at once could each
                // build an instance. It is only safe when called from a single thread, such as the
                // UI thread.
                if (instance == null)
                {
                    instance = new MeasurementParametersList();
                }
                return instance;
            }
        }

        #endregion
        #region Attributes
        /// <summary>
        /// Konstante fuer die Anzahl der Recalls
        /// </summary>
        private const int TOTALRECALLAMOUNT = 5;
        #endregion

        #region Properties
        /// <summary>
        /// Die derzeit wahlgewaehlte Zeile.
        /// </summary>
        public MeasurementParametersViewModel SelectedRow
        {
            get;
            set;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Die Methode fuegt die Elemente zur Liste hinzu.
        /// </summary>
        private void InitializeRows()
        {
            // The list always starts with TOTALRECALLAMOUNT rows, here five, one for each recall
            // slot, and each row wraps its own fresh empty parameter object.
            List<MeasurementParameters> listbasic = MeasurementParametersFactory.CreateTable(TOTALRECALLAMOUNT);

            foreach (MeasurementParameters measurementParameterIndex in listbasic)
            {
                this.Add(new MeasurementParametersViewModel(measurementParameterIndex));
            }
        }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Being public, the constructor also allows extra instances beside Current, and each of
        /// them builds its own five rows.
        /// </summary>
        public MeasurementParametersList() {
            InitializeRows();
        }
        #endregion
    }
}
