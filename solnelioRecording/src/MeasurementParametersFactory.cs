using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace solnelio.Recording
{
    /// <summary>
    /// Diese Klasse ist zum Erstellen von Objekten fuer die Klasse Messparametern verwendet.
    /// </summary>
    public static class MeasurementParametersFactory
    {

        /// <summary>
        /// Generiert einen MeasurementParameters-Objekt mit dem Standard-String-Werten
        /// </summary>
        /// <returns> Neuer MeasurementParameters-Objekt <see cref="MeasurementParameters"/> </returns>
        public static MeasurementParameters CreateRow()
        {
            // Every field is set to String.Empty rather than left null, so display bindings and
            // string operations on a fresh row never meet null.
            MeasurementParameters newRow = new MeasurementParameters()
            {
                Recall          = String.Empty,
                State           = String.Empty,
                Range           = String.Empty,
                Channel         = String.Empty,
                Frequency       = String.Empty,
                Mode            = String.Empty,
                Modulation      = String.Empty,
                Lnb             = String.Empty,
                Symbolrate      = String.Empty,
                RecMod          = String.Empty,
                SoundCarrier    = String.Empty
            };
            return newRow;
        }

        /// <summary>
        ///  Generiert eine Liste von MeasurementParameters-Objekten, deren Anzahl von uns selbst gesetzt wird.
        /// </summary>
        /// <param name="count"> Der Parameter zum Setzen der gewuenschte Anzahl von Klassenobjekten. </param>
        /// <returns> Liste von MeasurementParameters-Objekten<see cref="MeasurementParameters"/> </returns>
        public static List<MeasurementParameters> CreateTable(int count)
        {
            List<MeasurementParameters> list = new List<MeasurementParameters>();
            // A count of zero or a negative count gives an empty list; each row is a separate new
            // object, so editing one never changes another.
            for (int i = 0; i < count; i++)
            {
                list.Add(CreateRow());
            }
            
            return list;
        }
    }
}
