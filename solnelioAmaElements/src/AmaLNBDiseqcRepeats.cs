/*
 * Represents the DiSEqC repeat count (four choices) as a key/value pair from two parallel static
 * lists, with the same validating constructors as the other enum-like elements. Display, table and
 * pick-list helpers format a value as the localized DiSEqCRepeats_Text label, "=", and the raw
 * value, and GetIndxFromText strips that prefix to recover the list position.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaLNBDiseqcRepeats : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        #region Attributes
        public static List<string> Keys;
        public static List<string> Values;
        #endregion

        #region Properties

        List<string> IEnumElement.Keys
        {
            get
            {
                return Keys;
            }
        }
        List<string> IEnumElement.Values
        {
            get
            {
                return Values;
            }
        }
        #endregion Properties

        #region InitBlock
        static AmaLNBDiseqcRepeats()
        {
            Keys = BuildKeys<string>(new string[]
            {
                "LNBDiSEqCRepeats_0",
                "LNBDiSEqCRepeats_1",
                "LNBDiSEqCRepeats_2",
                "LNBDiSEqCRepeats_3"
            });

            Values = BuildValues<string>(new string[]
            {
                "0x",
                "1x",
                "2x",
                "3x"
            });

        }
        #endregion InitBlock

        #region Constructor
        /// <summary>
        /// A key at one position paired with a value at another, e.g. key position 1 with value
        /// position 3, throws Exception_KeyNoFitVal.
        /// </summary>
        public AmaLNBDiseqcRepeats(string key, string val) : base(Mib.Mib.NodeName.amaLNBDiseqcRepeats)
        {
            if (!Keys.Contains(key) || !Values.Contains(val))
            {
                throw new Exception("Exception_NotValidValue");
            }
            if (Keys.IndexOf(key) != Values.IndexOf(val))
            {
                throw new Exception("Exception_KeyNoFitVal");
            }
            this.Key = key;
            this.Val = val;
        }
        public AmaLNBDiseqcRepeats(int indx) : base(Mib.Mib.NodeName.amaLNBDiseqcRepeats)
        {
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                this.Key = Keys[indx];
                this.Val = Values[indx];
            }
        }
        public AmaLNBDiseqcRepeats() : base(Mib.Mib.NodeName.amaLNBDiseqcRepeats)
        {
            this.Key = "";
            this.Val = "";
        }
        #endregion Constructor

        #region ElementsHandlingMethods

        /// <summary>
        /// Formats the same way as TableElement; both return "" only for the "---" placeholder.
        /// </summary>
        public static string DisplayElement(string receivedData)
        {
			if(receivedData.Equals("---"))
			{
				return "";
			}
            return ResHandlerAmaElements.resourceMgr.GetString("DiSEqCRepeats_Text") + "=" + receivedData;
        }
        public static string TableElement(string data)
        {
			if(data.Equals("---"))
			{
				return "";
			}

			return ResHandlerAmaElements.resourceMgr.GetString("DiSEqCRepeats_Text") + "=" + data;
        }


        /// <summary>
        /// keys supplies only the length; each entry reads Values[i], so the result is one
        /// "label=value" string per position, and a keys array longer than Values makes the indexer
        /// throw.
        /// </summary>
        public static string[] GetValuesString(string[] keys)
        {

            string[] ret = new string[keys.Length];

            for (int i = 0; i < keys.Length; i++)
            {
                ret[i] = ResHandlerAmaElements.resourceMgr.GetString("DiSEqCRepeats_Text") + "=" + Values[i];
            }

            return ret;
        }

        /// <summary>
        /// Inverse of GetValuesString: "label=2x" becomes "2x" and matches Values[2], returning 2.
        /// Replace removes every occurrence of the prefix, not only a leading one.
        /// </summary>
        public static int GetIndxFromText(string[] keys, string text)
        {
            text = text.Replace(ResHandlerAmaElements.resourceMgr.GetString("DiSEqCRepeats_Text") + "=", "");

            int i = 0;
            for (i = 0; i < keys.Length; i++)
            {
                if (Values[i].Equals(text))
                {
                    break;
                }
            }
            // The loop leaves i equal to keys.Length when no value matched, which is how a miss
            // becomes -1.
            if (i < keys.Length)
            {
                return i;
            }
            else
            {
                return -1;
            }
        }
        #endregion ElementsHandlingMethods
    }
}
