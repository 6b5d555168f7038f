/*
 * Defines two lookup tables, each with a resource-key list and a value list in the same order,
 * built once in static constructors. The LNB layer table has nine entries: off, four voltage/22
 * kHz settings, and four polarisation/band settings. AmaLNBLayer instances pick a matching
 * key/value pair; its static helpers return localized texts for subsets of the table and map
 * polarisation/band texts to their voltage equivalents. It also converts between the nine-entry
 * index and a five-value tuning-memory code (TLAYER) in both directions. AmaChannelType holds the
 * C, S and D channel types and returns localized lists of either the first two or all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace solnelio.AmaElements
{
    /*
     *   0  "LNBLayer_OFF",
      1  "LNBLayer_14V",
      2  "LNBLayer_14V22kHz",
      3  "LNBLayer_18V",
      4  "LNBLayer_18V22kHz",
      5  "LNBLayer_VLo",
      6  "LNBLayer_VHi",
      7  "LNBLayer_HLo",
      8  "LNBLayer_HHi"
     */
    public class AmaLNBLayer : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// Index of the first polarisation/band entry (V/Lo) in Keys. Entries 0 to 4 before it are
        /// the off and voltage settings.
        /// </summary>
        public const int LAYERDISEQCOFFOFFSET = 5;

        /// <summary>
        /// Keys holds resource names and Values holds the short texts at the same positions. The
        /// static constructor fills both before any instance or helper uses them.
        /// </summary>
        public static List<string> Keys;
        public static List<string> Values;
        /// <summary>
        /// Same order as Keys and Values. OFF.ToString() gives "OFF", which DisplayElement and
        /// TableElement compare against.
        /// </summary>
        public enum amaLayers { OFF, V14, V1422kHz, V18, V1822kHz, VLo, VHi, HLo, HHi };

        /// <summary>
        /// Tuning-memory codes 0 to 4. The order differs from amaLayers: VLO=1, HLO=2, VHI=3,
        /// HHI=4.
        /// </summary>
        private enum TLAYER { UOFF, VLO, HLO, VHI, HHI };

        #region constructors
        /// <summary>
        /// Both strings must be in the tables and at the same position. Example: ("LNBLayer_18V",
        /// "18V") is accepted because both are at index 3, while ("LNBLayer_18V", "14V") throws
        /// with the message "Exception_KeyNoFitVal".
        /// </summary>
        public AmaLNBLayer(string key, string val) :
            base(Mib.Mib.NodeName.amaLNBLayer)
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
        /// An index outside 0..Count-1 is ignored, and this constructor then assigns no Key or Val.
        /// </summary>
        public AmaLNBLayer(int indx) : base(Mib.Mib.NodeName.amaLNBLayer)
        {
            if ((indx < Keys.Count) && (indx < Values.Count) && indx >= 0)
            {
                this.Key = Keys[indx];
                this.Val = Values[indx];
            }
        }

        /// <summary>
        /// The empty key and value are not entries of the tables.
        /// </summary>
        public AmaLNBLayer() : base(Mib.Mib.NodeName.amaLNBLayer)
        {
            Key = "";
            Val = "";
        }
        #endregion
        static AmaLNBLayer()
        {
            // The nine resource keys, in amaLayers order, that the helpers pass to the resource
            // manager by index.
            Keys = DefaultAmaEnum.BuildKeys<string>(
                "LNBLayer_OFF",     // "OFF",
                "LNBLayer_14V",     // "TEXT_14V",
                "LNBLayer_14V22kHz",      // "TEXT_14V22kHz",
                "LNBLayer_18V",      // "TEXT_18V",
                "LNBLayer_18V22kHz",      // "TEXT_18V22kHz",
                "LNBLayer_VLo",      // "TEXT_ChVLo",
                "LNBLayer_VHi",   // "TEXT_ChVHi",
                "LNBLayer_HLo",      // "TEXT_ChHLo",
                "LNBLayer_HHi"    // "TEXT_ChHHi",
                );

            Values = DefaultAmaEnum.BuildValues<string>(
                "OFF",
                "14V",
                "14V/22kHz",
                "18V",
                "18V/22kHz",
                "V/Lo",
                "V/Hi",
                "H/Lo",
                "H/Hi"
                );
        }

        /// <summary>
        /// Localized texts of entries 0 to 4 (off and the four voltage settings), as an object
        /// array.
        /// </summary>
        public static object[] GetDiseqcOffValuesText()
        {
            object[] text = new object[5];
            text[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);        // "OFF"
            text[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[1]);       // "14V"
            text[2] = ResHandlerAmaElements.resourceMgr.GetString(Keys[2]);       // "14V/22kHz"
            text[3] = ResHandlerAmaElements.resourceMgr.GetString(Keys[3]);       // "18V"
            text[4] = ResHandlerAmaElements.resourceMgr.GetString(Keys[4]);       // "18V/22kHz"
            return text;
        }

        /// <summary>
        /// Localized texts of entries 5 to 8 (the polarisation/band settings), as an object array.
        /// </summary>
        public static object[] GetDiseqcValuesText()
        {
            object[] text = new object[4];
            text[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[5]);       // "VLo"
            text[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[6]);       // "VHi"
            text[2] = ResHandlerAmaElements.resourceMgr.GetString(Keys[7]);       // "HLo"
            text[3] = ResHandlerAmaElements.resourceMgr.GetString(Keys[8]);       // "HHi",

            return text;
        }

        /// <summary>
        /// Same five entries as GetDiseqcOffValuesText, returned as strings.
        /// </summary>
        public static string[] GetDiseqcOffHiLoValuesString()
        {
            string[] text = new string[5];
            text[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);         // "OFF"
            text[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[1]);          // "14V"
            text[2] = ResHandlerAmaElements.resourceMgr.GetString(Keys[2]);       // "14V/22kHz"
            text[3] = ResHandlerAmaElements.resourceMgr.GetString(Keys[3]);       // "18V"
            text[4] = ResHandlerAmaElements.resourceMgr.GetString(Keys[4]);       // "18V/22kHz"

            return text;
        }

        /// <summary>
        /// Same four entries as GetDiseqcValuesText, returned as strings.
        /// </summary>
        public static string[] GetDiseqcHiLoValuesString()
        {
            string[] text = new string[4];
            text[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[5]);       // "VLo"
            text[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[6]);       // "VHi"
            text[2] = ResHandlerAmaElements.resourceMgr.GetString(Keys[7]);       // "HLo"
            text[3] = ResHandlerAmaElements.resourceMgr.GetString(Keys[8]);       // "HHi",
            return text;
        }

        /// <summary>
        /// Off plus the two voltages without 22 kHz, which are entries 0, 1 and 3.
        /// </summary>
        public static string[] GetDiseqcOffLoValuesString()
        {
            string[] text = new string[3];
            text[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);       // "OFF"
            text[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[1]);       // "14V"
            text[2] = ResHandlerAmaElements.resourceMgr.GetString(Keys[3]);       // "18V"
            return text;
        }

        /// <summary>
        /// Off plus the two 22 kHz voltages, which are entries 0, 2 and 4.
        /// </summary>
        public static string[] GetDiseqcOffHiValuesString()
        {
            string[] text = new string[3];
            text[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);       // "OFF"
            text[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[2]);       // "14V/22KHz"
            text[2] = ResHandlerAmaElements.resourceMgr.GetString(Keys[4]);       // "18V/22kHz"

            return text;
        }

        /// <summary>
        /// The two Hi entries, 6 and 8.
        /// </summary>
        public static string[] GetDiseqcHiValuesString()
        {
            string[] text = new string[2];
            text[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[6]);       // "VHi"
            text[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[8]);       // "HHi",
            return text;
        }

        /// <summary>
        /// The two Lo entries, 5 and 7.
        /// </summary>
        public static string[] GetDiseqcLoValuesString()
        {
            string[] text = new string[2];
            text[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[5]);       // "VLo"
            text[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[7]);       // "HLo"

            return text;
        }

        /// <summary>
        /// Maps localized entry k in 5..8 to entry k-4: V/Lo to 14V, V/Hi to 14V/22kHz, H/Lo to 18V
        /// and H/Hi to 18V/22kHz. OFF maps to itself. Matching uses exact Equals on the localized
        /// texts, and any other text, such as an existing voltage text, is returned unchanged.
        /// </summary>
        public static string DiseqcOffEquivalent(string p)
        {
            if (p.Equals(ResHandlerAmaElements.resourceMgr.GetString(Keys[5])))        // "VLO"
            {
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[1]);        //  "14V"
            }
            else if (p.Equals(ResHandlerAmaElements.resourceMgr.GetString(Keys[6])))        // "VHI"
            {
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[2]);        // "14V/22kHz"
            }
            else if (p.Equals(ResHandlerAmaElements.resourceMgr.GetString(Keys[7])))        // "HLO"
            {
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[3]);         // "18V"
            }
            else if (p.Equals(ResHandlerAmaElements.resourceMgr.GetString(Keys[8])))    // "HHI"
            {
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[4]);         // "18V/22kHz"
            }
            else if (p.Equals(ResHandlerAmaElements.resourceMgr.GetString(Keys[0])))      // "OFF"
            {
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);      // "OFF"
            }
            return p;
        }

        /// <summary>
        /// Converts a TLAYER code to a nine-entry index: 1 gives 5, 2 gives 7, 3 gives 6 and 4
        /// gives 8. Code 0 and any unknown code give 0 (off).
        /// </summary>
        public static int GetIndxFromTuningMemEnum(int shortindx)
        {
            switch (shortindx)
            {
                case 0:
                    return 0;
                case (int)TLAYER.VLO:
                    return 5;
                case (int)TLAYER.HLO:
                    return 7;
                case (int)TLAYER.VHI:
                    return 6;
                case (int)TLAYER.HHI:
                    return 8;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// get amalayer text from tuningmemory value
        /// and if there is not off then we plus 5, other wise we select the element for all positions
        /// </summary>
        /// <param name="shortindx"></param>
        /// <param name="ishigh"></param>
        /// <returns></returns>
        public static int GetIndxFromTuningMemEnum(int shortindx, bool ishigh)
        {
            // Only the polarisation is taken from the code, and ishigh chooses the band. With
            // ishigh true, VLO and VHI both give 6 (V/Hi), and HLO and HHI both give 8. Example:
            // code 2 (HLO) with ishigh true gives 8 (H/Hi).
            if (ishigh)
            {
                switch (shortindx)
                {
                    case 0:
                        return 0;
                    case (int)TLAYER.VLO:
                        return 6;
                    case (int)TLAYER.HLO:
                        return 8;
                    case (int)TLAYER.VHI:
                        return 6;
                    case (int)TLAYER.HHI:
                        return 8;
                    default:
                        return 0;
                }
            }
            else
            {
                // Low band: both V codes give 5 (V/Lo) and both H codes give 7 (H/Lo).
                switch (shortindx)
                {
                    case 0:
                        return 0;
                    case (int)TLAYER.VLO:
                        return 5;
                    case (int)TLAYER.HLO:
                        return 7;
                    case (int)TLAYER.VHI:
                        return 5;
                    case (int)TLAYER.HHI:
                        return 7;
                    default:
                        return 0;
                }
            }
        }

        // get for tuning memory
        private static int GetIndxForTuningMemEnum(int shortindx)
        {
            // The reverse of GetIndxFromTuningMemEnum. Entries 5 to 8 map back to their codes.
            // Voltage entries 1 to 4 map to VLO, VHI, HLO and HHI, the same pairing as
            // DiseqcOffEquivalent. -1 and any other value give 0.
            switch (shortindx)
            {
                case 0:
                    return 0;
                case 5:
                    return (int)TLAYER.VLO;
                case 7:
                    return (int)TLAYER.HLO;
                case 6:
                    return (int)TLAYER.VHI;
                case 8:
                    return (int)TLAYER.HHI;
                case 1:
                    return (int)TLAYER.VLO;
                case 2:
                    return (int)TLAYER.VHI;
                case 3:
                    return (int)TLAYER.HLO;
                case 4:
                    return (int)TLAYER.HHI;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// get a elementtext for showing in the datagridview, tabledisplaymanager call it
        /// which have not the "---"
        /// </summary>
        /// <param name="receivedData"></param>
        /// <returns></returns>
        public static string DisplayElement(string receivedData)
        {
            // Compares against the raw "OFF" text, not the localized one. Both "---" and "OFF"
            // display as empty.
            if (receivedData.Equals("---") ||
                    receivedData.Equals(amaLayers.OFF.ToString()))
            {
                return "";
            }
            return receivedData;
        }

        public static string TableElement(string data)
        {
            // "---" and "OFF" become the localized off text, and anything else passes through
            // unchanged.
            if (data.Equals("---") ||
                     data.Equals(amaLayers.OFF.ToString()))     // for TableElement
            {
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);            //  "OFF",
            }
            else
            {
                return data;
            }
        }

        #region for DiSEqC

        public int ToTuningMemVal(List<string> values, string amaString)
        {
            // The position of amaString in the caller's values list is read as a nine-entry index,
            // so the list must be in Keys/Values order. Example: with Values, "H/Lo" is at 7,
            // which gives HLO = 2. A missing string gives -1, which maps to 0.
            return GetIndxForTuningMemEnum(values.IndexOf(amaString));
        }

        #endregion implement Method for DiSEqC

        #region implement property and method
        /// <summary>
        /// Exposes the shared static lists themselves, so a change made through the interface
        /// affects every instance.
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


    /// <summary>
    /// A key/value pair for the channel type, checked against static tables like AmaLNBLayer but
    /// without a base class or interfaces.
    /// </summary>
    public class AmaChannelType
    {
        public static List<string> Keys;
        public static List<string> Values;

        private string key;
        private string value;

        /// <summary>
        /// amaChannelTypes covers the two standard types, and amaChannelTypesUser adds D at index
        /// 2, matching Keys and Values.
        /// </summary>
        public enum amaChannelTypes { C, S };
        public enum amaChannelTypesUser { C, S, D };



        #region constructors
        /// <summary>
        /// Both must be in the tables and at the same index; otherwise it throws, as in
        /// AmaLNBLayer.
        /// </summary>
        public AmaChannelType(string key, string val)
        {
            if (!Keys.Contains(key) || !Values.Contains(val))
            {
                throw new Exception("Exception_NotValidValue");
            }
            if (Keys.IndexOf(key) != Values.IndexOf(val))
            {
                throw new Exception("Exception_KeyNoFitVal");
            }

            this.key = key;
            this.value = val;
        }

        public AmaChannelType(int indx)
        {
            // An index at or above Count leaves key and value null. Unlike AmaLNBLayer, there is
            // no lower bound check here.
            if ((indx < Keys.Count) && (indx < Values.Count))       // should be equal
            {
                this.key = Keys[indx];
                this.value = Values[indx];
            }
        }
        #endregion
        static AmaChannelType()
        {
            // Resource keys for C, S and D, in the same order as Values and amaChannelTypesUser.
            Keys = DefaultAmaEnum.BuildKeys<string>(
                "ChannelType_C",     // "C: DVB-C",
                "ChannelType_S",     // "S: DVB-S/S2",
                "ChannelType_D"      // "D: DVB-T/T2",
                 );

            Values = DefaultAmaEnum.BuildValues<string>(
                "C",
                "S",
                "D"
                );
        }


        /// <summary>
        /// Standard list with only the first two entries, C and S.
        /// </summary>
        public static object[] GetChaTypeStdText()
        {
            object[] chaType = new object[2];
            chaType[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);     // "C: DVB-C"
            chaType[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[1]);    // "S: DVB-S/S2"

            return chaType;
        }
        public static string[] GetChaTypeStdString()
        {
            string[] chaType = new string[2];
            chaType[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);     // "C: DVB-C"
            chaType[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[1]);    // "S: DVB-S/S2"

            return chaType;
        }

        /// <summary>
        /// User list with all three entries, including D.
        /// </summary>
        public static object[] GetChaTypeUserText()
        {
            object[] chaType = new object[3];
            chaType[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);     // "C: DVB-C"
            chaType[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[1]);    // "S: DVB-S/S2"
            chaType[2] = ResHandlerAmaElements.resourceMgr.GetString(Keys[2]);    // "D: DVB-T/T2",

            return chaType;
        }
        public static string[] GetChaTypeUserString()
        {
            string[] chaType = new string[3];
            chaType[0] = ResHandlerAmaElements.resourceMgr.GetString(Keys[0]);     // "C: DVB-C"
            chaType[1] = ResHandlerAmaElements.resourceMgr.GetString(Keys[1]);    // "S: DVB-S/S2"
            chaType[2] = ResHandlerAmaElements.resourceMgr.GetString(Keys[2]);    // "D: DVB-T/T2",

            return chaType;
        }
    }
}
