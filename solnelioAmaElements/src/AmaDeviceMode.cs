/*
 * Describes the device mode as a two-entry list of resource keys and matching values, filled once
 * by the static constructor and shared by all instances. An index picks the key and the value at
 * the same position. DisplayElement gives a label only for the analyzer value and an empty string
 * for everything else.
 */
using System;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaDeviceMode : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// The enum positions index the static lists: DEVMODERECEIVER is 0 and DEVMODEANALYZ is 1.
        /// </summary>
        public enum amaDeviceModes { DEVMODERECEIVER, DEVMODEANALYZ }

        public static List<string> Keys;
        public static List<string> Values;

        public AmaDeviceMode(int indx) : base(Mib.Mib.NodeName.amaDeviceMode)
        {
            // An index outside 0..1 leaves Key and Val as the base constructor left them.
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaDeviceMode() : base(Mib.Mib.NodeName.amaDeviceMode)
        {
            Key = "";
            Val = "";
        }

        public static string TableElement(string data)
        {
            return "";
        }

        public static string DisplayElement(string receivedData)
        {
            // Any other text, including the receiver value, gives an empty string.
            if (receivedData.Equals(Values[(int)amaDeviceModes.DEVMODEANALYZ]))
                return "ANALYZER";
            else
                return "";
        }

        // IAmaElement ///////////
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            return -1;
        }

        // IEnumElement ///////////
        List<string> IEnumElement.Keys
        { get { return Keys; } }
        List<string> IEnumElement.Values
        { get { return Values; } }

        static AmaDeviceMode()
        {
            Keys = BuildKeys(new string[] { "DevMode_Receiver", "DevMode_Analyz" });
            Values = BuildValues(new string[] { "RECMODE", "ANALYZMODE" });
        }
    }
}
