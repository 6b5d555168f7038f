/*
 * Parses frequency text with a kHz, MHz or GHz unit into a float value plus a unit, and converts
 * such text into display, table, save and GHz strings. The string constructor normalizes letter
 * case, appends MHz when no unit is given, takes the first unit found in kHz, MHz, GHz order, and
 * parses the number in front of it. The unit is stored through AmaUnit, whose setter runs
 * unitValidChecked. GetKhzValue, GetMhzValue and GetGhzValue scale AmaValue by the stored unit,
 * and ValidateInput builds an instance from text and checks its MHz value against a window around
 * a middle frequency.
 */
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements {

	public class AmaPLCFrequency : DefaultAmaValue<float>, IAmaElement {
		// FIELDS
		public const int FREQMINDEFAULT = 0;
		public const int FREQMAXDEFAULT = 1890000;
		public const int FREQDEFAULT = 500000;
		/// <summary>
		/// Appended to input that has no unit, so "950" is read as "950MHz"; the appended text must
		/// be found again by the search over FreqUnits.
		/// </summary>
		public const string DEFAULTUNIT = "MHz"; // muss gleich wie enumstring
		public static string DEFAULTSTRING = ResHandlerAmaElements.resourceMgr.GetString("PLC_Frequency_Text");
		/// <summary>
		/// Indexed through casts of FreqUnitsE and searched in this order, so the order must stay
		/// kHz, MHz, GHz to match the enum.
		/// </summary>
		public static string[] FreqUnits = { "kHz", "MHz", "GHz" };
		/// <summary>
		/// High-band limit in GHz for IsHighBand(string); FREQSATHFKUAHIGHTHRESHOLDI holds the same
		/// limit in kHz for IsHighBand(int).
		/// </summary>
		public const float FREQSATHFKUAHIGHTHRESHOLDF = 11.7f;
		public const int FREQSATHFKUAHIGHTHRESHOLDI = 11700000;
		/// <summary>
		/// Added in GHz by GetHfEquivalent after it has converted the input to GHz.
		/// </summary>
		public const float FREQSATHFDEFAULTLOF = 10f;
		public const float FREQSATIFMIN = 910.0f;
		public const float FREQSATIFMAX = 2150.0f;
		public const float FREQSATHFKUAMIN = 10700.0f;
		public const float FREQSATHFKUAMAX = 12750.0f;
		public const float FREQSATHFCBMIN = 3700.0f;
		public const float FREQSATHFCBMAX = 4200.0f;
		public const float FREQSATHFKULMIN = 10700.0f;
		public const float FREQSATHFKULMAX = 11900.0f;
		public const float FREQSATHFKUHMIN = 11550.0f;
		public const float FREQSATHFKUHMAX = 12750.0f;
		public const float FREQTVMIN = 108.2f;
		public const float FREQTVMAX = 1214.25f;
		public const float FREQFMMIN = 87.4f;
		public const float FREQFMMAX = 108.2f;
		public const float FREQRCMIN = 5.0f;
		public const float FREQRCMAX = 65.0f;
		public const float FREQEMIMIN = 44.75f;
		public const float FREQEMIMAX = 1214.25f;
		public const float FREQDABMIN = 170.0f;
		public const float FREQDABMAX = 250.0f;

		private string amaUnit;
		public AmaPLCFrequency(string freq) :
			base(FREQDEFAULT, FREQMINDEFAULT, FREQMAXDEFAULT, DummyMibNodeEl.amaPLCFrequency) {
			// Case normalization turns "950 mhz" into "950 MHz" (m to M, h to H), so the unit
			// search below finds the unit.
			freq = freq.Trim();
			freq = freq.Replace("K", "k");
			freq = freq.Replace("m", "M");
			freq = freq.Replace("g", "G");
			freq = freq.Replace("h", "H");
			freq = freq.Replace("Z", "z");
			// The character and empty checks run only for input without a unit; the regex allows
			// digits, unit letters, comma and point only, so "9 50" is rejected.
			if (!freq.Contains(FreqUnits[(int) FreqUnitsE.kHz]) && !freq.Contains(FreqUnits[(int) FreqUnitsE.MHz]) &&
			    !freq.Contains(FreqUnits[(int) FreqUnitsE.GHz])) {
				var regexNumeric = new System.Text.RegularExpressions.Regex("([^0-9kMGHz,.])");
				if (regexNumeric.IsMatch(freq)) {
					throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
				}
				// Empty input, or input equal to the localized label text, counts as a missing
				// value.
				if (freq.Equals("") || freq.Equals(DEFAULTSTRING)) {
					throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") +
					                                   DEFAULTSTRING + ".");
				}

				freq += DEFAULTUNIT;
			}
			int i;
			for (i = 0; i < 3; i++) {
				if (freq.Contains(FreqUnits[i])) {
					break;
				}
			}
			if (i == 3) {
				throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + ".");
			}
			AmaUnit = FreqUnits[i];
			// The number is the text before the first occurrence of the unit, e.g. "10.7GHz" gives
			// "10.7".
			int pos = freq.IndexOf(FreqUnits[i]);
			string value = freq.Substring(0, pos);
			value = string.Format("{0:N}", value);
			// Separator handling: text that contains the current culture's separator is parsed as
			// is; otherwise a comma becomes a point, or a point becomes a comma. Example: under a
			// comma culture, "10.7" goes to the last branch, becomes "10,7" and parses as 10.7.
			if (value.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
				//"Kulturunabhängigkeit"
				AmaValue = float.Parse(value);
			} else if (value.Contains(",")) {
				value = value.Replace(",", ".");
				AmaValue = float.Parse(value);
			} else {
				value = value.Replace(".", ",");
				AmaValue = float.Parse(value);
			}

		}

		/// <summary>
		/// Unit text may be given in any letter case, because AmaUnit normalizes it; the value is
		/// taken as it is.
		/// </summary>
		public AmaPLCFrequency(int freq, string unit) :
			base(freq, FREQMINDEFAULT, FREQMAXDEFAULT, DummyMibNodeEl.amaPLCFrequency) {
			AmaUnit = unit;

		}

		/// <summary>
		/// Default instance holds FREQDEFAULT with the unit kHz.
		/// </summary>
		public AmaPLCFrequency() : base(FREQDEFAULT, FREQMINDEFAULT, FREQMAXDEFAULT, DummyMibNodeEl.amaPLCFrequency) {
			AmaUnit = FreqUnits[(int) FreqUnitsE.kHz];
		}

		// PROPERTIES
		public string AmaUnit {
			get { return amaUnit; }
			// The setter returns an entry of FreqUnits or throws, so after construction amaUnit is
			// always one of kHz, MHz or GHz.
			set { amaUnit = unitValidChecked(value); }
		}

		// UTILITY METHODS

		private static string unitValidChecked(string u) {
			// Uses the same normalization and search as the string constructor, but only the unit
			// name is returned: "12kHz" gives "kHz", and a bare "5" gives "MHz".
			if (u.Equals("")) {
				throw new System.ArgumentOutOfRangeException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NotValidValueFor") +
				                                             DEFAULTSTRING + ".");
			}
			u = u.Trim();
			u = u.Replace("K", "k");
			u = u.Replace("m", "M");
			u = u.Replace("g", "G");
			u = u.Replace("h", "H");
			u = u.Replace("Z", "z");
			if (!u.Contains(FreqUnits[(int) FreqUnitsE.kHz]) && !u.Contains(FreqUnits[(int) FreqUnitsE.MHz]) &&
			    !u.Contains(FreqUnits[(int) FreqUnitsE.GHz])) {
				var regexNumeric = new System.Text.RegularExpressions.Regex("([^0-9kMGHz,.])");
				if (regexNumeric.IsMatch(u)) {
					throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
				}
				if (u.Equals("") || u.Equals(DEFAULTSTRING)) {
					throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") +
					                                   DEFAULTSTRING + ".");
				}
				u = u + DEFAULTUNIT;
			}
			int i;
			for (i = 0; i < 3; i++) {
				if (u.Contains(FreqUnits[i])) {
					break;
				}
			}
			if (i == 3) {
				throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + ".");
			}
			return FreqUnits[i];
		}

		/// <summary>
		/// The "---" placeholder becomes a blank, padded MHz label; any other text only has its
		/// commas turned into points.
		/// </summary>
		public static string DisplayElement(string receivedData) {
			if (receivedData.Equals("---")) {
				return "     MHz";
			}
			return receivedData.Replace(",", ".");
		}

		/// <summary>
		/// Returns the value in MHz with two decimals, e.g. "500kHz" gives 0.5 and then "0.50MHz"
		/// in a point culture. float.Parse is used directly here, without the separator swap, and
		/// text without a unit only has its commas replaced.
		/// </summary>
		public static string TableElement(string freq) {
			freq = freq.Trim();
			freq = freq.Replace("K", "k");
			freq = freq.Replace("m", "M");
			freq = freq.Replace("g", "G");
			freq = freq.Replace("h", "H");
			freq = freq.Replace("Z", "z");
			// FreqUnitsE.kHz.ToString() yields "kHz", the same text as the matching FreqUnits
			// entry.
			if (freq.Contains(FreqUnitsE.kHz.ToString())) {
				int pos1 = freq.IndexOf(FreqUnitsE.kHz.ToString());
				freq = freq.Remove(pos1);
				float val = float.Parse(freq);
				val /= 1000;
				freq = string.Format("{0:F2}", val);
				return freq + FreqUnitsE.MHz.ToString();
			} else if (freq.Contains(FreqUnitsE.MHz.ToString())) {
				int pos1 = freq.IndexOf(FreqUnitsE.MHz.ToString());
				freq = freq.Remove(pos1);
				float val = float.Parse(freq);
				freq = string.Format("{0:F2}", val);
				return freq + FreqUnitsE.MHz.ToString();
			} else if (freq.Contains(FreqUnitsE.GHz.ToString())) {
				int pos1 = freq.IndexOf(FreqUnitsE.GHz.ToString());
				freq = freq.Remove(pos1);
				float val = float.Parse(freq);
				val *= 1000;
				freq = string.Format("{0:F2}", val);
				return freq + FreqUnitsE.MHz.ToString();
			}
			return freq.Replace(",", ".");
		}

		/// <summary>
		/// Normalizes the text to a bare MHz number with two decimals, e.g. "1.2GHz" gives 1200.00
		/// and then "1200.00". kHz or unit-less text skips both branches and only has its commas
		/// replaced. There is no case normalization, so "mhz" is not matched.
		/// </summary>
		public static string SaveElement(string freq) {
			if (freq.Equals("")) {
				return "";
			}
			if (freq.Contains(FreqUnitsE.MHz.ToString())) {
				int pos1 = freq.IndexOf(FreqUnitsE.MHz.ToString());
				freq = freq.Remove(pos1);
				freq = freq.Trim();
				if (freq.Equals("")) {
					return "";
				}
				float val;
				if (freq.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
					val = float.Parse(freq);
				} else if (freq.Contains(",")) {
					freq = freq.Replace(",", ".");
					val = float.Parse(freq);
				} else {
					freq = freq.Replace(".", ",");
					val = float.Parse(freq);
				}
				// Formatting follows the current culture, so a comma decimal can come out here;
				// the final Replace turns it into a point.
				freq = string.Format("{0:F2}", val);
			} else if (freq.Contains(FreqUnitsE.GHz.ToString())) {
				int pos1 = freq.IndexOf(FreqUnitsE.GHz.ToString());
				freq = freq.Remove(pos1);
				freq = freq.Trim();
				if (freq.Equals("")) {
					return "";
				}
				float val;
				if (freq.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
					val = float.Parse(freq);
				} else if (freq.Contains(",")) {
					freq = freq.Replace(",", ".");
					val = float.Parse(freq);
				} else {
					freq = freq.Replace(".", ",");
					val = float.Parse(freq);
				}
				val *= 1000.0F;
				freq = string.Format("{0:F2}", val);
			}

			return freq.Replace(",", ".");
		}

		/// <summary>
		/// Cuts one character before "Hz" to drop the prefix letter, so "950 MHz" gives "950 " and
		/// then 0.95, which returns "0.95GHz". Text without "Hz" makes Remove get -2, which throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static string GetGhzString(string p) {
			string value;
			int pos = p.IndexOf("Hz");
			value = p.Remove(pos - 1);
			if (value.Equals("")) {
				return "";
			}
			float val;
			if (value.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
				val = float.Parse(value);
			} else if (value.Contains(",")) {
				value = value.Replace(",", ".");
				val = float.Parse(value);
			} else {
				value = value.Replace(".", ",");
				val = float.Parse(value);
			}
			if (p.Contains(FreqUnitsE.kHz.ToString())) {
				val /= 1000000.0F;
				value = string.Format("{0:F2}", val);
				return value + FreqUnitsE.GHz.ToString();
			} else if (p.Contains(FreqUnitsE.MHz.ToString())) {
				val /= 1000.0F;
				value = string.Format("{0:F2}", val);
				return value + FreqUnitsE.GHz.ToString();
			} else if (p.Contains(FreqUnitsE.GHz.ToString())) {
				value = string.Format("{0:F2}", val);
				return value + FreqUnitsE.GHz.ToString();
			} else {
				return p;
			}
		}


		/// <summary>
		/// Scales by the stored unit and casts to int, which truncates any fraction; 1.5 GHz gives
		/// 1500000.
		/// </summary>
		public static int GetKhzValue(AmaPLCFrequency freq) {
			if (freq.amaUnit.Equals(FreqUnitsE.kHz.ToString())) {
				return (int) freq.AmaValue;
			} else if (freq.amaUnit.Equals(FreqUnitsE.MHz.ToString())) {
				return (int) (freq.AmaValue * 1000);
			} else if (freq.amaUnit.Equals(FreqUnitsE.GHz.ToString())) {
				return (int) (freq.AmaValue * 1000000);
			} else {
				return 0;
			}
		}

		/// <summary>
		/// Example: 500 kHz gives 0.5, and 2 GHz gives 2000.
		/// </summary>
		public static float GetMhzValue(AmaPLCFrequency freq) {
			if (freq.amaUnit.Equals(FreqUnitsE.kHz.ToString())) {
				return (float) freq.AmaValue / 1000.0F;
			} else if (freq.amaUnit.Equals(FreqUnitsE.MHz.ToString())) {
				return (float) freq.AmaValue;
			} else if (freq.amaUnit.Equals(FreqUnitsE.GHz.ToString())) {
				return (float) freq.AmaValue * 1000.0F;
			} else {
				return 0;
			}
		}

		public static float GetGhzValue(AmaPLCFrequency freq) {
			if (freq.amaUnit.Equals(FreqUnitsE.kHz.ToString())) {
				return (float) freq.AmaValue / 1000000.0F;
			} else if (freq.amaUnit.Equals(FreqUnitsE.MHz.ToString())) {
				return (float) freq.AmaValue / 1000.0F;
			} else if (freq.amaUnit.Equals(FreqUnitsE.GHz.ToString())) {
				return (float) freq.AmaValue;
			} else {
				return 0;
			}
		}

		/// <summary>
		/// Uses the value's default ToString, turns commas into points and appends the unit, so
		/// 10.5 with GHz gives "10.5GHz".
		/// </summary>
		string IAmaElement.ToAmaString() {
			string value = string.Format("{0:D2}", AmaValue.ToString());
			value = value.Replace(",", ".");
			return value + AmaUnit;
		}

		/// <summary>
		/// The values list is not used; amaString is parsed by the string constructor and its kHz
		/// value is returned, e.g. "1.5GHz" gives 1500000.
		/// </summary>
		int IAmaElement.ToTuningMemVal(List<string> values, string amaString) {
			AmaPLCFrequency freq = new AmaPLCFrequency(amaString);
			return GetKhzValue(freq);
		}

		/// <summary>
		/// bandwidth is used in MHz together with middlefreqMhz. The first regex rejects anything
		/// but letters, digits, comma and point, so spaces fail even when a unit is present.
		/// </summary>
		public static bool ValidateInput(string plcfreq, int bandwidth, float middlefreqMhz) {
			plcfreq = plcfreq.Trim();
			plcfreq = plcfreq.Replace("K", "k");
			plcfreq = plcfreq.Replace("m", "M");
			plcfreq = plcfreq.Replace("g", "G");
			plcfreq = plcfreq.Replace("h", "H");
			plcfreq = plcfreq.Replace("Z", "z");
			var regexNumeric = new System.Text.RegularExpressions.Regex("([^0-9a-zA-Z,.])");
			if (regexNumeric.IsMatch(plcfreq)) {
				throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
			}
			if (!plcfreq.Contains(FreqUnits[(int) FreqUnitsE.kHz]) && !plcfreq.Contains(FreqUnits[(int) FreqUnitsE.MHz]) &&
			    !plcfreq.Contains(FreqUnits[(int) FreqUnitsE.GHz])) {
				regexNumeric = new System.Text.RegularExpressions.Regex("([^0-9kMGHz,.])");
				if (regexNumeric.IsMatch(plcfreq)) {
					throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
				}
				if (plcfreq.Equals("") || plcfreq.Equals(DEFAULTSTRING)) {
					throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") +
					                                   DEFAULTSTRING + ".");
				}

				plcfreq += DEFAULTUNIT;
			}
			int i;
			for (i = 0; i < 3; i++) {
				if (plcfreq.Contains(FreqUnits[i])) {
					break;
				}
			}
			if (i == 3) {
				throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + ".");
			}
			AmaPLCFrequency freq = new AmaPLCFrequency(plcfreq);
			float plcfreqMhz = GetMhzValue(freq);

			// The window is open at both ends: a middle frequency of 1000 with a bandwidth of 20
			// gives 990 to 1010, and 990 and 1010 themselves fail.
			float plcMin = middlefreqMhz - ((float) bandwidth / 2);
			float plcMax = middlefreqMhz + ((float) bandwidth / 2);
			if (plcfreqMhz >= plcMax || plcfreqMhz <= plcMin) {
				// Passes the value, the bounds and the MHz unit to valueError before returning
				// false.
				valueError(plcfreqMhz, plcMin, plcMax, DEFAULTUNIT);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Strips the unit without converting it, so the number must already be in GHz; "11.75GHz"
		/// is true, while "11.7GHz" is false because the comparison is strict.
		/// </summary>
		public static bool IsHighBand(string ghzfreq) {
			int pos = ghzfreq.IndexOf("Hz");
			ghzfreq = ghzfreq.Remove(pos - 1);
			float val = 0.0F;
			if (ghzfreq.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
				val = float.Parse(ghzfreq);
			} else if (ghzfreq.Contains(",")) {
				ghzfreq = ghzfreq.Replace(",", ".");
				val = float.Parse(ghzfreq);
			} else {
				ghzfreq = ghzfreq.Replace(".", ",");
				val = float.Parse(ghzfreq);
			}

			if (val > FREQSATHFKUAHIGHTHRESHOLDF) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Strictly above 11700000 kHz; that value itself returns false.
		/// </summary>
		public static bool IsHighBand(int khzfreq) {
			if (khzfreq > FREQSATHFKUAHIGHTHRESHOLDI) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Drops "MHz" if present, multiplies by 100 and rounds to a whole number: "474.25MHz"
		/// gives "47425". Parsing uses the current culture without the separator swap.
		/// </summary>
		public static string ToChannelFrequency(string frequ) {
			int pos = 0;
			float val = 0.0F;
			pos = frequ.IndexOf(FreqUnits[(int) FreqUnitsE.MHz]);
			if (pos != -1) {
				frequ = frequ.Remove(pos);
			}
			val = float.Parse(frequ);
			val *= 100;
			frequ = string.Format("{0:F0}", val);
			return frequ;
		}

		/// <summary>
		/// Converts kHz or MHz text to GHz, then adds FREQSATHFDEFAULTLOF: "950MHz" gives 0.95 +
		/// 10, which returns "10.95GHz". GHz input is not scaled.
		/// </summary>
		public static string GetHfEquivalent(string p) {
			string value;
			int pos = p.IndexOf("Hz");
			value = p.Remove(pos - 1);
			if (value.Equals("")) {
				return "";
			}
			float val;
			if (value.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
				val = float.Parse(value);
			} else if (value.Contains(",")) {
				value = value.Replace(",", ".");
				val = float.Parse(value);
			} else {
				value = value.Replace(".", ",");
				val = float.Parse(value);
			}
			if (p.Contains(FreqUnitsE.kHz.ToString())) {
				val /= 1000000.0F;
			} else if (p.Contains(FreqUnitsE.MHz.ToString())) {
				val /= 1000.0F;
			}
			val += FREQSATHFDEFAULTLOF;
			value = string.Format("{0:F2}", val);
			return value + FreqUnitsE.GHz.ToString();
		}

		// ENUMERATION
		private enum DummyMibNodeEl {
			amaPLCFrequency
		}

		/// <summary>
		/// Member names double as unit texts through ToString and as indexes into FreqUnits.
		/// </summary>
		public enum FreqUnitsE {
			kHz,
			MHz,
			GHz
		}
	}
}
