/*
 * Describes a two-entry setting whose codes are "ANA" and "DIG". A static list of keys and a
 * static list of codes line up by index, are filled once by the static constructor, and are shared
 * by every instance, including through the IEnumElement properties. A constructor picks one pair
 * by matching strings or by position, or leaves both empty. The static methods shorten a code to
 * one letter and turn that letter back into a position.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaAnaDig : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        #region Attributes
        /// <summary>
        /// Analog TV mode code.
        /// </summary>
        public const string ATVMODE = "ATV";

        /// <summary>
        /// Set once by the static constructor and shared by every instance; position i of Keys
        /// pairs with position i of Values, so index 1 pairs "AnaDig_DIG" with "DIG".
        /// </summary>
        public static List<string> Keys;
        public static List<string> Values;
        #endregion

        #region Properties

        /// <summary>
        /// The explicit interface members hand back the static list itself, not a copy, so anything
        /// changed through IEnumElement also changes AmaAnaDig.Keys.
        /// </summary>
        List<string> IEnumElement.Keys
        {
            get
            {
                return AmaAnaDig.Keys;
            }
        }
        List<string> IEnumElement.Values
        {
            get
            {
                return AmaAnaDig.Values;
            }
        }
        #endregion Properties

        #region InitBlock
        static AmaAnaDig()
        {
            Keys = BuildKeys<string>(new string[]
            {
                "AnaDig_ANA",
                "AnaDig_DIG"
            });


            // Codes equal the names of amaAnaDigs, which DisplayElement relies on through
            // ToString().
            Values = BuildValues<string>(new string[]
            {
                "ANA",
                "DIG"
            });
        }
        public enum amaAnaDigs
        {
            ANA = 0, DIG
        }
        /// <summary>
        /// Single-letter display forms; members line up by number with amaAnaDigs.
        /// </summary>
        public enum amaAnaDigsDisplayed
        {
            A = 0, D
        }
        #endregion InitBlock

        #region Constructor

        /// <summary>
        /// Both checks are needed: the first rejects unknown strings, and the second rejects known
        /// strings from different positions, e.g. ("AnaDig_ANA", "DIG") gives indexes 0 and 1 and
        /// throws Exception_KeyNoFitVal.
        /// </summary>
        public AmaAnaDig(string key, string val): base(Mib.Mib.NodeName.amaAnaDig)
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
        /// <summary>
        /// Only 0 and 1 select a pair; any other index assigns neither Key nor Val and does not
        /// throw.
        /// </summary>
        public AmaAnaDig(int indx): base(Mib.Mib.NodeName.amaAnaDig)
        {
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                this.Key = Keys[indx];
                this.Val = Values[indx];
            }
        }
        public AmaAnaDig() : base(Mib.Mib.NodeName.amaAnaDig)
        {
            this.Key = "";
            this.Val = "";
        }
        #endregion Constructor

        #region ElementsHandlingMethods
        /// <summary>
        /// Compares against the enum member names, so "ANA" becomes "A"; a null argument throws
        /// NullReferenceException because Equals is called on it.
        /// </summary>
        public static string DisplayElement(string receivedData)
        {
            // Unknown input gives an empty string, not an exception.
            if (receivedData.Equals(amaAnaDigs.ANA.ToString()))
            {
                return amaAnaDigsDisplayed.A.ToString();
            }
            if (receivedData.Equals(amaAnaDigs.DIG.ToString()))
            {
                return amaAnaDigsDisplayed.D.ToString();
            }

            return "";
        }
        /// <summary>
        /// Same mapping as DisplayElement: "DIG" gives "D", and any other text gives an empty
        /// string.
        /// </summary>
        public static string TableElement(string data)
        {
            if (data.Equals(amaAnaDigs.ANA.ToString()))
            {
                return amaAnaDigsDisplayed.A.ToString();
            }
            if (data.Equals(amaAnaDigs.DIG.ToString()))
            {
                return amaAnaDigsDisplayed.D.ToString();
            }
            return "";
        }

        /// <summary>
        /// Inverse of DisplayElement: "A" gives 0 and "D" gives 1; keys is ignored, and any other
        /// text gives -1.
        /// </summary>
        public static int GetIndxFromText(string[] keys, string text)
        {
            if (text.Equals(amaAnaDigsDisplayed.A.ToString()))
            {
                return 0;
            }
            if (text.Equals(amaAnaDigsDisplayed.D.ToString()))
            {
                return 1;
            }
            return -1;
        }

        /// <summary>
        /// Tuning-memory value is the position of amaString in the given list, or -1 when it is
        /// absent.
        /// </summary>
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            return values.IndexOf(amaString);
        }
        #endregion ElementsHandlingMethods
    }
}
