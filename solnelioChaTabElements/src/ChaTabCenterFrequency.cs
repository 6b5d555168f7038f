using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace solnelio.ChaTabElements {
	#region Center Frequency
	/// <summary>
	/// Klasse zur Darstellung einer Mittenfrequenz eines Kanals.
	/// </summary>
	public class ChaTabCenterFrequency:DefaultChaTabValue<float> {

		#region Eigene Variablen
		/// <summary>
		/// Einheiten der Frequenzen in welchen die Mittenfrequenzen eingestellt werden können
		/// </summary>
		public static string[] FreqUnits = new string[] {"kHz","MHz","GHz"};
		/// <summary>
		/// The names must match the FreqUnits strings exactly, because GetMhzValue compares amaUnit
		/// with the enum names.
		/// </summary>
		public enum FreqUnitsE {
			kHz,
			MHz,
			GHz
		};

		//Defaultwerte
		public const int FREQMINDEFAULT = 0;
		/// <summary>
		/// These limits apply to the raw number in whatever unit was typed, e.g. 867250 kHz; the
		/// MHz range FREQMIN to FREQMAX is checked separately in ValidateInput.
		/// </summary>
		public const int FREQMAXDEFAULT = 867250;
		public const int FREQDEFAULT	= 2;
		public const string DEFAULTUNIT = "MHz";

		//zulässige Werte
		public const float FREQMIN = 44.75f;
		public const float FREQMAX = 1214.25f;

		//Einheit des Wertes
		private string amaUnit;
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Case is normalised only for the letters of the unit names, so "mhz" becomes "MHz". Input
		/// without a known unit must consist only of digits, unit letters, comma and dot, and is
		/// then taken as MHz.
		/// </summary>
		public ChaTabCenterFrequency(string freq) : base(FREQDEFAULT, FREQMINDEFAULT, FREQMAXDEFAULT) {
			freq = freq.Trim ();
			freq = freq.Replace ("K", "k");
			freq = freq.Replace ("m", "M");
			freq = freq.Replace ("g", "G");
			freq = freq.Replace ("h", "H");
			freq = freq.Replace ("Z", "z");

			if(!freq.Contains(FreqUnits [0]) && !freq.Contains(FreqUnits [1]) && !freq.Contains(FreqUnits [2])){
				Regex myReg = new Regex ("([^0-9kMGHz,.])");
				if(myReg.IsMatch(freq)) {
					throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoSpecialChar"));
				}

				freq = freq + DEFAULTUNIT.ToString();
			}

			int i = 0;

			// The first unit found wins, in the order kHz, MHz, GHz.
			for(; i<FreqUnits.Length; i++) {
				if(freq.Contains(FreqUnits[i])) {
					break;
				}
			}

			if(i == FreqUnits.Length) {
				throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") + ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
			}

			AmaUnit = FreqUnits [i];

			int j = freq.IndexOf (FreqUnits [i]);

			string tempString;
			float tempFloatVal;
			// Everything before the unit is taken as the number; text after the unit is ignored.
			tempString = freq.Substring(0, j);
			// Formatting a string argument with "{0:N}" leaves it unchanged; the format only
			// applies to numeric arguments.
			tempString = string.Format ("{0:N}", tempString);

			// If the text already uses the culture's decimal separator, it is parsed as is.
			// Otherwise the other of comma and dot is swapped in. This holds only where the
			// culture uses one of these two separators.
			if(tempString.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
				tempFloatVal = float.Parse (tempString);
			}
			else if(tempString.Contains(",")) {
				tempString = tempString.Replace (",", ".");
				tempFloatVal = float.Parse (tempString);
			}
			else {
				tempString = tempString.Replace (".", ",");
				tempFloatVal = float.Parse (tempString);
			}	

			// Rounds to the nearest 0.05 with halves away from zero, e.g. 100.12 gives 2002.4,
			// which rounds to 2002, then 2002 / 20 = 100.10; 100.125 gives 100.15. The decimal
			// cast makes the rounding exact.
			tempFloatVal = (float) Math.Round ((decimal) tempFloatVal * 20, 0, MidpointRounding.AwayFromZero) / 20;

			// Goes through the range check against FREQMINDEFAULT and FREQMAXDEFAULT, so negative
			// values or values above 867250 throw ArgumentOutOfRangeException.
			AmaValue = tempFloatVal;
		}
		#endregion

		#region Setter Methoden
		/// <summary>
		/// Prüft die übergebene Einheit auf korrektheit.
		/// </summary>
		/// <returns>
		/// Ist korrekte Einheit wird sie zurückgegeben.
		/// </returns>
		/// <param name='u'>
		/// Übergebene Einheit.
		/// </param>
		private static string unitValidChecked(string u) {
			// An empty unit is rejected before trimming, but a whitespace-only unit is not; after
			// trimming it gets the default unit.
			if (u.Equals ("")) {
				throw new ArgumentOutOfRangeException(ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NotValidValueFor") + ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
			}

			u = u.Trim ();
			u = u.Replace ("K", "k");
			u = u.Replace ("m", "M");
			u = u.Replace ("g", "G");
			u = u.Replace ("h", "H");
			u = u.Replace ("Z", "z");

			if(!u.Contains(FreqUnits [0]) && !u.Contains(FreqUnits [1]) && !u.Contains(FreqUnits [2])){
				Regex myReg = new Regex ("([^0-9kMGHz,.])");
					if(myReg.IsMatch(u)) {
						throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoSpecialChar"));
					}

				// A value with no unit resolves to MHz, so AmaUnit never stays empty after a
				// successful set.
				u = u + DEFAULTUNIT.ToString ();
			}

			int i = 0;
			
			for(; i<FreqUnits.Length; i++) {
				if(u.Contains(FreqUnits[i])) {
					break;
				}
			}

			if(i == FreqUnits.Length) {
				throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") + ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
			}

			return FreqUnits [i];
		}
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Liest und setzt Die Einheit von einer Mittenfrequeqnz. Bei setzen des Wertes werden Überprüfungen durchgeführt.
		/// </summary>
		/// <value>
		/// Gibt die Einheit (Vgl.: FreqUnits) der Mittenfrequenz zurück.
		/// </value>
		public string AmaUnit {
			get {
				return amaUnit;
			}

			set {
				amaUnit = unitValidChecked (value);
			}
		}
		#endregion

		#region Statische Methoden

		#region Nützliche Methoden
		/// <summary>
		/// Gibt den Wert konvertiert auf MHZ wieder.
		/// </summary>
		/// <returns>
		/// Gibt einen MHz Wert zurück.
		/// </returns>
		/// <param name='freq'>
		/// Frequenz.
		/// </param>
		public static float GetMhzValue (ChaTabCenterFrequency freq) {
			// Conversion to MHz. A unit not in the list gives 0, which then fails the range check.
			if (freq.amaUnit.Equals (FreqUnitsE.kHz.ToString ())){
				// Evaluated as (AmaValue * 1) / 1000 in float, e.g. 55250 kHz gives 55.25 MHz.
				return freq.AmaValue * 1/1000;
			}

			if (freq.amaUnit.Equals (FreqUnitsE.MHz.ToString ())){
				return freq.AmaValue;
			}

			if (freq.amaUnit.Equals (FreqUnitsE.GHz.ToString ())){
				return freq.AmaValue * 1000;
			}

			return 0;
		}
	
		/// <summary>
		/// Extrahiert den Floatwert aus einem String "00.00MHz". Sonst Wert 0. (kann this.AmaValue nicht nehmen da im String auch ein DEFAULTUNIT ist --> Float kann keine G,K,etc... parsen.
		/// </summary>
		/// <returns>
		/// Der Float Wert.
		/// </returns>
		/// <param name='freq'>
		/// String Wert aus DataGrid.
		/// </param>
		public static float GetValueFromString (string freq) {
			// Only an "MHz" suffix is recognised; values in kHz or GHz, or without a unit, return
			// 0.
			int i = freq.IndexOf( DEFAULTUNIT);
			if(i != -1) {
				freq = freq.Substring(0, i);
			}
			else {
				return 0;
			}

			float tempFloat;
			if (freq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
				tempFloat = float.Parse (freq);
			}
			else if(freq.Contains(",")) {
				freq = freq.Replace (",", ".");
				tempFloat = float.Parse (freq);
			}
			else {
				freq = freq.Replace (".", ",");
				tempFloat = float.Parse (freq);
			}	



			return tempFloat;
		}
		#endregion

		#region Validierungen
		/// <summary>
		/// Statische Methode um die Eingabe zu validieren.
		/// </summary>
		/// <returns>
		/// ist valider Wert = true, valider Wert = false.
		/// </returns>
		/// <param name='freq'>
		/// Name, bzw. Eingabe aus TextBox.
		/// </param>
		public static bool ValidateInput (string freq) {
			return ValidateInput (freq, "", "", "");
		}

		public static bool ValidateInput (string freq, string pictcarr) {
			return ValidateInput (freq, pictcarr, "", "");
		}

		public static bool ValidateInput (string freq, string pictcarr, string bandwidth) {
			return ValidateInput (freq, pictcarr, bandwidth, "");
		}

		/// <summary>
		/// An empty string for any optional argument skips its check. A broken rule throws an
		/// ArgumentException rather than returning false.
		/// </summary>
		public static bool ValidateInput (string freq, string pictcarr, string bandwidth, string lastrowcenterfreq) {
			freq = freq.Trim ();
			freq = freq.Replace ("K", "k");
			freq = freq.Replace ("m", "M");
			freq = freq.Replace ("g", "G");
			freq = freq.Replace ("h", "H");
			freq = freq.Replace ("Z", "z");

			// This first pass allows any letter so that unit text can be in the string; the
			// stricter pass below applies only when no unit was found.
			Regex myReg = new Regex ("([^0-9a-zA-Z,.])");
			if(myReg.IsMatch(freq)) {
				throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoSpecialChar"));
			}

			if(!freq.Contains(FreqUnits [0]) && !freq.Contains(FreqUnits [1]) && !freq.Contains(FreqUnits [2])){
				myReg = new Regex ("([^0-9kMGHz,.])");
				if(myReg.IsMatch(freq)) {
					throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoSpecialChar"));
				}

				freq = freq + DEFAULTUNIT.ToString();
			}

			int i = 0;

			for(; i<FreqUnits.Length; i++) {
				if(freq.Contains(FreqUnits[i])) {
					break;
				}
			}

			if(i == FreqUnits.Length) {
				throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") + ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
			}


			ChaTabCenterFrequency temp = new ChaTabCenterFrequency (freq);

			float tempVal = GetMhzValue (temp);

			// The range is checked in MHz, e.g. 0.5 GHz becomes 500 MHz and passes, while 40 MHz
			// is below 44.75 and fails.
			if(!(tempVal >= FREQMIN && tempVal <= FREQMAX)) {
				valueError (tempVal, FREQMIN, FREQMAX, DEFAULTUNIT.ToString());
				return false;
			}

			if(!lastrowcenterfreq.Equals ("")) {
				ChaTabCenterFrequency temp2 = new ChaTabCenterFrequency(lastrowcenterfreq);
				
				// This compares the previous row's raw value with the new value in MHz, so the
				// rising order holds only when the previous row was entered in MHz. An equal value
				// counts as rising.
				if(temp2.AmaValue > tempVal) {
					risingFrequError ();
					return false;
				}
			}

			if(!pictcarr.Equals ("")) {
				ChaTabPictureCarrier tempPicCarr = new ChaTabPictureCarrier (pictcarr);
	
				if(!bandwidth.Equals ("")) {
					ChaTabChannelBandwidth tempBW = new ChaTabChannelBandwidth (bandwidth);

					// The distance between centre frequency and picture carrier may not exceed the
					// channel bandwidth, e.g. 474 MHz and 470.25 MHz differ by 3.75, which passes
					// with 8 MHz.
					if (Math.Abs (tempVal - tempPicCarr.AmaValue) > tempBW.AmaValue) {
						bandwidthError (tempBW.AmaValue, tempVal, tempPicCarr.AmaValue);
						return false;
					}
					return true;
				} else {
					// Without a bandwidth, 192 is used as the upper limit for the distance.
					if(Math.Abs(tempVal - tempPicCarr.AmaValue) > 192) {
						bandwidthError (192, tempVal, tempPicCarr.AmaValue);
						return false;
					}
					return true;
				}
			}

			return true;
		}

		public static void risingFrequError() {
			throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoRisingFrequs"));
		}
	
		#endregion

		#region Nützliche Methoden
		public static string NextRowTextSuggestion (string freq, float bandwidth) {
			// Assumes the string ends in a three-character unit such as "MHz"; a string shorter
			// than that throws before the try block and is not caught.
			string valueString = freq.Substring (0, freq.Length-DEFAULTUNIT.ToString().Length);

			try {
				float value = 0;

				valueString = string.Format ("{0:N}", valueString);

				if(valueString.Contains (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString ())) {
					value = float.Parse (valueString);
				}
				else if(valueString.Contains (",")) {
					valueString = valueString.Replace (",", ".");
					value = float.Parse (valueString);
				}
				else {
					valueString = valueString.Replace (".", ",");
					value = float.Parse (valueString);
				}
					
				// Adds one bandwidth to the previous value, e.g. "474.00MHz" with 8 gives
				// "482.00MHz". The unit is not checked, so "474kHz" still gives a MHz result.
				value += bandwidth;

				// "F2" uses the current culture, so the separator may be a comma; ToChannelTabVal
				// later turns it back into a dot.
				return string.Format ("{0:F2}", value) + DEFAULTUNIT.ToString();
			} catch {
				return freq;
			}
		}

		/// <summary>
		/// Wert ohne Einheit, mit Punkt als Dezimaltrenner.
		/// </summary>
		public static string ToChannelTabVal (string tablestring) {
			tablestring = tablestring.Replace (",", ".");
			// Assumes the string ends in "MHz"; a shorter string throws.
			return tablestring.Substring (0, tablestring.Length - DEFAULTUNIT.ToString ().Length);
		}

		/// <summary>
		/// The input is a bare number without unit. It is rounded to 0.05 and shown with two
		/// decimals and MHz, e.g. "55.26" gives "55.25MHz". If parsing fails, the text is returned
		/// with MHz appended, unchanged otherwise.
		/// </summary>
		public static string TableElement (string freq) {
			try {
				float tempFloatVal;
				if(freq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
					tempFloatVal = float.Parse (freq);
				}
				else if(freq.Contains(",")) {
					freq = freq.Replace (",", ".");
					tempFloatVal = float.Parse (freq);
				}
				else {
					freq = freq.Replace (".", ",");
					tempFloatVal = float.Parse (freq);
				}	
				
				tempFloatVal = (float) Math.Round ((decimal) tempFloatVal*20, 0, MidpointRounding.AwayFromZero) / 20;

				freq = string.Format("{0:F2}", tempFloatVal);

				return freq + FreqUnitsE.MHz.ToString();
			} catch {
				return freq+FreqUnitsE.MHz.ToString ();
			}
		}
		#endregion

		#endregion
	}
	#endregion


	#region Picture Carrier
	/// <summary>
	/// Klasse zur Darstellung einer Bildträgerfrequenz eines Kanals.
	/// </summary>
	public class ChaTabPictureCarrier:DefaultChaTabValue<float> {
		
		#region Eigene Variablen
		/// <summary>
		/// Einheiten der Frequenzen in welchen die Mittenfrequenzen eingestellt werden können
		/// </summary>
		public static string[] FreqUnits = new string[] {"kHz","MHz","GHz"};
		public enum FreqUnitsE {
			kHz,
			MHz,
			GHz
		};

		//Defaultwerte
		public const int FREQMINDEFAULT = 0;
		public const int FREQMAXDEFAULT = 867250;
		public const int FREQDEFAULT	= 2;
		public const string DEFAULTUNIT = "MHz";

		//zulässige Werte
		public const float FREQMIN = 44.75f;
		public const float FREQMAX = 1214.25f;

		//Einheit des Wertes
		private string amaUnit;
		#endregion

		#region Konstruktoren
		/// <summary>
		/// This is the same parsing as in ChaTabCenterFrequency, and the two copies have to be
		/// changed together. It also resets the shared static bounds of
		/// DefaultChaTabValue&lt;float&gt;.
		/// </summary>
		public ChaTabPictureCarrier(string freq) : base(FREQDEFAULT, FREQMINDEFAULT, FREQMAXDEFAULT) {
			freq = freq.Trim ();
			freq = freq.Replace ("K", "k");
			freq = freq.Replace ("m", "M");
			freq = freq.Replace ("g", "G");
			freq = freq.Replace ("h", "H");
			freq = freq.Replace ("Z", "z");

			if(!freq.Contains(FreqUnits [0]) && !freq.Contains(FreqUnits [1]) && !freq.Contains(FreqUnits [2])){
				Regex myReg = new Regex ("([^0-9kMGHz,.])");
				if(myReg.IsMatch(freq)) {
					throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoSpecialChar"));
				}
				
				freq = freq + DEFAULTUNIT.ToString();
			}

			int i = 0;
			
			for(; i<FreqUnits.Length; i++) {
				if(freq.Contains(FreqUnits[i])) {
					break;
				}
			}

			if(i == FreqUnits.Length) {
				throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") + ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
			}

			AmaUnit = FreqUnits [i];

			int j = freq.IndexOf (FreqUnits [i]);

			string tempString;
			float tempFloatVal;
			tempString = freq.Substring(0, j);
			tempString = string.Format ("{0:N}", tempString);

			if(tempString.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
				tempFloatVal = float.Parse (tempString);
			}
			else if(tempString.Contains(",")) {
				tempString = tempString.Replace (",", ".");
				tempFloatVal = float.Parse (tempString);
			}
			else {
				tempString = tempString.Replace (".", ",");
				tempFloatVal = float.Parse (tempString);
			}	
			
			// Rounds to the nearest 0.05, e.g. 175.26 gives 175.25.
			tempFloatVal = (float) Math.Round ((decimal) tempFloatVal * 20, 0, MidpointRounding.AwayFromZero) / 20;

			AmaValue = tempFloatVal;
		}
		#endregion

		#region Setter Methoden
		/// <summary>
		/// Prüft die übergebene Einheit auf korrektheit.
		/// </summary>
		/// <returns>
		/// Ist korrekte Einheit wird sie zurückgegeben.
		/// </returns>
		/// <param name='u'>
		/// Übergebene Einheit.
		/// </param>
		private static string unitValidChecked(string u) {
			if (u.Equals ("")) {
				throw new ArgumentOutOfRangeException(ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NotValidValueFor") + ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
			}

			u = u.Trim ();
			u = u.Replace ("K", "k");
			u = u.Replace ("m", "M");
			u = u.Replace ("g", "G");
			u = u.Replace ("h", "H");
			u = u.Replace ("Z", "z");

			if(!u.Contains(FreqUnits [0]) && !u.Contains(FreqUnits [1]) && !u.Contains(FreqUnits [2])){
				Regex myReg = new Regex ("([^0-9kMGHz,.])");
				if(myReg.IsMatch(u)) {
					throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoSpecialChar"));
				}
				
				u = u + DEFAULTUNIT.ToString ();
			}

			int i = 0;
			
			for(; i<FreqUnits.Length; i++) {
				if(u.Contains(FreqUnits[i])) {
					break;
				}
			}

			if(i == FreqUnits.Length) {
				throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") + ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
			}

			return FreqUnits [i];
		}
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Liest und setzt Die Einheit von einer Bildträgerfrequeqnz. Bei setzen des Wertes werden Überprüfungen durchgeführt.
		/// </summary>
		/// <value>
		/// Gibt die Einheit (Vgl.: FreqUnits) der Bildträgerfrequeqnz zurück.
		/// </value>
		public string AmaUnit {
			get {
				return amaUnit;
			}
			
			set {
				amaUnit = unitValidChecked (value);
			}
		}
		#endregion

		#region Statische Methoden

		#region Nützliche Methoden
		/// <summary>
		/// Gibt den Wert konvertiert auf MHZ wieder.
		/// </summary>
		/// <returns>
		/// Gibt einen MHz Wert zurück.
		/// </returns>
		/// <param name='freq'>
		/// Frequenz.
		/// </param>
		public static float GetMhzValue (ChaTabPictureCarrier freq) {
			if (freq.amaUnit.Equals (FreqUnitsE.kHz.ToString ())){
				return freq.AmaValue * 1/1000;
			}
			
			if (freq.amaUnit.Equals (FreqUnitsE.MHz.ToString ())){
				return freq.AmaValue;
			}
			
			if (freq.amaUnit.Equals (FreqUnitsE.GHz.ToString ())){
				return freq.AmaValue * 1000;
			}
			
			return 0;
		}
		#endregion

		#region Validierungen
		/// <summary>
		/// Statische Methode um die Eingabe zu validieren.
		/// </summary>
		/// <returns>
		/// ist valider Wert = true, valider Wert = false.
		/// </returns>
		/// <param name='freq'>
		/// Frequenz als String Wert. z.B. "100", "100MHz", etc...
		/// </param>
		public static bool ValidateInput (string freq) {
			return ValidateInput (freq, "", "", "");
		}

		/// <summary>
		/// Validate the input.
		/// </summary>
		/// <returns>
		/// The input.
		/// </returns>
		/// <param name='freq'>
		/// Freq.
		/// </param>
		/// <param name='centerfreq'>
		/// Centerfreq.
		/// </param>
		public static bool ValidateInput (string freq, string centerfreq) {
			return ValidateInput (freq, centerfreq, "", "");
		}

		/// <summary>
		/// Validate the input.
		/// </summary>
		/// <returns>
		/// The input.
		/// </returns>
		/// <param name='freq'>
		/// Freq.
		/// </param>
		/// <param name='centerfreq'>
		/// Centerfreq.
		/// </param>
		/// <param name='bandwidth'>
		/// Bandwidth.
		/// </param>
		public static bool ValidateInput (string freq, string centerfreq, string bandwidth) {
			return ValidateInput (freq, centerfreq, bandwidth, "");
		}

		/// <summary>
		/// Validate the input.
		/// </summary>
		/// <returns>
		/// The input.
		/// </returns>
		/// <param name='freq'>
		/// Freq.
		/// </param>
		/// <param name='centerfreq'>
		/// Centerfreq.
		/// </param>
		/// <param name='bandwidth'>
		/// Bandwidth.
		/// </param>
		/// <param name='lastrowpiccarr'>
		/// Lastrowpiccarr.
		/// </param>
		public static bool ValidateInput (string freq, string centerfreq, string bandwidth, string lastrowpiccarr) {
			// The checks run in this order: character set, unit, range, then rising order. Centre
			// frequency and bandwidth are checked after that.
			freq = freq.Trim ();
			freq = freq.Replace ("K", "k");
			freq = freq.Replace ("m", "M");
			freq = freq.Replace ("g", "G");
			freq = freq.Replace ("h", "H");
			freq = freq.Replace ("Z", "z");

			Regex myReg = new Regex ("([^0-9a-zA-Z,.])");
			if(myReg.IsMatch(freq)) {
				throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoSpecialChar"));
			}

			if(!freq.Contains(FreqUnits [0]) && !freq.Contains(FreqUnits [1]) && !freq.Contains(FreqUnits [2])){
				myReg = new Regex ("([^0-9kMGHz,.])");
				if(myReg.IsMatch(freq)) {
					throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoSpecialChar"));
				}
				
				freq = freq + DEFAULTUNIT.ToString();
			}

			int i = 0;

			for(; i<FreqUnits.Length; i++) {
				if(freq.Contains(FreqUnits[i])) {
					break;
				}
			}

			if(i == FreqUnits.Length) {
				throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") + ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
			}


			ChaTabPictureCarrier temp = new ChaTabPictureCarrier (freq);
			float tempVal = GetMhzValue (temp);

			if(!(tempVal >= FREQMIN && tempVal <= FREQMAX)) {
				valueError (tempVal, FREQMIN, FREQMAX, DEFAULTUNIT.ToString());
				return false;
			}

			if(!lastrowpiccarr.Equals ("")) {
				ChaTabPictureCarrier temp2 = new ChaTabPictureCarrier(lastrowpiccarr);
				
				if(temp2.AmaValue > tempVal) {
					risingPicCarrFrequError ();
					return false;
				}
			}

			if(!centerfreq.Equals ("")) {
				ChaTabCenterFrequency tempCenter = new ChaTabCenterFrequency (centerfreq);
				
				if(!bandwidth.Equals ("")) {
					ChaTabChannelBandwidth tempBW = new ChaTabChannelBandwidth (bandwidth);
					
					// The distance limit is the same as for the centre frequency, with the
					// arguments in swapped roles so the message shows centre first, then carrier.
					if (Math.Abs (tempVal - tempCenter.AmaValue) > tempBW.AmaValue) {
						bandwidthError (tempBW.AmaValue, tempCenter.AmaValue, tempVal);
						return false;
					}
					return true;
				} else {
					if(Math.Abs(tempVal - tempCenter.AmaValue) > 192) {
						bandwidthError (192, tempCenter.AmaValue, tempVal);
						return false;
					}
					return true;
				}
			}

			return true;
		}
	
		public static void risingPicCarrFrequError() {
			throw new ArgumentException (ResHandlerChaTabElements.resourceMgr.GetString ("Exception_NoRisingPicCarrier"));
		}
		#endregion

		#region Nützliche Methoden
		/// <summary>
		/// Nexts the row text suggestion.
		/// </summary>
		/// <returns>
		/// The row text suggestion.
		/// </returns>
		/// <param name='freq'>
		/// Freq.
		/// </param>
		/// <param name='bandwidth'>
		/// Bandwidth.
		/// </param>
		public static string NextRowTextSuggestion (string freq, float bandwidth) {
			// A string shorter than the unit length throws here, outside the try block.
			string valueString = freq.Substring (0, freq.Length-DEFAULTUNIT.ToString().Length);
			
			try {
				float value = 0;
				
				valueString = string.Format ("{0:N}", valueString);
				
				if(valueString.Contains (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString ())) {
					value = float.Parse (valueString);
				}
				else if(valueString.Contains (",")) {
					valueString = valueString.Replace (",", ".");
					value = float.Parse (valueString);
				}
				else {
					valueString = valueString.Replace (".", ",");
					value = float.Parse (valueString);
				}
				
				value += bandwidth;
				
				return string.Format ("{0:F2}", value) + DEFAULTUNIT.ToString();
			} catch {
				return freq;
			}
		}

		/// <summary>
		/// Wert ohne Einheit, mit Punkt als Dezimaltrenner.
		/// </summary>
		/// <param name="tablestring">
		/// A <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.String"/>
		/// </returns>
		public static string ToChannelTabVal (string tablestring) {
			tablestring = tablestring.Replace (",", ".");
			return tablestring.Substring (0, tablestring.Length - DEFAULTUNIT.ToString ().Length);
		}

		public static string TableElement (string freq) {
			try {
				float tempFloatVal;
				if(freq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
					tempFloatVal = float.Parse (freq);
				}
				else if(freq.Contains(",")) {
					freq = freq.Replace (",", ".");
					tempFloatVal = float.Parse (freq);
				}
				else {
					freq = freq.Replace (".", ",");
					tempFloatVal = float.Parse (freq);
				}	
				
				tempFloatVal = (float) Math.Round ((decimal) tempFloatVal*20, 0, MidpointRounding.AwayFromZero) / 20;
				
				freq = string.Format("{0:F2}", tempFloatVal);
				
				return freq + FreqUnitsE.MHz.ToString();
			} catch {
				return freq+FreqUnitsE.MHz.ToString ();
			}
		}

		/// <summary>
		/// Gets the value from string.
		/// </summary>
		/// <returns>
		/// The value from string.
		/// </returns>
		/// <param name='freq'>
		/// Freq.
		/// </param>
		public static float GetValueFromString (string freq) {
			// Only an "MHz" suffix is recognised; anything else returns 0, not an exception.
			int i = freq.IndexOf( DEFAULTUNIT);
			
			if(i != -1) {
				freq = freq.Substring(0, i);
			}
			else {
				return 0;
			}
			
			float tempFloat;
			if (freq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
				tempFloat = float.Parse (freq);
			}
			else if(freq.Contains(",")) {
				freq = freq.Replace (",", ".");
				tempFloat = float.Parse (freq);
			}
			else {
				freq = freq.Replace (".", ",");
				tempFloat = float.Parse (freq);
			}	
			
			return tempFloat;
		}
		#endregion

		#endregion
	}
	#endregion
}
