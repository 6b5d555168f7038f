/*
 * Defines element types that translate between three forms of the same setting: a resource key
 * used to look up localised text, the string form kept in Values, and a list index or compact
 * tuning-memory code. Each enum-style class builds parallel static Keys and Values lists in its
 * static constructor, and the two lists are matched by position. Its constructors pick one pair by
 * key, by key and value, or by index. Static DisplayElement and TableElement helpers turn a raw
 * string into text through ResHandlerAmaElements.resourceMgr, usually by finding its position in
 * Values and reading the key at that position. The nested ReceivedParameters classes each hold one
 * string tagged with a Mib node name and hand it back unchanged from ToAmaString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    #region Table Signal
#region Channeltable

    /// <summary>
    /// Keys and Values pair by position: "ChannelTable_STD" with "0" and "ChannelTable_USR" with
    /// "5".
    /// </summary>
    public class AmaChannelTable : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// This private enum is passed to the base constructor in place of a Mib.Mib.NodeName
        /// entry, so the element is tagged with its own enum value.
        /// </summary>
        private enum DummyMibNodeEl { AmaChannelTable };
        public enum amaChannelTables { STD, USR };
        /// <summary>
        /// Equals the "5" stored in Values for the USR table, so GetIndxFromTuningMemEnum can map
        /// that raw value back to list index 1.
        /// </summary>
        private const int USERCHATAB = 5;

        public static List<string> Keys;
        public static List<string> Values;

        static AmaChannelTable()
        {
            AmaChannelTable.Keys = AmaChannelTable.BuildKeys<string>(new String[] { "ChannelTable_STD", "ChannelTable_USR" });
            AmaChannelTable.Values = AmaChannelTable.BuildValues<string>(new String[] { "0", "5" });
        }

        /// <summary>
        /// Throws if the key is unknown; otherwise Val is read at the key's own position, e.g.
        /// "ChannelTable_USR" is at index 1 and gives Val "5".
        /// </summary>
        public AmaChannelTable(string key)
            : base(AmaChannelTable.DummyMibNodeEl.AmaChannelTable)
        {
            if (!Keys.Contains(key)) throw new Exception("Exception_NotValidValue");
            this.Key = key;
            this.Val = Values[Keys.IndexOf(key)];
        }

        /// <summary>
        /// An index outside 0..Count-1 skips both assignments, so this constructor leaves Key and
        /// Val untouched rather than throwing.
        /// </summary>
        public AmaChannelTable(int indx)
            : base(AmaChannelTable.DummyMibNodeEl.AmaChannelTable)
        {
            if (indx < Keys.Count && indx >= 0)
            {
                this.Key = Keys[indx];
                this.Val = Values[indx];
            }
        }

        public AmaChannelTable()
            : base(AmaChannelTable.DummyMibNodeEl.AmaChannelTable)
        {
            this.Key = "";
            this.Val = "";
        }

        /// <summary>
        /// Maps a stored table value to a list index: 5 gives 1 (USR), and every other value,
        /// including 0, gives 0 (STD).
        /// </summary>
        public static int GetIndxFromTuningMemEnum(int tvnorm)
        {
            if (tvnorm == USERCHATAB) return 1;
            return 0;
        }

        /// <summary>
        /// A string found in values is parsed as a number, e.g. "5" gives 5. A string that is
        /// absent falls through to IndexOf, which returns -1. A listed entry that isn't numeric
        /// makes int.Parse throw a FormatException.
        /// </summary>
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            if (values.Contains(amaString)) return int.Parse(amaString);
            return values.IndexOf(amaString);
        }

        /// <summary>
        /// Goes from raw value to localised text, e.g. "5" is at Values index 1, which gives key
        /// "ChannelTable_USR" and then its resource string. Data not in Values gives index -1, and
        /// the Keys indexer then throws ArgumentOutOfRangeException.
        /// </summary>
        public static string TableElement(string data)
        {
            return ResHandlerAmaElements.resourceMgr.GetString(AmaChannelTable.Keys[AmaChannelTable.Values.IndexOf(data)]);
        }

        /// <summary>
        /// These explicit interface members return the static lists, so every instance shares one
        /// set of keys and values.
        /// </summary>
        List<string> IEnumElement.Keys { get { return AmaChannelTable.Keys; } }
        List<string> IEnumElement.Values { get { return AmaChannelTable.Values; } }
    }
#endregion

    /// <summary>
    /// Groups small classes that each wrap a single string and tag it with a Mib node name through
    /// DefaultRecPar.
    /// </summary>
    public class ReceivedParameters
    {
        public abstract class DefaultRecPar
        {
            /// <summary>
            /// Typed as Enum so that any enum value can serve as the node tag; every nested class
            /// here passes a Mib.Mib.NodeName entry.
            /// </summary>
            private Enum mibNodeEl;

            public Enum MibNodeEl { get { return mibNodeEl; } set { mibNodeEl = value; } }

            public DefaultRecPar(Enum el)
            {
                this.MibNodeEl = el;
            }

            /// <summary>
            /// "---" is treated as no data and shown as empty; any other string passes through
            /// unchanged. A null argument throws because Equals is called on it.
            /// </summary>
            public static string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---")) return "";
                return receivedData;
            }

            /// <summary>
            /// Returns 0 whatever values and amaString hold.
            /// </summary>
            public int ToTuningMemVal(List<string> values, string amaString)
            {
                return 0;
            }

        }

        public class AmaState : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            /// <summary>
            /// Four-character state codes. AmaState itself stores whatever string it is given and
            /// doesn't check it against these constants.
            /// </summary>
            public const string LOCKED = "LOCK";
            public const string UNLOCKED = "UNLK";
            public const string NOTREADY = "????";
            public const string SCAN = "SCAN";
            public const string BOOT = "BOOT";

            /// <summary>
            /// Starts empty, so an instance built with the parameterless constructor returns ""
            /// from ToAmaString.
            /// </summary>
            private string amaState = "";

            public AmaState()
                : base(Mib.Mib.NodeName.amaState)
            {
            }
            public AmaState(string state)
                : base(Mib.Mib.NodeName.amaState)
            {
                this.amaState = state;
            }

            string IAmaElement.ToAmaString()
            {
                return amaState;
            }
            
        }

        public class AmaFEC : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaFEC = "";

            public AmaFEC()
                : base(Mib.Mib.NodeName.amaFEC)
            {
            }
            public AmaFEC(string fec)
                : base(Mib.Mib.NodeName.amaFEC)
            {
                this.amaFEC = fec;
            }

            string IAmaElement.ToAmaString()
            {
                return amaFEC;
            }

        }

        public class AmaGuardInterval : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaGI = "";

            public AmaGuardInterval()
                : base(Mib.Mib.NodeName.amaGuardInterval)
            {
            }
            public AmaGuardInterval(string gi)
                : base(Mib.Mib.NodeName.amaGuardInterval)
            {
                this.amaGI = gi;
            }

            string IAmaElement.ToAmaString()
            {
                return amaGI;
            }

        }

        public class AmaTransmissionID : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaTransmissionID = "";

            public AmaTransmissionID()
                : base(Mib.Mib.NodeName.amaTransmissionId)
            {
            }
            public AmaTransmissionID(string transmissionid)
                : base(Mib.Mib.NodeName.amaTransmissionId)
            {
                this.amaTransmissionID = transmissionid;
            }

            /// <summary>
            /// Hides the base helper. When the text lacks "ID", "Main" and "Sub" are renamed and a
            /// prefix is added, e.g. "Main 3 Sub 12" becomes "TII: MainId 3 SubId 12".
            /// </summary>
            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---")) return "";

                // The check is case-sensitive, so only the exact substring "ID" takes the
                // pass-through branch.
                if (!receivedData.Contains("ID"))
                {
                    receivedData = receivedData.Replace("Main", "MainId");
                    receivedData = receivedData.Replace("Sub", "SubId");
                    // The "TII: " prefix is added only when something other than whitespace
                    // remains; blank or whitespace-only input is returned as it came.
                    return receivedData.Trim() != "" ? "TII: " + receivedData : receivedData;
                }
                else return receivedData;
            }

            string IAmaElement.ToAmaString()
            {
                return amaTransmissionID;
            }

        }

        public class AmaFFT : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaFFT = "";

            public AmaFFT()
                : base(Mib.Mib.NodeName.amaFFT)
            {
            }
            public AmaFFT(string fft)
                : base(Mib.Mib.NodeName.amaFFT)
            {
                this.amaFFT = fft;
            }

            string IAmaElement.ToAmaString()
            {
                return amaFFT;
            }
        }

        public class AmaPilots : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaPilots = "";

            public AmaPilots()
                : base(Mib.Mib.NodeName.amaPilots)
            {
            }
            public AmaPilots(string pilots)
                : base(Mib.Mib.NodeName.amaPilots)
            {
                this.amaPilots = pilots;
            }

            string IAmaElement.ToAmaString()
            {
                return amaPilots;
            }

        }

        public class AmaSoundState : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaSoundState = "";

            public AmaSoundState()
                : base(Mib.Mib.NodeName.amaSoundState)
            {
            }
            public AmaSoundState(string soundstate)
                : base(Mib.Mib.NodeName.amaSoundState)
            {
                this.amaSoundState = soundstate;
            }

            string IAmaElement.ToAmaString()
            {
                return amaSoundState;
            }

        }

        public class AmaStationName : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaStationName = "";

            public AmaStationName()
                : base(Mib.Mib.NodeName.amaStationName)
            {
            }
            public AmaStationName(string stationname)
                : base(Mib.Mib.NodeName.amaStationName)
            {
                this.amaStationName = stationname;
            }

            string IAmaElement.ToAmaString()
            {
                return amaStationName;
            }

        }

        public class AmaEMIIdentification : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaEMIIdentification = "";

            public AmaEMIIdentification()
                : base(Mib.Mib.NodeName.amaEMIIdentification)
            {
            }
            public AmaEMIIdentification(string emiidentification)
                : base(Mib.Mib.NodeName.amaEMIIdentification)
            {
                this.amaEMIIdentification = emiidentification;
            }

            string IAmaElement.ToAmaString()
            {
                return amaEMIIdentification;
            }

        }

        public class AmaRDSPICode : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaRDSPICode = "";

            public AmaRDSPICode()
                : base(Mib.Mib.NodeName.amaRDSPICode)
            {
            }
            public AmaRDSPICode(string RDSPICode)
                : base(Mib.Mib.NodeName.amaRDSPICode)
            {
                this.amaRDSPICode = RDSPICode;
            }

            string IAmaElement.ToAmaString()
            {
                return amaRDSPICode;
            }

        }

        public class AmaCNICode : ReceivedParameters.DefaultRecPar, IAmaElement
        {
            private string amaCNICode = "";

            public AmaCNICode()
                : base(Mib.Mib.NodeName.amaCNICode)
            {
            }
            public AmaCNICode(string CNICode)
                : base(Mib.Mib.NodeName.amaCNICode)
            {
                this.amaCNICode = CNICode;
            }

            string IAmaElement.ToAmaString()
            {
                return amaCNICode;
            }

        }

    }

#region Norm1B
    /// <summary>
    /// Positions pair keys with norm strings, e.g. index 3 is "Norm_DK" with "D/K".
    /// </summary>
    public class AmaNorm : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        public enum amaNorms { BG, MN, I, DK, L };

        public static List<string> Keys;
        public static List<string> Values;

        static AmaNorm()
        {
            AmaNorm.Keys = AmaNorm.BuildKeys<string>(new String[] { "Norm_BG", "Norm_MN", "Norm_I", "Norm_DK", "Norm_L" });
            AmaNorm.Values = AmaNorm.BuildValues<string>(new String[] { "B/G", "M/N", "I", "D/K", "L" });
        }

        public AmaNorm(string key, string val)
            : base(Mib.Mib.NodeName.amaNorm)
        {

            // The first check rejects unknown strings. The second rejects a valid pair taken from
            // different positions, e.g. "Norm_BG" (index 0) with "M/N" (index 1).
            if (!Keys.Contains(key) || !Values.Contains(val)) throw new Exception("Exception_NotValidValue");
            if (Keys.IndexOf(key) != Values.IndexOf(val)) throw new Exception("Exception_KeyNoFitVal");

            this.Key = key;
            this.Val = val;
        }

        public AmaNorm(int indx)
            : base(Mib.Mib.NodeName.amaNorm)
        {
            // Checks the index against both lists before reading. Out of range, Key and Val are
            // left unassigned by this constructor.
            if (indx < AmaNorm.Keys.Count && indx < AmaNorm.Values.Count && indx >= 0)
            {
                this.Key = AmaNorm.Keys[indx];
                this.Val = AmaNorm.Values[indx];
            }
        }

        public AmaNorm()
            : base(Mib.Mib.NodeName.amaNorm)
        {
            this.Key = "";
            this.Val = "";
        }

        List<string> IEnumElement.Keys { get { return AmaNorm.Keys; } }

        List<string> IEnumElement.Values { get { return AmaNorm.Values; } }


    }
    #endregion

#region LNBUnicableLO

    /// <summary>
    /// Keeps three parallel tables at the same positions: keys, GHz strings, and integer
    /// frequencies in amaLNBUnicableLOs.
    /// </summary>
    public class AmaLNBUnicableLO : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        public static List<string> Keys;
        public static List<string> Values;
        public static int[] amaLNBUnicableLOs;

        static AmaLNBUnicableLO()
        {
            AmaLNBUnicableLO.Keys = AmaLNBUnicableLO.BuildKeys<string>(new String[] { "LNBUnicableLO_1", "LNBUnicableLO_2", "LNBUnicableLO_3", "LNBUnicableLO_4", "LNBUnicableLO_5" });
            AmaLNBUnicableLO.Values = AmaLNBUnicableLO.BuildValues<string>(new String[] { "10.000GHz", "10.200GHz", "10.400GHz", "13.250GHz", "13.450GHz" });
            
            // Same order as Values, scaled so that "10.000GHz" corresponds to 10000000.
            AmaLNBUnicableLO.amaLNBUnicableLOs = new int[]{10000000, 10200000, 10400000, 13250000, 13450000};
        }

        public AmaLNBUnicableLO(string key, string val)
            : base(Mib.Mib.NodeName.amaLNBUnicableLO)
        {
            if (!Keys.Contains(key) || !Values.Contains(val)) throw new Exception("Exception_NotValidValue");
            if (Keys.IndexOf(key) != Values.IndexOf(val)) throw new Exception("Exception_KeyNoFitVal");

            this.Key = key;
            this.Val = val;
        }

        public AmaLNBUnicableLO(int indx)
            : base(Mib.Mib.NodeName.amaLNBUnicableLO)
        {
            if (indx < AmaLNBUnicableLO.Keys.Count && indx < AmaLNBUnicableLO.Values.Count && indx >= 0)
            {
                this.Key = AmaLNBUnicableLO.Keys[indx];
                this.Val = AmaLNBUnicableLO.Values[indx];
            }
        }

        public AmaLNBUnicableLO()
            : base(Mib.Mib.NodeName.amaLNBUnicableLO)
        {
            this.Key = "";
            this.Val = "";
        }

        /// <summary>
        /// keys only sets the length of the result; each entry is the "UnicableLO_Text" resource
        /// plus a space plus Values at that position, e.g. index 1 gives "&lt;text&gt; 10.200GHz".
        /// An array longer than Values makes the indexer throw.
        /// </summary>
        public static string[] GetValuesString(String[] keys)
        {
            string[] newvalues = new string[keys.Length];

            for (int ii = 0; ii < keys.Length; ii++)
            {
                newvalues[ii] = ResHandlerAmaElements.resourceMgr.GetString("UnicableLO_Text") + " " + AmaLNBUnicableLO.Values[ii];
            }
            return newvalues;
        }

        /// <summary>
        /// Reverses GetValuesString: it strips the resource prefix and its space, then searches
        /// Values linearly, e.g. "&lt;text&gt; 13.250GHz" gives 3. It returns -1 when nothing
        /// matches within keys.Length entries.
        /// </summary>
        public static int GetIndxFromText(String[] keys, string text)
        {
            text = text.Replace(ResHandlerAmaElements.resourceMgr.GetString("UnicableLO_Text") + " ", "");
            int ii = 0;
            for (; ii < keys.Length; ii++)
            {
                if (AmaLNBUnicableLO.Values[ii].Equals(text)) break;
            }
            if (ii < keys.Length) return ii;
            return -1;
        }

        /// <summary>
        /// "---" gives empty text. Otherwise the character at position 2 is removed, e.g. "abcd"
        /// becomes "abd", and the "LNBDiSEqCVersion_Unicable" resource plus a space is prefixed.
        /// Input shorter than three characters makes Remove throw.
        /// </summary>
        public static new string DisplayElement(string receivedData)
        {
            if (receivedData.Equals("---")) return "";
            return ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCVersion_Unicable") + " " + receivedData.Remove(2, 1);
        }


        /// <summary>
        /// Only trims the data and prefixes the resource text; it does no lookup in Values.
        /// </summary>
        public static string TableElement(string data)
        {
            return ResHandlerAmaElements.resourceMgr.GetString("UnicableLO_Text") + " " + data.Trim();
        }

        List<string> IEnumElement.Keys { get { return AmaLNBUnicableLO.Keys; } }

        List<string> IEnumElement.Values { get { return AmaLNBUnicableLO.Values; } }

    }


#endregion

#region LNBDiSEqCRecall


    /// <summary>
    /// Passes the bounds 0 and 99 and the node name to DefaultAmaValue&lt;int&gt; along with the
    /// value.
    /// </summary>
    public class AmaLNBDiseqcRecall : DefaultAmaValue<int>, IAmaElement
    {
        public const int diseqcrecallmin = 0;
        public const int diseqcrecallmax = 99;

        public AmaLNBDiseqcRecall(int amaval)
            : base(amaval, diseqcrecallmin, diseqcrecallmax, Mib.Mib.NodeName.amaLNBDiseqcRecall)
        {
        }
        /// <summary>
        /// int.Parse runs before the base constructor, so non-numeric text throws a FormatException
        /// there.
        /// </summary>
        public AmaLNBDiseqcRecall(string amaval)
            : base(int.Parse(amaval), diseqcrecallmin, diseqcrecallmax, Mib.Mib.NodeName.amaLNBDiseqcRecall)
        {
        }

        public AmaLNBDiseqcRecall()
            : base(0, diseqcrecallmin, diseqcrecallmax, Mib.Mib.NodeName.amaLNBDiseqcRecall)
        {
        }


        /// <summary>
        /// Builds exactly 100 entries so that array index equals the recall number 0..99; the
        /// resource text is joined to the number with no space.
        /// </summary>
        public static string[] GetValuesString()
        {
            string[] values = new string[100];

            for (int ii = 0; ii < 100; ii++)
            {
                values[ii] = ResHandlerAmaElements.resourceMgr.GetString("DiSEqCRecall") + ii.ToString();
            }
            return values;
        }

        /// <summary>
        /// keys is unused. The method scans for the first digit and parses everything from there to
        /// the end, e.g. "Recall 12" gives 12. Text with no digit returns -1, and non-digits after
        /// the first digit make int.Parse throw.
        /// </summary>
        public static int GetIndxFromText(String[] keys, string text)
        {
            string valtext;
            Regex rx = new Regex("[0-9]");
            int startindx = 0;
            for (; startindx < text.Length; startindx++)
            {
                if (rx.Match(text, startindx, 1).Success) break;
            }
            // Substring runs before the check; when startindx equals text.Length it yields ""
            // without throwing, and the following check then returns -1.
            valtext = text.Substring(startindx, text.Length - startindx);
            if (startindx < text.Length) return int.Parse(valtext);

            return -1;
        }

        public static string TableElement(string data)
        {
            return ResHandlerAmaElements.resourceMgr.GetString("DiSEqCRecall") + data;
        }

        string IAmaElement.ToAmaString()
        {
            // Pads to two digits, e.g. 7 becomes "07" and 42 stays "42".
            return String.Format("{0:D2}", this.AmaValue);
        }


    }

#endregion

#region SensitivityPJHum

    /// <summary>
    /// Has only the empty constructor and no IEnumElement members. Its node tag is a private enum,
    /// as in AmaChannelTable.
    /// </summary>
    public class AmaSensitivityPJHum : DefaultAmaEnum, IAmaElement
    {
        private enum DummyMibNodeEl { AmaSensitivityPJHum };
        public enum amaSensitivityPJHums { SENSNONE, SENSCRL, SENSAGC};
        
        public static List<string> Keys;
        public static List<string> Values;

        static AmaSensitivityPJHum()
        {
            AmaSensitivityPJHum.Keys = AmaSensitivityPJHum.BuildKeys<string>(new String[] { "Sens_None", "Sens_CRL", "Sens_AGC" });
            AmaSensitivityPJHum.Values = AmaSensitivityPJHum.BuildValues<string>(new String[] { "NONE", "CRL", "AGC" });
        }

        public AmaSensitivityPJHum()
            : base(AmaSensitivityPJHum.DummyMibNodeEl.AmaSensitivityPJHum)
        {
            this.Key = "";
            this.Val = "";
        }


    }

#endregion

#region RemoteSupplyVoltage

    /// <summary>
    /// Seventeen settings are held in the full lists: OFF and 5V through 20V. The
    /// amaRemoteSupplyVoltages members line up with list positions, so RSV5V is 1 and RSV18V is 14.
    /// </summary>
    public class AmaRemoteSupplyVoltage : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// Compact codes for the three states the tuning memory holds: 0 off, 1 for 5V, 2 for 18V.
        /// </summary>
        private enum TREMOTE { REMOTEOFF = 0, REMOTE5V, REMOTE18V }
        public enum amaRemoteSupplyVoltages { RSVOFF, RSV5V, RSV6V, RSV7V, RSV8V, RSV9V, RSV10V, RSV11V, RSV12V, RSV13V, RSV14V, RSV15V, RSV16V, RSV17V, RSV18V, RSV19V, RSV20V };
        /// <summary>
        /// Position of "OFF" in Keys and Values.
        /// </summary>
        public const int INDXOFF = 0;

        public static List<string> Keys;
        public static List<string> Values;

        static AmaRemoteSupplyVoltage()
        {
            AmaRemoteSupplyVoltage.Keys = AmaRemoteSupplyVoltage.BuildKeys<string>(new String[] {"RemoteSuppVolt_OFF", "RemoteSuppVolt_5V", "RemoteSuppVolt_6V", "RemoteSuppVolt_7V", "RemoteSuppVolt_8V", "RemoteSuppVolt_9V", "RemoteSuppVolt_10V", 
                                                                                "RemoteSuppVolt_11V", "RemoteSuppVolt_12V","RemoteSuppVolt_13V", "RemoteSuppVolt_14V", "RemoteSuppVolt_15V", "RemoteSuppVolt_16V", 
                                                                                "RemoteSuppVolt_17V", "RemoteSuppVolt_18V", "RemoteSuppVolt_19V", "RemoteSuppVolt_20V"});
            AmaRemoteSupplyVoltage.Values = AmaRemoteSupplyVoltage.BuildValues<string>(new String[] { "OFF", "5V", "6V", "7V", "8V", "9V", "10V", 
                                                                                "11V", "12V", "13V", "14V","15V", "16V", "17V", "18V", 
                                                                                "19V", "20V"});
        }

        public AmaRemoteSupplyVoltage(string key, string val)
            : base(Mib.Mib.NodeName.amaRemoteSupplyVoltage)
        {
            if (!Keys.Contains(key) || !Values.Contains(val)) throw new Exception("Exception_NotValidValue");
            if (Keys.IndexOf(key) != Values.IndexOf(val)) throw new Exception("Exception_KeyNoFitVal");

            this.Key = key;
            this.Val = val;
        }

        public AmaRemoteSupplyVoltage(int indx)
            : base(Mib.Mib.NodeName.amaRemoteSupplyVoltage)
        {
            if (indx < AmaRemoteSupplyVoltage.Keys.Count && indx < AmaRemoteSupplyVoltage.Values.Count && indx >= 0)
            {
                this.Key = AmaRemoteSupplyVoltage.Keys[indx];
                this.Val = AmaRemoteSupplyVoltage.Values[indx];
            }
        }

        public AmaRemoteSupplyVoltage()
            : base(Mib.Mib.NodeName.amaRemoteSupplyVoltage)
        {
            this.Key = "";
            this.Val = "";
        }

        /// <summary>
        /// Expands a compact code to a full list index: 0 gives 0, 1 gives 1 (5V), 2 gives 14
        /// (18V), and any other code gives 0 (OFF).
        /// </summary>
        public static int GetIndxFromTuningMemEnum(int shortindx)
        {
            switch ((TREMOTE)shortindx)
            {
                case TREMOTE.REMOTEOFF:
                    return 0;
                case TREMOTE.REMOTE5V:
                    return (int)amaRemoteSupplyVoltages.RSV5V;
                case TREMOTE.REMOTE18V:
                    return (int)amaRemoteSupplyVoltages.RSV18V;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Inverse of GetIndxFromTuningMemEnum: 1 gives 1 and 14 gives 2. Every other index, e.g. 8
        /// for 12V, collapses to 0, the off code.
        /// </summary>
        private static int GetIndxForTuningMemEnum(int shortindx)
        {
            switch (shortindx)
            {
                case (int)amaRemoteSupplyVoltages.RSV5V:
                    return (int)TREMOTE.REMOTE5V;
                case (int)amaRemoteSupplyVoltages.RSV18V:
                    return (int)TREMOTE.REMOTE18V;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The entries are ordered like the TREMOTE codes, so array position equals the compact
        /// code.
        /// </summary>
        public static string[] GetTunMemValuesString()
        {
            string[] values = new string[3];
            values[0] = ResHandlerAmaElements.resourceMgr.GetString(AmaRemoteSupplyVoltage.Keys[(int)amaRemoteSupplyVoltages.RSVOFF]);
            values[1] = ResHandlerAmaElements.resourceMgr.GetString(AmaRemoteSupplyVoltage.Keys[(int)amaRemoteSupplyVoltages.RSV5V]);
            values[2] = ResHandlerAmaElements.resourceMgr.GetString(AmaRemoteSupplyVoltage.Keys[(int)amaRemoteSupplyVoltages.RSV18V]);
            return values;
        }

        public static new string DisplayElement(string receivedData)
        {
            // Both the "---" placeholder and "OFF" display as empty text; other values are
            // trimmed.
            if (receivedData.Equals("---") || receivedData.Equals(AmaRemoteSupplyVoltage.Values[(int)AmaRemoteSupplyVoltage.amaRemoteSupplyVoltages.RSVOFF])) return "";
            return receivedData.Trim();
        }

        public static string TableElement(string data)
        {
            if (data.Equals("---")) return "";
            // Looks up the value's position to find its key, e.g. "12V" is at index 8, giving
            // "RemoteSuppVolt_12V". Data absent from Values gives -1, and the indexer throws.
            return ResHandlerAmaElements.resourceMgr.GetString(AmaRemoteSupplyVoltage.Keys[AmaRemoteSupplyVoltage.Values.IndexOf(data)]);
        }

        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            // Takes the position in values and converts it to a compact code, e.g. "18V" in Values
            // is 14, which gives 2. A missing string is -1, which gives 0.
            return AmaRemoteSupplyVoltage.GetIndxForTuningMemEnum(values.IndexOf(amaString));
        }

        List<string> IEnumElement.Keys { get { return AmaRemoteSupplyVoltage.Keys; } }

        List<string> IEnumElement.Values { get { return AmaRemoteSupplyVoltage.Values; } }

    }

#endregion

    #endregion



}
