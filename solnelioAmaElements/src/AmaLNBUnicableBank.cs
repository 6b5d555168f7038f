/*
 * Represents one of eight Unicable banks as a key/value pair from two static parallel lists filled
 * in the static constructor. Display, table and selection texts all put the localized
 * "LNBDiSEqCVersion_Unicable" text and a space before the bank value. GetIndxFromText removes that
 * prefix again to find the bank's position, so both directions must use the same resource text.
 */
using solnelio.Mib;
using System.Collections.Generic;

namespace solnelio.AmaElements
{
    public class AmaLNBUnicableBank : DefaultAmaEnum, IAmaElement, IEnumElement 
    {
		public enum amaLNBUnicBanks
		{
			BANK0		= 0,
			BANK1		= 1,
			BANK2		= 2,
			BANK3		= 3,
			BANK4		= 4,
			BANK5		= 5,
			BANK6		= 6,
			BANK7		= 7
		}
		public static List <string> Keys;
		public static List <string> Values;

		/// <summary>
		/// Initializes a new instance of the <see cref="solnelio.AmaElements.AmaLNBUnicableBank"/> class.
		/// </summary>
		/// <param name="key">Index to <see cref="LNBUnicableBank.keyNames"/> and <see cref="LNBUnicableBank.ValueStrings"/> collections.</param>
		public AmaLNBUnicableBank(string key, string val) : base(Mib.Mib.NodeName.amaLNBUnicableBank)
		{
			if (!Keys.Contains(key) || !Values.Contains(val)) 
            {
				throw new System.Exception ("Exception_NotValidValue");
			}
			if (Keys.IndexOf(key) != Values.IndexOf(val)) 
            {
				throw new System.Exception ("Exception_KeyNoFitVal");
			}
			this.Key = key;
			this.Val = val;
		}
		public AmaLNBUnicableBank(int indx) : base(Mib.Mib.NodeName.amaLNBUnicableBank)
		{
			// Out-of-range indexes, negative ones included, leave Key and Val null instead of
			// throwing.
			if (indx < Keys.Count && indx < Values.Count && indx >= 0) 
            {
				this.Key = Keys [indx];
				this.Val = Values [indx];
			}
		}
		public AmaLNBUnicableBank() : base(Mib.Mib.NodeName.amaLNBUnicableBank)
		{
			this.Key = "";
			this.Val = "";
		}

        /// <summary>
        /// keys only sets how many entries are built; each text takes Values at the same position,
        /// so entry 3 becomes the Unicable text, a space and "BANK3". If keys is longer than
        /// Values, the indexer throws.
        /// </summary>
        public static string[] GetValuesString(string[] keys)
        {
            string[] tmp = new string[keys.Length];
            for (int i = 0; i < keys.Length; i++)
            {
                tmp[i] = ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCVersion_Unicable") + " " + Values[i];
            }
            return tmp;
        }

		public static int GetIndxFromText(string[] keys, string text)
		{
            // Drops the prefix added by GetValuesString, DisplayElement and TableElement, so
            // "<Unicable text> BANK2" becomes "BANK2" and yields 2; text with no match gives -1.
            text = text.Replace(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCVersion_Unicable") + " ", "");
			int i;
			for (i = 0; i < keys.Length; i++) 
            {
				if (Values [i].Equals (text)) 
                {
					break;
				}
			}
			if (i < keys.Length) 
            {
				return i;
			}
			return -1;
		}
        public static string DisplayElement(string receivedData)
        {
            if (receivedData.Equals("---"))
            {
                return "";
            }
            else
            {
                return ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCVersion_Unicable") + " " + receivedData;
            }
        }

        public static string TableElement(string data)
        {
            if (data.Equals("---"))
            {
                return "";
            }
            else
            {
                // Unlike the base TableElement, the value is not trimmed before the prefix is
                // added.
                return ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCVersion_Unicable") + " " + data;
            }
        }

		List <string> IEnumElement.Keys { 
			get {
				return Keys;
			}
		}
		List <string> IEnumElement.Values { 
			get {
				return Values;
			}
		}
		static AmaLNBUnicableBank()
    	{
			string[] amaK = new string[]{"LNBUnicableBank_0", "LNBUnicableBank_1",
				"LNBUnicableBank_2", "LNBUnicableBank_3", "LNBUnicableBank_4",
				"LNBUnicableBank_5", "LNBUnicableBank_6", "LNBUnicableBank_7"};
			Keys = DefaultAmaEnum.BuildKeys (amaK);
			string[] amaV = new string[]{"BANK0", "BANK1", "BANK2", "BANK3", 
				"BANK4", "BANK5", "BANK6", "BANK7"};
			Values = DefaultAmaEnum.BuildValues (amaV);
        }
    }
}
