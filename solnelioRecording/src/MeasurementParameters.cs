/*
 * Holds one row of measurement settings as eleven string properties and can copy itself into a
 * new, independent instance. A row built with plain new has all properties null, while
 * MeasurementParametersFactory.CreateRow sets every property to an empty string.
 */
using System;

namespace solnelio.Recording
{
    /// <summary>
	/// Klasse die die Daten des Ramen-XML-Objekts enthaelt.
	/// </summary>
    public class MeasurementParameters : IDeepClonable<MeasurementParameters>
    {
        /// <summary>
        /// Recall-Nummer
        /// </summary>
        public string Recall
        {
            // These auto-properties do no validation, so any string is accepted, including null or
            // empty.
            get;
            set;
        }
        /// <summary>
        /// Messung-Zustand
        /// </summary>
        public string State
        {
            get;
            set;
        }
        /// <summary>
        /// Range
        /// </summary>
        public string Range
        {
            get;
            set;
        }
        /// <summary>
        /// Kanal
        /// </summary>
        public string Channel
        {
            get;
            set;
        }
        /// <summary>
        /// Frequenz
        /// </summary>
        public string Frequency
        {
            get;
            set;
        }
        /// <summary>
        /// Messung-Modus
        /// </summary>
        public string Mode
        {
            get;
            set;
        }
        /// <summary>
        /// Modulation
        /// </summary>
        public string Modulation
        {
            get;
            set;
        }
        /// <summary>
        /// L.N.B
        /// </summary>
        public string Lnb
        {
            get;
            set;
        }
        /// <summary>
        /// Symbol Rate
        /// </summary>
        public string Symbolrate
        {
            get;
            set;
        }
        /// <summary>
        /// Aufzeichnung-Modulation
        /// </summary>
        public string RecMod
        {
            get;
            set;
        }
        /// <summary>
        /// Tonkanal
        /// </summary>
        public string SoundCarrier
        {
            get;
            set;
        }

        
        /// <summary>
        /// Copies each of the eleven properties into a new object. Sharing the string references is
        /// enough for a deep copy because strings are immutable, so later changes to either object
        /// leave the other unchanged.
        /// </summary>
        public MeasurementParameters  CreateClone()
        {

           // Null properties stay null in the clone. Any property added to the class must also be
           // listed here, or the clone leaves it unset.
           MeasurementParameters obj = new MeasurementParameters()
           {
               Recall = this.Recall,
               State = this.State,
               Range = this.Range,
               Channel = this.Channel,
               Frequency = this.Frequency,
               Mode = this.Mode,
               Modulation = this.Modulation,
               Lnb = this.Lnb,
               Symbolrate = this.Symbolrate,
               RecMod = this.RecMod,
               SoundCarrier = this.SoundCarrier
           };
            return obj;
        }

    }
}
