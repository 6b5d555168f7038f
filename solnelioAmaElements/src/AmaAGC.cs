/*
 * Converts the AGC setting between device strings (STD, SLOW), resource keys, table text and
 * tuning-memory numbers. The int constructor picks a Key and Val pair by their shared index.
 * GetIndxFromTuningMemEnum and ToTuningMemVal translate between that two-entry index and the TAGC
 * numbering. TableElement and DisplayElement turn a received device value into shown text or a
 * mark flag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    /// <summary>
    /// AGC setting. TAGC places SENSITIVE at 1 and STD at 3, so the tuning memory uses 1 for slow
    /// and 3 for standard.
    /// </summary>
    public class AmaAGC : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// The DUMMY members only push SENSITIVE and STD to the numbers the tuning memory expects,
        /// so removing or reordering them changes both conversions.
        /// </summary>
        enum TAGC { DUMMY1, SENSITIVE, DUMMY2, STD};
        
        public enum amaAGCs
        {
            AGCSTD = 0,
            AGCSLOW = 1,
        }
        /// <summary>
        /// Used in Values, so the SLOW entry and any caller comparing against this constant share
        /// one text.
        /// </summary>
        public const string SENSITIVITYSLOW = "SLOW";

        /// <summary>
        /// An index outside 0..1 leaves Key and Val as the base constructor set them, without an
        /// exception.
        /// </summary>
        public AmaAGC(int indx)
            : base(Mib.Mib.NodeName.amaAGC)
        {
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaAGC()
            : base(Mib.Mib.NodeName.amaAGC)
        {
            Key = ""; Val = "";
        }

        /// <summary>
        /// Only 1 gives SLOW, so 3 and any other number map to STD.
        /// </summary>
        public static int GetIndxFromTuningMemEnum(int shortindx)
        {
            if (shortindx == (int)TAGC.SENSITIVE)
                return (int)amaAGCs.AGCSLOW;
            else
                return (int)amaAGCs.AGCSTD;
        }

        /// <summary>
        /// Both states take their text from the AmaSensitivityPJHum keys, not from the AGC keys.
        /// </summary>
        public static string TableElement(string data)
        {
            if (data.Equals(Values[(int)amaAGCs.AGCSLOW]))
            {
                return ResHandlerAmaElements.resourceMgr.GetString(AmaSensitivityPJHum.Keys[(int)AmaSensitivityPJHum.amaSensitivityPJHums.SENSAGC]);
            }
            else
                return ResHandlerAmaElements.resourceMgr.GetString(AmaSensitivityPJHum.Keys[(int)AmaSensitivityPJHum.amaSensitivityPJHums.SENSNONE]);
        }

        /// <summary>
        /// True only for SLOW, so standard AGC is not marked.
        /// </summary>
        public static bool DisplayElement(string receivedData)
        {
            if (receivedData.Equals(Values[(int)amaAGCs.AGCSLOW]))
                return true;
            else
                return false;
        }

        #region IAmaelement Members
        /// <summary>
        /// STD and any unknown string give 3; SLOW gives 1.
        /// </summary>
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            // Indexes the list passed in, so it needs at least two entries; e.g. with the static
            // Values, "SLOW" misses index 0, matches index 1 and returns 1.
            if (amaString.Equals(values[(int)amaAGCs.AGCSTD]))
                return (int)TAGC.STD;
            else if (amaString.Equals(values[(int)amaAGCs.AGCSLOW]))
                return (int)TAGC.SENSITIVE;
            else
                return (int)TAGC.STD; 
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
                                                                    "AGC_STD", 
                                                                    "AGC_SLOW"
                                                                });
        
        public static List<string> Values = BuildValues(new string[]{
                                                                        "STD", 
                                                                        SENSITIVITYSLOW
                                                            });
    }//AmaAGC
}
