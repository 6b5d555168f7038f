using System;
using System.Collections.Generic;

namespace solnelio.ChaTabElements {
	/// <summary>
	/// Basiskalsse für Alle Kalsse zur Datapresentation.
	/// Ist Generisch gehalten, damit alle Datentypen verwendet weerden können.
	/// </summary>
	public abstract class DefaultChaTabValue<T> where T:IComparable<T> {

		#region Eigene Variablen
		//Daten
		private T amaValue;
		/// <summary>
		/// These bounds belong to each instance; a constructor call with limits affects only the
		/// object being built.
		/// </summary>
		private T amaMinVal;
		private T amaMaxVal;
		#endregion

		#region Konstruktoren
		public DefaultChaTabValue() {
			amaValue = default(T);
		}

		/// <summary>
		/// The limits must be set before rangeChecked runs, because it compares against the
		/// fields.
		/// </summary>
		public DefaultChaTabValue(T val, T min, T max) {
			this.amaMinVal = min;
			this.amaMaxVal = max;

			amaValue = rangeChecked (val);
		}
		#endregion

		#region Statische Methoden
		/// <summary>
		/// Baue Daten aus variablen parameterlisten auf.
		/// </summary>
		/// <returns>
		/// Die Liste an Daten wird zurückgegeben.
		/// </returns>
		/// <param name='data'>
		/// Variable Parameterliste die nach String Typ zurückgegeben wird.
		/// </param>
		public static List<string> BuildValues (params string[] data) {
			List<string> list = new List<string> ();
			for (int i = 0; i < data.Length; i++) {
				list.Add (data [i]);
			}
			return list;
		}
		
		private T rangeChecked(T v) {
			// Both ends are inclusive: a value equal to min or max is accepted.
			if(v.CompareTo(amaMinVal) < 0 || v.CompareTo(amaMaxVal) > 0) {
				throw new ArgumentOutOfRangeException ("ChaTabValue");
			}

			return v;
		}
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Liest und setzt den Wert der Klasse. Bei setzen des Wertes werden Überprüfungen durchgeführt.
		/// </summary>
		/// <value>
		/// Angefragter Wert.
		/// </value>
		public T AmaValue {
			get {
				return this.amaValue;
			}

			set {
				// Every later assignment is checked against this object's own bounds.
				amaValue = rangeChecked (value);
			}
		}

		/// <summary>
		/// Liest und Set den Minimumwert des Datentypes. (Überprüfung fehlt. Es kann z.b. ein Max Wert unter einem eingestelltem Minimumwert gesetzt werden!!!)
		/// </summary>
		/// <value>
		/// Der Minimum Wert. Pro Objekt gesetzt.
		/// </value>
		public T AmaMinVal {
			get {
				return amaMinVal;
			}

			set {
				amaMinVal = value;
			}
		}

		/// <summary>
		/// Liest und Set den Maximumwert des Datentypes. (Überprüfung fehlt. Es kann z.b. ein Min Wert über einem eingestelltem Maximumwert gesetzt werden!!!)
		/// </summary>
		/// <value>
		/// Der Max Wert. Pro Objekt gesetzt.
		/// </value>
		public T AmaMaxVal {
			get {
				return amaMaxVal;
			}

			set {
				amaMaxVal = value;
			}
		}
		#endregion

		#region Fehlermeldungen
		/// <summary>
		/// Always throws; callers' following return statements are never reached.
		/// </summary>
		public static void valueError(float value, float min, float max, string unit) {
			string message = "";
			message = ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoValidValueSize1") + 
				min.ToString() + 
				unit + 
				ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoValidValueSize2") + 
				max.ToString() + 
				unit + 
				ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoValidValueSize3") +
				value.ToString() +
				unit +
				".";
			throw new ArgumentException (message);
		}

		/// <summary>
		/// Always throws. All three numbers are shown with the centre-frequency unit, so they are
		/// expected in that unit.
		/// </summary>
		public static void bandwidthError(float bandwidth, float centerfreq, float pictcarr) {
			string message = "";
			message = ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NotWithinBW1") + 
				centerfreq.ToString() + 
				ChaTabCenterFrequency.DEFAULTUNIT.ToString() + 
				ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NotWithinBW2") + 
				pictcarr.ToString() + 
				ChaTabCenterFrequency.DEFAULTUNIT.ToString() + 
				ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NotWithinBW3") +
				bandwidth.ToString() +
				ChaTabCenterFrequency.DEFAULTUNIT.ToString() +
				ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NotWithinBW4");
			throw new ArgumentException (message);
		}
		#endregion
	}
}
