/*
 * Offers three optical fibre wavelengths as parallel key and value lists, built once by the static
 * constructor. An instance holds one validated pair, chosen either by key and value or by
 * position. DisplayElement and TableElement both turn a value into the localized text of the key
 * at the same position.
 */
using System;
using System.Collections.Generic;

namespace solnelio.AmaElements
{
    public class AmaOpticalLambda : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        public enum amaOpticalLambda { AmaOpticalLambda }
        public static List<string> Keys;
        public static List<string> Values;

        /// <summary>
        /// Rejects an unknown string with Exception_NotValidValue, and a key and value taken from
        /// different positions with Exception_KeyNoFitVal.
        /// </summary>
        public AmaOpticalLambda(string key, string val) : base(Mib.Mib.NodeName.amaOpticalLambda)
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

        public AmaOpticalLambda(int indx) : base(Mib.Mib.NodeName.amaOpticalLambda)
        {
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaOpticalLambda() : base(Mib.Mib.NodeName.amaOpticalLambda)
        {
            Key = "";
            Val = "";
        }

        public static string DisplayElement(string receivedData)
        {
            // No membership check is made here. A value missing from the list makes IndexOf return
            // -1, and Keys[-1] then throws ArgumentOutOfRangeException; TableElement behaves the
            // same way.
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(receivedData)]);
        }

        public static string TableElement(string data)
        {
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
        }


        // IEnumElement ///////////
        List<string> IEnumElement.Keys
        { get { return Keys; } }
        List<string> IEnumElement.Values
        { get { return Values; } }

        static AmaOpticalLambda()
        {
            Keys = BuildKeys(
                "Fibre_1310",
                "Fibre_1490",
                "Fibre_1550" );
            Values = BuildValues(
                "FIBRE_1310",
                "FIBRE_1490",
                "FIBRE_1550"
                );
        }
    }
}
