/*
 * Holds the eight DiSEqC positions as resource keys in Keys and value strings built from "P1" to
 * "P8" in Values, paired by position. An element is built either from a checked key and value pair
 * or from an index. The static helpers turn keys into localized texts for lists of four, two or
 * all eight positions, and turn such a text back into an index. Every lookup goes through the
 * static ResHandlerAmaElements.resourceMgr, so a ResHandlerAmaElements must be constructed first;
 * otherwise the helpers throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    public class AmaLNBDiseqcPosition : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        public AmaLNBDiseqcPosition(string key, string val)
            : base(Mib.Mib.NodeName.amaLNBDiseqcPosition) 
        {
            //checking if key and value exists and fit together
            if (!Keys.Contains(key) || !Values.Contains(val))
                throw new Exception("Exception_NotValidValue");

            // Both strings exist at this point, but they must also sit at the same position. A key
            // at index 1 with the value at index 1 passes, while that key with the value at index
            // 2 throws here. The check above throws first when either string is missing.
            if (Keys.IndexOf(key) != Values.IndexOf(val))
                throw new Exception("Exception_KeyNoFitVal");

            Key = key;
            Val = val;
        }
        public AmaLNBDiseqcPosition(int indx): base(Mib.Mib.NodeName.amaLNBDiseqcPosition) 
        {
            // An out-of-range index leaves Key and Val as the base constructor set them instead of
            // throwing, unlike the key and value constructor.
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaLNBDiseqcPosition() : base(Mib.Mib.NodeName.amaLNBDiseqcPosition)
        {
            Key = ""; Val = "";
        }

        public static object[] GetDiseqcPosValuesText()
        {
            // Texts are looked up on every call, so they follow whichever resource manager
            // ResHandlerAmaElements last installed. This method and GetDiseqcPosValuesString cover
            // only the first four positions, returned here as object[] and there as string[].
            object[] obj = {    ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), 
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[1]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[2]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[3])
                           };
            return obj;
        }//GetDiseqcPosValuesText

        public static string[] GetDiseqcPosValuesString()
        {
            string[] obj = {    ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), 
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[1]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[2]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[3])
                           };
            return obj;
        }//GetDiseqcPosValuesString

        public static object[] GetDiseqcPosUnicValuesText()
        {
            // Only the first two positions are listed, as object[] here and as string[] in
            // GetDiseqcPosUnicValuesString.
            object[] obj = {    ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), 
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[1])                                
                           };
            return obj;
        }//GetDiseqcPosUnicValuesText

        public static string[] GetDiseqcPosUnicValuesString()
        {
            string[] obj = {    ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), 
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[1])
                           };
            return obj;
        }//GetDiseqcPosUnicValuesString

        public static string[] GetDiseqcPosJessValueString()
        {
            // Lists all eight positions in Keys order; GetDiseqcPosJessValuesString below builds
            // the same array.
            string[] obj = {    ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), 
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[1]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[2]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[3]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[4]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[5]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[6]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[7])
                           };
            return obj;
        }//GetDiseqcPosJessValueString

        public static string[] GetDiseqcPosJessValuesString()
        {
            string[] vl = {     ResHandlerAmaElements.resourceMgr.GetString(Keys[0]), 
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[1]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[2]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[3]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[4]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[5]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[6]),
                                ResHandlerAmaElements.resourceMgr.GetString(Keys[7])
                           };
            return vl;
        }//GetDiseqcPosJessValuesString


        /// <summary>
        /// Linear search for the first position whose localized text equals text exactly. The keys
        /// argument only sets how many positions are tried; each comparison uses the class's own
        /// Keys at that index. Returns -1 when nothing matches, for example a text not produced by
        /// the current resources.
        /// </summary>
        public static int GetIndxFromText(string[] keys, string text)
        {
            int indx = 0;
            for (;indx < keys.Length; indx++)
            {
                if (ResHandlerAmaElements.resourceMgr.GetString(Keys[indx]).Equals(text))
                    break;
            }

            // indx equals keys.Length only when the loop ran to the end without a break, which
            // means no match.
            if (indx < keys.Length) return indx;
            else return -1;
        }//GetIndxFromText

        public static string TableElement(string data)
        {
            // The value "P3" sits at index 2, so the text of Keys[2] is returned. A value not in
            // Values makes IndexOf return -1, and the Keys indexer throws
            // ArgumentOutOfRangeException.
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
        }

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }
        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

        /// <summary>
        /// Keys and Values must stay the same length and in the same order, since every method
        /// pairs them by index.
        /// </summary>
        public static List<string> Keys = BuildKeys(new string[]{   "LNBDiSEqCPosition_P1", 
                                                                    "LNBDiSEqCPosition_P2", 
                                                                    "LNBDiSEqCPosition_P3", 
                                                                    "LNBDiSEqCPosition_P4",
                                                                    "LNBDiSEqCPosition_P5", 
                                                                    "LNBDiSEqCPosition_P6", 
                                                                    "LNBDiSEqCPosition_P7", 
                                                                    "LNBDiSEqCPosition_P8"});
        
        public static List<string> Values = BuildValues(new string[]{   "P1",
                                                                        "P2",
                                                                        "P3",
                                                                        "P4",
                                                                        "P5",
                                                                        "P6",
                                                                        "P7",
                                                                        "P8"});
    }//AmaLNBDiseqcPosition
}
