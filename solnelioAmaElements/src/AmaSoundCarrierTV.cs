/*
 * Lists three TV sound carrier choices as parallel key and value lists, built once by the static
 * constructor and tied to the amaSoundCarrier Mib node. An instance holds one validated pair,
 * chosen either by key and value or by position. DisplayElement and TableElement both turn a
 * received value into localized text.
 */
using System;
using System.Collections.Generic;

namespace solnelio.AmaElements
{

    public class AmaSoundCarrierTV : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// The enum order SC1, SC2, NIC matches the positions in Keys and Values.
        /// </summary>
        public enum amaSCTVs { SC1, SC2, NIC }
        public static List<string> Keys;
        public static List<string> Values;

        public AmaSoundCarrierTV(string key, string val) : base(Mib.Mib.NodeName.amaSoundCarrier)
        {
            if (!Keys.Contains(key) || !Values.Contains(val))
                throw new Exception("Exception_NotValidValue");
            else if (Keys.IndexOf(key) != Values.IndexOf(val))
                throw new Exception("Exception_KeyNoFitVal");
            else
            {
                Key = key;
                Val = val;
            }
        }

        public AmaSoundCarrierTV(int indx) : base(Mib.Mib.NodeName.amaSoundCarrier)
        {
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaSoundCarrierTV() : base(Mib.Mib.NodeName.amaSoundCarrier)
        {
            Key = "";
            Val = "";
        }

        public static string DisplayElement(string receivedData)
        {
            // The "---" placeholder and any value not in the list both give an empty string. Only
            // a known value reaches the lookup, so IndexOf never returns -1 here.
            if (receivedData.Equals("---"))
                return "";
            else if (Values.Contains(receivedData))
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(receivedData)]);
            else
                return "";
        }

        public static string TableElement(string data)
        {
            // Gives exactly the same results as DisplayElement for the same input.
            if (data.Equals("---"))
                return "";
            else if (Values.Contains(data))
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
            else
                return "";
        }


        // IEnumElement ///////////
        List<string> IEnumElement.Keys
        { get { return Keys; } }
        List<string> IEnumElement.Values
        { get { return Values; } }

        static AmaSoundCarrierTV()
        {
            Keys = BuildKeys(
                "SCTV_SC1",
                "SCTV_SC2",
                "SCTV_NICAM"
                );
            Values = BuildValues(
                "SC1",
                "SC2",
                "NIC"
                );
        }
    }
}
