using System;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements {
	/// <summary>
	/// class to build the available additinal rlnb values
	/// </summary>
	public class AmaLNBUnicableSCRAdd : DefaultAmaEnum, IAmaElement, IEnumElement {
		/// <summary>
		/// Keys and Values are kept in step: an address is valid only when the key and value sit at
		/// the same index.
		/// </summary>
		public static List<string> Keys = BuildKeys<string>(new[] {
			"UnicableSCRAdd_0", "UnicableSCRAdd_1", "UnicableSCRAdd_2", "UnicableSCRAdd_3",
			"UnicableSCRAdd_4", "UnicableSCRAdd_5", "UnicableSCRAdd_6", "UnicableSCRAdd_7"
		});
		public static List<string> Values = BuildValues<string>(new[] {
			"ADR0", "ADR1", "ADR2", "ADR3", "ADR4", "ADR5", "ADR6", "ADR7"
		});

		/// <summary>
		/// default constructor
		/// </summary>
		/// <param name="key">string containing the key</param>
		/// <param name="val">string containing the value</param>
		public AmaLNBUnicableSCRAdd(string key, string val) : base(Mib.Mib.NodeName.amaLNBUnicableSCRAddress) {
			// Throws when the key or value is unknown, and when the two are valid on their own but
			// belong to different indexes.
			if (!Keys.Contains(key) || !Values.Contains(val)) {
				throw new Exception("Exception_NotValidValue");
			}
			if (Keys.IndexOf(key) != Values.IndexOf(val)) {
				throw new Exception("Exception_KeyNoFitVal");
			}

			Key = key;
			Val = val;
		}

		/// <summary>
		/// default constructor
		/// </summary>
		public AmaLNBUnicableSCRAdd() : base(Mib.Mib.NodeName.amaLNBUnicableSCRAddress) {
			// Empty key and value mean no address is selected.
			Key = "";
			Val = "";
		}

		public enum amaUnicSCRAdds { ADR0, ADR1, ADR2, ADR3, ADR4, ADR5, ADR6, ADR7 };

		public AmaLNBUnicableSCRAdd(int indx) : base(Mib.Mib.NodeName.amaLNBUnicableSCRAddress) {
			// An index outside 0–7 leaves Key and Val unset.
			if (indx < Keys.Count && indx < Values.Count && indx >= 0) {
				Key = Keys[indx];
				Val = Values[indx];
			}
		}

		/// <summary>
		/// returns the valid unicable scr bank0 values as string with the LNB key
		/// </summary>
		/// <returns></returns>
		public static object[] GetUnicBank0ValuesText() {
			return new object[] {
				ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), ResHandlerAmaElements.resourceMgr.GetString(Keys[1]),
				ResHandlerAmaElements.resourceMgr.GetString(Keys[2]), ResHandlerAmaElements.resourceMgr.GetString(Keys[3]),
				ResHandlerAmaElements.resourceMgr.GetString(Keys[4]), ResHandlerAmaElements.resourceMgr.GetString(Keys[5]),
				ResHandlerAmaElements.resourceMgr.GetString(Keys[6]), ResHandlerAmaElements.resourceMgr.GetString(Keys[7])
			};
		}

		/// <summary>
		/// returns the valid unicable scr bank1 values as string with the LNB key
		/// </summary>
		/// <returns></returns>
		public static object[] GetUnicBank1ValuesText() {
			// Bank 1 offers only the first four addresses, ADR0 to ADR3.
			return new object[] {
				ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), ResHandlerAmaElements.resourceMgr.GetString(Keys[1]),
				ResHandlerAmaElements.resourceMgr.GetString(Keys[2]), ResHandlerAmaElements.resourceMgr.GetString(Keys[3])
			};
		}

		/// <summary>
		/// returns the valid unicable scr bank0 values as string with "LNB"
		/// </summary>
		/// <returns></returns>
		public static string[] GetUnicBank0ValuesString() {
			return new[] {
				ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), ResHandlerAmaElements.resourceMgr.GetString(Keys[1]),
				ResHandlerAmaElements.resourceMgr.GetString(Keys[2]), ResHandlerAmaElements.resourceMgr.GetString(Keys[3]),
				ResHandlerAmaElements.resourceMgr.GetString(Keys[4]), ResHandlerAmaElements.resourceMgr.GetString(Keys[5]),
				ResHandlerAmaElements.resourceMgr.GetString(Keys[6]), ResHandlerAmaElements.resourceMgr.GetString(Keys[7])
			};
		}

		/// <summary>
		/// returns the valid unicable scr bank1 values as string with "LNB"
		/// </summary>
		/// <returns></returns>
		public static string[] GetUnicBank1ValuesString() {
			return new[] {
				ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), ResHandlerAmaElements.resourceMgr.GetString(Keys[1]),
				ResHandlerAmaElements.resourceMgr.GetString(Keys[2]), ResHandlerAmaElements.resourceMgr.GetString(Keys[3])
			};
		}

		/// <summary>
		/// function to convert the received adders into displayable values
		/// </summary>
		/// <param name="receivedData">received data</param>
		/// <returns>displayable error</returns>
		public static string DisplayElement(string receivedData) {
			// "---" means no data. Any text that is not an ADR value also gives an empty string
			// instead of throwing.
			if (receivedData.Equals("---")) {
				return "";
			}
			if (Values.Contains(receivedData)) {
				return "Unicable SCR " + receivedData;
			}
			return "";
		}

		public static string TableElement(string data) {
			if (data.Equals("---")) {
				return "";
			}
			// Expects "ADRn". Text that is not a number after removing "ADR" makes int.Parse
			// throw, and a negative index makes the list lookup throw.
			data = data.Replace("ADR", "");
			int ind = int.Parse(data);
			if (ind < Keys.Count) {
				return ResHandlerAmaElements.resourceMgr.GetString(Keys[ind]);
			}
			return "";

		}
		List<string> IEnumElement.Keys => Keys;
		List<string> IEnumElement.Values => Values;
	}
}
