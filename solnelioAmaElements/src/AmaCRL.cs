/*
 * Translates the CRL sensitivity setting between three forms: a position in Keys and Values
 * numbered by amaCRLs, a two-state tuning-memory number from the private TCRL enum, and a
 * displayed text. ToTuningMemVal turns a value string into a TCRL number, and
 * GetIndxFromTuningMemEnum turns that number back into a list position. For example, a string
 * matching values[1] gives SENSITIVE (1), and 1 maps back to CRLSLOW (1). TableElement and
 * DisplayElement only show the slow entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    public class AmaCRL : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        enum TCRL { STD, SENSITIVE };
 
        public enum amaCRLs
        {
            CRLSTD = 0,
            CRLSLOW = 1,
        }
        public const string SENSITIVITYSLOW = "SLOW";

        public AmaCRL(int indx)
            : base(Mib.Mib.NodeName.amaCRL)
        {
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaCRL()
            : base(Mib.Mib.NodeName.amaCRL)
        {
            Key = ""; Val = "";
        }

        /// <summary>
        /// Only SENSITIVE (1) selects CRLSLOW. Every other number, including out-of-range ones such
        /// as 5, falls back to CRLSTD (0).
        /// </summary>
        public static int GetIndxFromTuningMemEnum(int shortindx)
        {
            if (shortindx == ((int)TCRL.SENSITIVE))
                return (int)amaCRLs.CRLSLOW;
            else
                return (int)amaCRLs.CRLSTD; 
        }

        public static string TableElement(string data)
        {
            // The slow entry shows the resource string named by AmaSensitivityPJHum.Keys[1]. The
            // standard entry yields an empty string, so nothing is shown.
            if (data.Equals(Values[(int)amaCRLs.CRLSLOW]))
                return ResHandlerAmaElements.resourceMgr.GetString(AmaSensitivityPJHum.Keys[1]);
            else
                return "";
        }

        public static bool DisplayElement(string receivedData)
        {
            if (receivedData.Equals(Values[(int)amaCRLs.CRLSLOW]))
                return true;
            else
                return false;
        }

        #region IAmaelement Members
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            // Compares against the caller's values list, not the static Values. A string that
            // matches neither entry falls back to STD.
            if (amaString.Equals(values[(int)amaCRLs.CRLSTD]))
                return (int)TCRL.STD;
            else if (amaString.Equals(values[(int)amaCRLs.CRLSLOW]))
                return (int)TCRL.SENSITIVE;
            else
                return (int)TCRL.STD;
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
                                                                    "CRL_STD", 
                                                                    "CRL_SLOW"
                                                                });

        public static List<string> Values = BuildValues(new string[]{
                                                                        "STD", 
                                                                        SENSITIVITYSLOW
                                                            });
    }//AmaCRL
}
