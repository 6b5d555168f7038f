namespace solnelio.AmaElements {
	/// <summary>
	/// class for converting the sg values
	/// </summary>
	public class InternalElements {
		public const string SIGNEQUALS = "=";
		public const string SIGNLOWER = "<";
		public const string SIGNGREATER = ">";
		public const string SIGNEXPONENT = "e-";
		// FIELDS
		private const string DEFAULTUNIT = "°C"; // muss gleich wie enumstring

		/// <summary>
		/// default constructor to create internal values
		/// </summary>
		public InternalElements() {

		}

		/// <summary>
		/// abstract class for default operations
		/// </summary>
		public abstract class DefaultInternal {
			/// <summary>
			/// Enum value that identifies which internal value this object represents.
			/// </summary>
			private System.Enum mibNodeEl;

			/// <summary>
			/// defaulty constructor to build this value using a enum
			/// </summary>
			/// <param name="el">enum representing the INT_Values</param>
			public DefaultInternal(System.Enum el) {
				MibNodeEl = el;
			}

			public System.Enum MibNodeEl {
				get { return mibNodeEl; }
				set { mibNodeEl = value; }
			}

			/// <summary>
			/// function to align the values
			/// </summary>
			/// <param name="receivedData">received data</param>
			/// <returns>aligned values for the values</returns>
			public static string DisplayElement(string receivedData) {
				if (receivedData.Equals("---")) {
					return "";
				}
				return receivedData;
			}

			/// <summary>
			/// function to save the received values
			/// </summary>
			/// <param name="data">received data</param>
			/// <returns>saved values</returns>
			public static string SaveElement(string data) {
				if (data.Equals("")) {
					return "";
				}
				// Returns an empty string when the data holds "--", and otherwise a number with
				// two decimals and a dot separator.
				GetPureNumber(ref data);
				return data.Replace(",", ".");
			}

			/// <summary>
			/// converting function to align the values into decimal
			/// number values
			/// </summary>
			/// <param name="data">received data</param>
			public static void GetPureNumber(ref string data) {
				float d = 0.0F;
				// Looked up before the "--" check; the same variable is used again later as the
				// start offset of the number.
				int pos = data.IndexOf(DEFAULTUNIT);
				//no values are present
				if (data.Contains("--")) {
					data = "";
					return;
				}

				if (pos >= 0) {
					data = data.Remove(pos);
					data = data.Trim();
					if (data.Equals("")) {
						return;
					}
				}
				// Everything up to and including the first "=", "<" or ">" is dropped, so "<0,5"
				// gives "0.50" after saving. Only the first comparison sign found in this order
				// counts.
				if (data.Contains(SIGNEQUALS)) {
					pos = data.IndexOf(SIGNEQUALS) + 1;
				} else if (data.Contains(SIGNLOWER)) {
					pos = data.IndexOf(SIGNLOWER) + 1;
				} else if (data.Contains(SIGNGREATER)) {
					pos = data.IndexOf(SIGNGREATER) + 1;
				} else {
					pos = 0;
				}
				// pos is never negative at this point, so this branch always runs.
				if (pos >= 0) {
					data = data.Substring(pos);
					if (data.Equals("")) {
						return;
					}
					if (data.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString())) {
						d = float.Parse(data);
					} else if (data.Contains(",")) {
						data = data.Replace(",", ".");
						d = float.Parse(data);
					} else {
						data = data.Replace(".", ",");
						d = float.Parse(data);
					}
					data = string.Format("{0:F2}", d);
				}
			}

			/// <summary>
			/// function to set up the lookup table values
			/// </summary>
			/// <param name="values">value list representing the look up values</param>
			/// <param name="amaString">string which should be aligned in the lut</param>
			/// <returns>the new position of the data for the NVM</returns>
			public int ToTuningMemVal(System.Collections.Generic.List<string> values, string amaString) {
				// Internal values do not map to any tuning-memory position, so this always returns
				// 0.
				return 0;
			}
		}
	}
}
