/*
 * Describes a setting with seven codes from "OFF" to "JESS", each paired by position with a key in
 * a second static list; the static constructor fills both lists once, and every instance shares
 * them. Constructors take a matching key and code, a position, or nothing. To show a code,
 * DisplayElement and TableElement find its position in Values with GetIndxFromArray and return the
 * localized text of the key at that position. GetIndxFromText reverses this by comparing text
 * against each key's localized string.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    /// <summary>
    /// Settings vocabulary for the DiSEqC version, with keys and codes paired by index.
    /// </summary>
    public class AmaLNBDiseqcVersion : DefaultAmaEnum, IAmaElement, IEnumElement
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
                return AmaLNBDiseqcVersion.Keys;
            }
        }
        List<string> IEnumElement.Values
        {
            get
            {
                return AmaLNBDiseqcVersion.Values;
            }
        }
        #endregion Properties

        #region InitBlock
        static AmaLNBDiseqcVersion()
        {
            Keys = BuildKeys<string>(new string[]
            {
                "LNBDiSEqCVersion_Off",
                "LNBDiSEqCVersion_V10",
                "LNBDiSEqCVersion_V11",
                "LNBDiSEqCVersion_V12",
                "LNBDiSEqCVersion_V20",
                "LNBDiSEqCVersion_Unicable",
                "LNBDiSEqCVersion_Jess"
            });

            // Index order must match amaLNBDiseqcVersions and Keys, e.g. "UNICABLE" is 5.
            Values = BuildValues<string>(new string[]
            {
                "OFF",
                "V1.0",
                "V1.1",
                "V1.2",
                "V2.0",
                "UNICABLE",
                "JESS"
            });

        }
        /// <summary>
        /// Member numbers are list positions, e.g. (int)JESS is 6, the index of "JESS" in Values
        /// and of "LNBDiSEqCVersion_Jess" in Keys.
        /// </summary>
        public enum amaLNBDiseqcVersions
        {
            OFF = 0, V10, V11, V12, V20, UNIC, JESS
        }
        #endregion InitBlock

        #region Constructor
        public AmaLNBDiseqcVersion(string key, string val) : base(Mib.Mib.NodeName.amaLNBDiseqcVersion)
        {
            // Rejects unknown strings first, then pairs from different positions, e.g.
            // ("LNBDiSEqCVersion_V11", "V1.2") gives 2 and 3 and throws Exception_KeyNoFitVal.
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
        public AmaLNBDiseqcVersion(int indx): base(Mib.Mib.NodeName.amaLNBDiseqcVersion)
        {
            // Valid indexes are 0 to 6; any other assigns nothing and does not throw.
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                this.Key = Keys[indx];
                this.Val = Values[indx];
            }
        }
        public AmaLNBDiseqcVersion() : base(Mib.Mib.NodeName.amaLNBDiseqcVersion)
        {
            this.Key = "";
            this.Val = "";
        }
        #endregion Constructor

        #region ElementsHandlingMethods
 
        /// <summary>
        /// Returns the first position of an exact, case-sensitive match, or -1 when text is absent
        /// or the array is empty.
        /// </summary>
        public static int GetIndxFromArray(string[] array, string text)
        {
            int ret = 0;
            // ret outlives the loop: the loop stops at the first match or runs on to array.Length,
            // and that end value is what signals no match.
            for (ret = 0; ret < array.Length; ret++)
            {
                if (array[ret].Equals(text))
                {
                    break;
                }
            }
            if (ret < array.Length)
            {
                return ret;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// Compares text with each key's localized string, so the result depends on the current UI
        /// culture.
        /// </summary>
        public static int GetIndxFromText(string[] keys, string text)
        {
            // Returns the first key whose localized text matches, so if two keys localize to the
            // same string, the later one is never found.
            int ret = 0;
            for (ret = 0; ret < keys.Length; ret++)
            {
                if (ResHandlerAmaElements.resourceMgr.GetString(keys[ret]).Equals(text))
                {
                    break;
                }
            }
            if (ret < keys.Length)
            {
                return ret;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Trace: "V1.2" sits at position 3, so the result is the localized text of
        /// "LNBDiSEqCVersion_V12"; passing that text and Keys.ToArray() to GetIndxFromText gives 3
        /// back.
        /// </summary>
        public static string DisplayElement(string receivedData)
        {
			if(receivedData.Equals("---"))
			{
				return "";
			}

			// An unknown code gives -1 and Keys[-1] throws.
			int indx = GetIndxFromArray(Values.ToArray(), receivedData);
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[indx]);
        }
 
        /// <summary>
        /// Same lookup as DisplayElement, so a table cell and a display field show the same
        /// localized text for one code.
        /// </summary>
        public static string TableElement(string data)
        {

			if(data.Equals("---"))
			{
				return "";
			}

			// As in DisplayElement, any code outside Values throws on Keys[-1].
			int indx = GetIndxFromArray(Values.ToArray(), data);
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[indx]);
        }


        #endregion ElementsHandlingMethods
    }
}
