/*
 * Maps the two AFC settings between a resource key in Keys and a value string in Values, paired by
 * list position as numbered by amaAFCs. The index constructor picks one pair from the static
 * lists, the explicit IEnumElement members expose the same lists, and the static helpers compare
 * received strings against Values.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    public class AmaAFC : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        public enum amaAFCs
        {
            AFCSTD = 0,
            AFCOFF = 1,
        }

        public AmaAFC(int indx)
            : base(Mib.Mib.NodeName.amaAFC)
        {
            // Both counts are checked, so an index that fits one list but not the other is
            // ignored. An index out of range leaves Key and Val as the base constructor set them.
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaAFC()
            : base(Mib.Mib.NodeName.amaAFC)
        {
            Key = ""; Val = "";
        }

        public static string TableElement(string data)
        {
            //AFC should not be displayed in statiustic -> no key value available
            return "";
        }

        public static bool DisplayElement(string receivedData)
        {
            // True only for an exact, case-sensitive match with the entry at index 1, which is
            // built from "OFF". A null receivedData throws NullReferenceException.
            if (receivedData.Equals(Values[(int)amaAFCs.AFCOFF]))
                return true;
            else
                return false;
        }

        #region IAmaelement Members
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            // Returns -1 for any input, whereas AmaCRL maps its value strings to numbers.
            return -1;
        }
        #endregion

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }
        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

        public static List<string> Keys = BuildKeys(new string[]{
                                                                        "AFC_STD", 
                                                                        "AFC_OFF"
                                                                    });

        public static List<string> Values = BuildValues(new string[]{
                                                                        "STD", 
                                                                        "OFF"
                                                            });
    }//AmaAFC
}
