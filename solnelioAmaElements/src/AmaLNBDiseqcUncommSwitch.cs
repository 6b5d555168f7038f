/*
 * Lists the ON and OFF states of four switches as eight paired keys and values, built once by the
 * static constructor. An instance holds one validated pair, chosen either by key and value or by
 * position. DisplayElement condenses a received text that names several switch states into a
 * single hex digit showing which switches are on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace solnelio.AmaElements
{
   public class AmaLNBDiseqcUncommSwitch : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// The enum order matches the lists: ON states sit at the even positions 0, 2, 4 and 6, and
        /// OFF states at the odd ones. DisplayElement depends on this order.
        /// </summary>
        public enum amaLNBDisUncSws { SW1ON, SW1OFF, SW2ON, SW2OFF, SW3ON, SW3OFF, SW4ON, SW4OFF }
        public static List<string> Keys;
        public static List<string> Values;

        /// <summary>
        /// Throws Exception_NotValidValue for an unknown key or value, and Exception_KeyNoFitVal
        /// when the key and value sit at different positions.
        /// </summary>
        public AmaLNBDiseqcUncommSwitch(string key, string val) : base(Mib.Mib.NodeName.amaLNBDiseqcUncommSwitch)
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

        public AmaLNBDiseqcUncommSwitch(int indx) : base(Mib.Mib.NodeName.amaLNBDiseqcUncommSwitch)
        {
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaLNBDiseqcUncommSwitch() : base(Mib.Mib.NodeName.amaLNBDiseqcUncommSwitch)
        {
            Key = "";
            Val = "";
        }

        public static string DisplayElement(string receivedData)      // hier nur hexadezimalwert anzeigen
        {
            if (receivedData.Equals("---"))
            {
                return "";
            }
            else
            {
                int hexVal = 0;
                // Each switch found ON adds its own bit: switch 1 adds 1, switch 2 adds 2, switch
                // 3 adds 4 and switch 4 adds 8. A text containing Values[0] and Values[4] gives 1
                // + 4 = 5 and returns "5". All four on gives 15, shown as "f", and none on gives
                // "0". The OFF entries at odd positions are never examined.
                if (receivedData.Contains(Values[0]))
                    hexVal = hexVal + 1;
                if (receivedData.Contains(Values[2]))
                    hexVal = hexVal + 2;
                if (receivedData.Contains(Values[4]))
                    hexVal = hexVal + 4;
                if (receivedData.Contains(Values[6]))
                    hexVal = hexVal + 8;

                return string.Format("{0:x}", hexVal);
            }
        }

        // IEnumElement ///////////
        List<string> IEnumElement.Keys
        { get { return Keys; } }
        List<string> IEnumElement.Values
        { get { return Values; } }

        static AmaLNBDiseqcUncommSwitch()
        {
            Keys = BuildKeys(
                "LNBDiSEqCUncSw_1On",
                "LNBDiSEqCUncSw_1Off",
                "LNBDiSEqCUncSw_2On",
                "LNBDiSEqCUncSw_2Off",
                "LNBDiSEqCUncSw_3On",
                "LNBDiSEqCUncSw_3Off",
                "LNBDiSEqCUncSw_4On",
                "LNBDiSEqCUncSw_4Off"
                );
            Values = BuildValues(
                "SW1=ON",
                "SW1=OFF",
                "SW2=ON",
                "SW2=OFF",
                "SW3=ON",
                "SW3=OFF",
                "SW4=ON",
                "SW4=OFF"
                );
        }
    }



}
