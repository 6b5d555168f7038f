/*
 * Represents a bandwidth setting from 24 to 192 MHz in 1 MHz steps, held as 169 parallel resource
 * keys and value strings that the static constructor builds once. An instance holds one matched
 * key/value pair, chosen either by a validated key and value or by list position. TableElement
 * maps a value back through its position to the localized text of the key at that position.
 * GetIndxFromTuningMemEnum turns a list position into the matching MHz number by adding FREQMIN.
 */
using System;
using System.Collections.Generic;

namespace solnelio.AmaElements {

    public class AmaDocsis31Bandwidth : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        public const int FREQDEFAULT = 2;
        /// <summary>
        /// This unit text ends every value string passed to BuildValues, for example "24MHz".
        /// </summary>
        public const string DEFAULTUNIT = "MHz"; 

        public static List<string> Keys;
        public static List<string> Values;

        /// <summary>
        /// FREQMIN and FREQMAX equal the first and last bandwidths in the lists. FREQMIN is also
        /// the offset that GetIndxFromTuningMemEnum adds, so both constants must change along with
        /// the lists.
        /// </summary>
        public const float FREQMIN = 24.0f;
        public const float FREQMAX = 192.0f;
        
        /// <summary>
        /// This single-member private enum is what gets passed to the base constructor as the node
        /// element. Instances therefore carry DummyMibNodeEl.AmaDocsis31Bandwidth rather than a
        /// Mib.NodeName member.
        /// </summary>
        private enum DummyMibNodeEl
        {
            AmaDocsis31Bandwidth
        }

        /// <summary>
        /// Both strings must exist in their lists and sit at the same position. Keys[6] with
        /// Values[6] (the 30 MHz entry) is accepted, while Keys[6] with Values[7] throws
        /// Exception_KeyNoFitVal. An unknown string throws Exception_NotValidValue before any
        /// positions are compared.
        /// </summary>
        public AmaDocsis31Bandwidth(string key, string val) : base (DummyMibNodeEl.AmaDocsis31Bandwidth) {
            if (!Keys.Contains(key) || !Values.Contains(val))
                throw new Exception("Exception_NotValidValue");
            else if (Keys.IndexOf(key) != Values.IndexOf(val))
                throw new Exception("Exception_KeyNoFitVal");
            else
            {
                // This line is reached only when key and value agree, so this constructor never
                // stores a mismatched pair.
                Key = key;
                Val = val;
            }
        }

        public AmaDocsis31Bandwidth() : base (DummyMibNodeEl.AmaDocsis31Bandwidth) {
            Key = "";
            Val = "";
        }

        /// <summary>
        /// Position 0 selects 24 MHz and position 168 selects 192 MHz. An index outside 0..168 is
        /// silently ignored, and Key and Val keep whatever the base constructor gave them.
        /// </summary>
        public AmaDocsis31Bandwidth(int indx) : base(DummyMibNodeEl.AmaDocsis31Bandwidth)
        {
            if(indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        /// <summary>
        /// Adds the 24 MHz lower limit to a list position, which gives a bandwidth in MHz rather
        /// than a position: 0 gives 24, 6 gives 30 and 168 gives 192. No range check is made, so
        /// 200 gives 224, which has no entry in the lists.
        /// </summary>
        public static int GetIndxFromTuningMemEnum(int indx)
        {
            int docsisIndex = indx + (int)AmaDocsis31Bandwidth.FREQMIN;
            return docsisIndex;
        }

       /// <summary>
       /// Finds the position of data in Values and returns the localized text stored under the key
       /// at that position. For a value that is not in the list, IndexOf returns -1 and Keys[-1]
       /// throws ArgumentOutOfRangeException.
       /// </summary>
       public static string TableElement(string data)
       {
           return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
       }

        // IEnumElement ///////////
        List<string> IEnumElement.Keys
        { get { return Keys; } }
        /// <summary>
        /// Both interface properties hand out the shared static lists themselves, not copies, so a
        /// change made through them affects every instance.
        /// </summary>
        List<string> IEnumElement.Values
        { get { return Values; } }

        /// <summary>
        /// Runs once, before the type is first used. Entry i of Keys, BW_(24+i), must pair with
        /// entry i of Values, (24+i)MHz, because the constructors, TableElement and
        /// GetIndxFromTuningMemEnum all rely on that shared position.
        /// </summary>
        static AmaDocsis31Bandwidth()
        {
            // There are 169 keys, one for each whole megahertz from 24 to 192; each entry is the
            // name TableElement passes to the resource manager.
            Keys = BuildKeys(
                "BW_24",
                "BW_25",
                "BW_26",
                "BW_27",
                "BW_28",
                "BW_29",
                "BW_30",
                "BW_31",
                "BW_32",
                "BW_33",
                "BW_34",
                "BW_35",
                "BW_36",
                "BW_37",
                "BW_38",
                "BW_39",
                "BW_40",
                "BW_41",
                "BW_42",
                "BW_43",
                "BW_44",
                "BW_45",
                "BW_46",
                "BW_47",
                "BW_48",
                "BW_49",
                "BW_50",
                "BW_51",
                "BW_52",
                "BW_53",
                "BW_54",
                "BW_55",
                "BW_56",
                "BW_57",
                "BW_58",
                "BW_59",
                "BW_60",
                "BW_61",
                "BW_62",
                "BW_63",
                "BW_64",
                "BW_65",
                "BW_66",
                "BW_67",
                "BW_68",
                "BW_69",
                "BW_70",
                "BW_71",
                "BW_72",
                "BW_73",
                "BW_74",
                "BW_75",
                "BW_76",
                "BW_77",
                "BW_78",
                "BW_79",
                "BW_80",
                "BW_81",
                "BW_82",
                "BW_83",
                "BW_84",
                "BW_85",
                "BW_86",
                "BW_87",
                "BW_88",
                "BW_89",
                "BW_90",
                "BW_91",
                "BW_92",
                "BW_93",
                "BW_94",
                "BW_95",
                "BW_96",
                "BW_97",
                "BW_98",
                "BW_99",
                "BW_100",
                "BW_101",
                "BW_102",
                "BW_103",
                "BW_104",
                "BW_105",
                "BW_106",
                "BW_107",
                "BW_108",
                "BW_109",
                "BW_110",
                "BW_111",
                "BW_112",
                "BW_113",
                "BW_114",
                "BW_115",
                "BW_116",
                "BW_117",
                "BW_118",
                "BW_119",
                "BW_120",
                "BW_121",
                "BW_122",
                "BW_123",
                "BW_124",
                "BW_125",
                "BW_126",
                "BW_127",
                "BW_128",
                "BW_129",
                "BW_130",
                "BW_131",
                "BW_132",
                "BW_133",
                "BW_134",
                "BW_135",
                "BW_136",
                "BW_137",
                "BW_138",
                "BW_139",
                "BW_140",
                "BW_141",
                "BW_142",
                "BW_143",
                "BW_144",
                "BW_145",
                "BW_146",
                "BW_147",
                "BW_148",
                "BW_149",
                "BW_150",
                "BW_151",
                "BW_152",
                "BW_153",
                "BW_154",
                "BW_155",
                "BW_156",
                "BW_157",
                "BW_158",
                "BW_159",
                "BW_160",
                "BW_161",
                "BW_162",
                "BW_163",
                "BW_164",
                "BW_165",
                "BW_166",
                "BW_167",
                "BW_168",
                "BW_169",
                "BW_170",
                "BW_171",
                "BW_172",
                "BW_173",
                "BW_174",
                "BW_175",
                "BW_176",
                "BW_177",
                "BW_178",
                "BW_179",
                "BW_180",
                "BW_181",
                "BW_182",
                "BW_183",
                "BW_184",
                "BW_185",
                "BW_186",
                "BW_187",
                "BW_188",
                "BW_189",
                "BW_190",
                "BW_191",
                "BW_192"
                );
            // The values follow the same order as the keys, each being the bandwidth number
            // followed by DEFAULTUNIT. Inserting or removing an entry here without changing the
            // matching key shifts every later pairing.
            Values = BuildValues(
                "24MHz",
                "25MHz",
                "26MHz",
                "27MHz",
                "28MHz",
                "29MHz",
                "30MHz",
                "31MHz",
                "32MHz",
                "33MHz",
                "34MHz",
                "35MHz",
                "36MHz",
                "37MHz",
                "38MHz",
                "39MHz",
                "40MHz",
                "41MHz",
                "42MHz",
                "43MHz",
                "44MHz",
                "45MHz",
                "46MHz",
                "47MHz",
                "48MHz",
                "49MHz",
                "50MHz",
                "51MHz",
                "52MHz",
                "53MHz",
                "54MHz",
                "55MHz",
                "56MHz",
                "57MHz",
                "58MHz",
                "59MHz",
                "60MHz",
                "61MHz",
                "62MHz",
                "63MHz",
                "64MHz",
                "65MHz",
                "66MHz",
                "67MHz",
                "68MHz",
                "69MHz",
                "70MHz",
                "71MHz",
                "72MHz",
                "73MHz",
                "74MHz",
                "75MHz",
                "76MHz",
                "77MHz",
                "78MHz",
                "79MHz",
                "80MHz",
                "81MHz",
                "82MHz",
                "83MHz",
                "84MHz",
                "85MHz",
                "86MHz",
                "87MHz",
                "88MHz",
                "89MHz",
                "90MHz",
                "91MHz",
                "92MHz",
                "93MHz",
                "94MHz",
                "95MHz",
                "96MHz",
                "97MHz",
                "98MHz",
                "99MHz",
                "100MHz",
                "101MHz",
                "102MHz",
                "103MHz",
                "104MHz",
                "105MHz",
                "106MHz",
                "107MHz",
                "108MHz",
                "109MHz",
                "110MHz",
                "111MHz",
                "112MHz",
                "113MHz",
                "114MHz",
                "115MHz",
                "116MHz",
                "117MHz",
                "118MHz",
                "119MHz",
                "120MHz",
                "121MHz",
                "122MHz",
                "123MHz",
                "124MHz",
                "125MHz",
                "126MHz",
                "127MHz",
                "128MHz",
                "129MHz",
                "130MHz",
                "131MHz",
                "132MHz",
                "133MHz",
                "134MHz",
                "135MHz",
                "136MHz",
                "137MHz",
                "138MHz",
                "139MHz",
                "140MHz",
                "141MHz",
                "142MHz",
                "143MHz",
                "144MHz",
                "145MHz",
                "146MHz",
                "147MHz",
                "148MHz",
                "149MHz",
                "150MHz",
                "151MHz",
                "152MHz",
                "153MHz",
                "154MHz",
                "155MHz",
                "156MHz",
                "157MHz",
                "158MHz",
                "159MHz",
                "160MHz",
                "161MHz",
                "162MHz",
                "163MHz",
                "164MHz",
                "165MHz",
                "166MHz",
                "167MHz",
                "168MHz",
                "169MHz",
                "170MHz",
                "171MHz",
                "172MHz",
                "173MHz",
                "174MHz",
                "175MHz",
                "176MHz",
                "177MHz",
                "178MHz",
                "179MHz",
                "180MHz",
                "181MHz",
                "182MHz",
                "183MHz",
                "184MHz",
                "185MHz",
                "186MHz",
                "187MHz",
                "188MHz",
                "189MHz",
                "190MHz",
                "191MHz",
                "192MHz"
                );
        }
    }
}
