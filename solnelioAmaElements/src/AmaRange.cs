/*
 * Converts a reception range between a resource key and its short code, which sit at the same
 * position in two static lists that the static constructor fills once. The instance constructors
 * choose one pair, either by key and value or by index, and pass the node name to the base class.
 * DisplayElement and TableElement turn a received short code into localized text. They find the
 * code's position in Values and read the key at that position. The interface properties return the
 * same shared lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace solnelio.AmaElements
{
    /// <summary>
    /// Keys and Values follow the amaRanges order; AmaSymbolRate.ValidateInput takes this index as
    /// its range number.
    /// </summary>
    public class AmaRange : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /*
         * "SAT","TV","FM","RC","EMI","DAB"
         */

        public static List<string> Keys;
        public static List<string> Values;

        public enum amaRanges { SAT, TV, FM, RC, EMI, DAB, ANA, NOISE, MOSA }

        #region constructors
        /// <summary>
        /// Both texts must be in the lists and at the same index. For example, "Range_TV" with "TV"
        /// (both at 1) is accepted, but "Range_TV" with "FM" throws Exception_KeyNoFitVal.
        /// </summary>
        public AmaRange(string key, string val) :
            base(Mib.Mib.NodeName.amaRange)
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

        public AmaRange(int indx) : base(Mib.Mib.NodeName.amaRange)
        {
            // The lists hold six entries (SAT through DAB), so only 0..5 sets a pair. Any other
            // index leaves Key and Val as the base constructor left them.
            if ((indx < Keys.Count) && (indx < Values.Count) && indx >= 0)
            {
                this.Key = Keys[indx];
                this.Val = Values[indx];
            }
        }

        /// <summary>
        /// Starts with an empty key and value, which matches no entry in the lists.
        /// </summary>
        public AmaRange() : base(Mib.Mib.NodeName.amaRange)
        {
            Key = "";
            Val = "";
        }
        #endregion
        static AmaRange()
        {
            // This runs before the first use of the class, so the lists are ready for every
            // instance constructor.
            Keys = DefaultAmaEnum.BuildKeys<string>(
                                                "Range_SAT",    // "SAT",
                                                "Range_TV",     // "TV",
                                                "Range_FM",     // "FM",
                                                "Range_RC",     // "RC",
                                                "Range_EMI",    // "EMI",
                                                "Range_DAB"     // "DAB"
                                                );

            Values = DefaultAmaEnum.BuildValues<string>(
                                        "SAT",
                                        "TV",
                                        "FM",
                                        "RC",
                                        "EMI",
                                        "DAB"
                                            );
        }
        

        /// <summary>
        /// receivedData is range
        /// </summary>
        /// <param name="receivedData"></param>
        /// <returns></returns>
        public static string DisplayElement(string receivedData)
        {
            // "---" stands for no data and shows as blank. Any other code, such as "TV", is found
            // at index 1 and shown as the resource text for "Range_TV".
            if (receivedData.Equals("---"))
            {
                return "";
            }
            else
            {
                // A value that is not in Values gives index −1, and Keys[−1] throws
                // ArgumentOutOfRangeException.
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(receivedData)]);
            }
        }

        public static string TableElement(string data)
        {       
            // There is no "---" guard here, so every input has to be one of the Values.
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
        }
        #region implement property and method
        /// <summary>
        /// This returns the static list itself, so a change made through it affects every instance.
        /// </summary>
        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }

        List<string> IEnumElement.Values
        {
            get { return Values; }
        }
        #endregion
    }
}
