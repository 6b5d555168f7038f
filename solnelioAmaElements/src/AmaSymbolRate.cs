/*
 * Parses, stores and converts a symbol rate held as an integer plus a unit string (kBd, MBd or
 * Bd). The string constructor normalizes letter case and strips a display prefix up to "=". It
 * then detects the unit, defaulting to kBd, and turns a fractional number into an integer in the
 * next smaller unit. The AmaUnit setter checks every unit assigned. GetKBdValue converts any
 * stored value to kBd; ToAmaString, ToTuningMemVal and ValidateInput use it, and ValidateInput
 * then checks the result against a TV or satellite range. The static constructor builds eleven
 * preset rates with their resource keys, and static helpers return localized subsets of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Text.RegularExpressions;

namespace solnelio.AmaElements
{
    public class AmaSymbolRate : DefaultAmaValue<int>, IAmaElement
    {
        public const int SYMDVBS2OFFSET = 3;   // dvbs2 not all values are used: skip first 3
        public const int SYMPRBSOFFSET = 5;    // prbs not all values are used: skip first 5
        /// <summary>
        /// Ranges in kBd checked by ValidateInput: TV 500 to 7200 and satellite 2000 to 45000.
        /// </summary>
        public const int SYMRATTVMIN = 500;
        public const int SYMRATTVMAX = 7200;
        public const int SYMRATSATMIN = 2000;
        public const int SYMRATSATMAX = 45000;
        /// <summary>
        /// Passed as the min and max to the base class by every constructor.
        /// </summary>
        public const int SYMRATMIN = 0;
        public const int SYMRATMAX = 45000000;

        /// <summary>
        /// Default rate in kBd, which is also preset index 2.
        /// </summary>
        public const int SYMRATDEFAULT = 6900;
        public const string DEFAULTUNIT = "kBd";
        public const int SYMEUDOC = 6952;
        public const int SYMUSDOC64QAM = 5057;
        public const int SYMUSDOC256QAM = 5361;
        public const string PREFIXSTRING = "=";   //"SR = "
        /// <summary>
        /// Localized "symbol rate" text read in the static constructor. It is used in exception
        /// messages, and input equal to it is rejected.
        /// </summary>
        public static string DEFAULTSTRING;   //"symbol rate"

        private string amaUnit;

        public enum SymRateUnitsE { Bd, kBd, MBd };


        /// <summary>
        /// Keys and values of the eleven presets, in the same order as amaSymbolRates. SymRateUnits
        /// lists the accepted units.
        /// </summary>
        public static List<string> amaSymbolRateKeys;
        public static List<int> amaSymbolRateValues;
        public static string[] SymRateUnits;



        public enum amaSymbolRates { SR6111, SR6875, SR6900, SR22000, SR27500,
            SR5120, SR2560, SR1280, SR640, SR320, SR160};

        #region constructor
        public AmaSymbolRate(string symrat) : base(SYMRATDEFAULT, SYMRATMIN, SYMRATMAX, Mib.Mib.NodeName.amaSymbolRate)
        {
            //check syntax is valid
            if (symrat.Equals("") || symrat.Equals(DEFAULTSTRING))
            {
                throw new ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + ".");
            }
            // optimize string
            symrat = symrat.Trim();
            // Case normalization, so "27.5 mbd" becomes "27.5 MBd" and "6900 KBD" becomes "6900
            // kBd".
            symrat = symrat.Replace("K", "k");
            symrat = symrat.Replace("m", "M");
            symrat = symrat.Replace("b", "B");
            symrat = symrat.Replace("D", "d");

            // When the localized prefix text is present, everything up to and including the first
            // "=" is dropped.
            if (symrat.Contains(ResHandlerAmaElements.resourceMgr.GetString("SR_DisplTextStart")))
            {       // cut SR =
                int i = symrat.IndexOf(PREFIXSTRING);
                symrat = symrat.Substring(i + 1);
            }
            if (!symrat.Contains("Bd"))
            {     // if no unit is set,solve it and allow only numbers in String
                // Without a unit, only digits, commas and points may remain. Example: "6900"
                // passes, while "6900x" or "6 900" throws.
                if (Regex.IsMatch(symrat, @"([^0-9,.])"))
                {
                    throw new ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + ".");
                }
            }

            // get Symbol rate unit
            // now the correct res is taken, DEFAULT is kbd
            int x = 0;
            // Tried in the order kBd, MBd, Bd. Because "Bd" is contained in the other two units,
            // it has to be tested last, or "27 MBd" would be read as Bd.
            for (; x < SymRateUnits.Length; x++)
            {
                if (symrat.Contains(SymRateUnits[x])) break;
            }
            // No unit found means kBd, and the text stays as it is.
            if (x == SymRateUnits.Length)
            {
                AmaUnit = SymRateUnits[0];
            }
            else
            {
                AmaUnit = SymRateUnits[x];
                // Cuts the text at the unit, so "27.5MBd" becomes "27.5".
                int i = symrat.IndexOf(SymRateUnits[x]);
                symrat = symrat.Substring(0, i);
            }


            // The fractional path is taken for any point, but for a comma only with MBd.
            if (symrat.Contains(".") || (symrat.Contains(",") && amaUnit.Equals(SymRateUnitsE.MBd.ToString())))
            {

                float val = 0;
                // Parses directly when the current culture's decimal separator is present.
                // Otherwise it swaps comma and point, so that "27,5" and "27.5" both parse as 27.5
                // under either separator.
                if (symrat.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
                {
                    val = float.Parse(symrat);
                }
                else if (symrat.Contains(","))
                {
                    symrat = symrat.Replace(",", ".");
                    val = float.Parse(symrat);
                }
                else
                {
                    symrat = symrat.Replace(".", ",");
                    val = float.Parse(symrat);
                }

                // A fractional value is stored ×1000 in the next smaller unit. For example "27.5
                // MBd" becomes 27500 kBd and "6.9 kBd" becomes 6900 Bd; Bd has no smaller unit.
                if (!amaUnit.Equals(SymRateUnitsE.Bd.ToString()))
                {
                    AmaUnit = amaUnit.Equals(SymRateUnitsE.MBd.ToString()) ? SymRateUnits[0] : SymRateUnitsE.Bd.ToString();
                    val *= 1000;
                }

                if (val < 0)
                {
                    throw new ArgumentOutOfRangeException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NotValidValueFor") + DEFAULTSTRING + ".");
                }
                // int.Parse succeeds only when the scaled value prints as a whole number. Example:
                // "1.2345 kBd" gives 1234.5, and a fractional Bd value is not scaled at all, so
                // both throw FormatException.
                AmaValue = int.Parse(val.ToString());

            }
            else
            {
                // A plain number is stored in the detected unit without scaling.
                AmaValue = int.Parse(symrat);
            }
        }

        public AmaSymbolRate(int symrat, string unit) :
            base(symrat, SYMRATMIN, SYMRATMAX, Mib.Mib.NodeName.amaSymbolRate)
        {
            // The value is stored as given, and the unit is checked by the AmaUnit setter.
            AmaUnit = unit;
        }

        // constructors for DiSEqC
        // construtor for integer
        public AmaSymbolRate(int indx) : base(SYMRATDEFAULT, SYMRATMIN, SYMRATMAX, Mib.Mib.NodeName.amaSymbolRate)
        {
            // An index at or beyond the preset count keeps SYMRATDEFAULT. The unit is set to kBd
            // in every case.
            if (indx < amaSymbolRateKeys.Count)
            {
                AmaValue = amaSymbolRateValues[indx];
            }
            AmaUnit = DEFAULTUNIT;
        }

        public AmaSymbolRate() : base(SYMRATDEFAULT, SYMRATMIN, SYMRATMAX, Mib.Mib.NodeName.amaSymbolRate)
        {
            AmaValue = SYMRATDEFAULT;
            AmaUnit = DEFAULTUNIT;
        }

        #endregion

        /// <summary>
        /// Normalizes the case like the parser, then requires one of the three units as a
        /// substring. Empty text throws ArgumentOutOfRangeException, and text without "Bd" throws
        /// ArgumentException. The normalized text is returned, not the matched unit, so any
        /// characters around the unit are kept.
        /// </summary>
        private static string unitValidChecked(string u)
        {
            //check syntax is valid
            if (u.Equals(""))
            {
                throw new ArgumentOutOfRangeException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NotValidValueFor") + DEFAULTSTRING + ".");
            }
            // optimize string
            u = u.Trim();
            u = u.Replace("K", "k");    // replace "K" with "k"
            u = u.Replace("m", "M");    // replace "m" with "M"
            u = u.Replace("b", "B");    // replace "b" with "B"
            u = u.Replace("D", "d");    // replace "D" with "d"

            if (!u.Contains("Bd"))
            {
                throw new ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_UnitMiss"));

            }

            // check if valid unit is added
            int x = 0;
            for (; x < SymRateUnits.Length; x++)
            {
                if (u.Contains(SymRateUnits[x])) break;
            }
            if (x == SymRateUnits.Length)
            {
                throw new ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + ".");
            }
            return u;
        }

        /// <summary>
        /// Every assignment goes through unitValidChecked, whereas GetKBdValue reads the backing
        /// field directly.
        /// </summary>
        public string AmaUnit
        {
            get { return amaUnit; }
            set { amaUnit = unitValidChecked(value); }
        }

        #region public static method


        static AmaSymbolRate()
        {
            // DEFAULTSTRING is set first, so that it is available to the messages and checks of
            // later constructor calls.
            DEFAULTSTRING = ResHandlerAmaElements.resourceMgr.GetString("SymbolRate_Text");
            amaSymbolRateKeys = DefaultAmaEnum.BuildKeys<string>(
                "SymbolRate_6111",    //  "Symbolrate 6111 kBd"
                "SymbolRate_6875",    //  "Symbolrate 6875 kBd"
                "SymbolRate_6900",    //  "Symbolrate 6900 kBd"
                "SymbolRate_22000",       //  "Symbolrate 22000 kBd"
                "SymbolRate_27500",       //  "Symbolrate 27500 kBd"
                "SymbolRate_5120",        // "Symbolrate [5120]kBd","
                "SymbolRate_2560",        // "Symbolrate [2560]kBd","
                "SymbolRate_1280",        // "Symbolrate [1280]kBd","
                "SymbolRate_640" ,        // "Symbolrate [640]kBd","
                "SymbolRate_320",         // "Symbolrate [320]kBd","
                "SymbolRate_160"      // "Symbolrate [160]kBd",
                );

            amaSymbolRateValues = DefaultAmaEnum.BuildValues<int>(
                    6111,
                    6875,
                    SYMRATDEFAULT,
                    22000,
                    27500,
                    5120,
                    2560,
                    1280,
                    640,
                    320,
                    160
                );

            // DEFAULTUNIT has to stay first: the parser falls back to index 0.
            SymRateUnits = new string[] { DEFAULTUNIT, "MBd", "Bd" };
        }

        /// <summary>
        /// First five presets: 6111, 6875, 6900, 22000 and 27500 kBd.
        /// </summary>
        public static object[] GetDVBSSymbRValuesText()
        {
            object[] symbR = new object[5];
            symbR[0] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[0]);     // "Symbolrate [6111]kBd","
            symbR[1] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[1]);     // "Symbolrate [6875]kBd","
            symbR[2] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[2]);     // "Symbolrate [6900]kBd","
            symbR[3] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[3]);      // "Symbolrate [22000]kBd","
            symbR[4] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[4]);      // "Symbolrate [27500]kBd",

            return symbR;
        }



        /// <summary>
        /// Presets 3 and 4 (22000 and 27500), which skips the first SYMDVBS2OFFSET = 3 entries.
        /// </summary>
        public static object[] GetDVBS2SymbRValuesText()
        {
            object[] symbR = new object[2];
            symbR[0] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[3]);      // "Symbolrate [22000]kBd","
            symbR[1] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[4]);      // "Symbolrate [27500]kBd",
            return symbR;
        }

        /// <summary>
        /// First three presets: 6111, 6875 and 6900 kBd.
        /// </summary>
        public static object[] GetDVBCSymbRValuesText()
        {
            object[] symbR = new object[3];
            symbR[0] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[0]);     // "Symbolrate [6111]kBd","
            symbR[1] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[1]);     // "Symbolrate [6875]kBd","
            symbR[2] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[2]);     // "Symbolrate [6900]kBd",

            return symbR;
        }

        /// <summary>
        /// PRBS SR
        /// </summary>
        /// <returns></returns>
        public static object[] GetPRBSSymbRValuesText()
        {
            // Presets 5 to 9 (5120 down to 320), which skips SYMPRBSOFFSET = 5 entries. Preset 10
            // (160) is not included.
            object[] symbR = new object[5];
            symbR[0] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[5]);      // "Symbolrate [5120]kBd","
            symbR[1] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[6]);      // "Symbolrate [2560]kBd","
            symbR[2] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[7]);      // "Symbolrate [1280]kBd","
            symbR[3] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[8]);      // "Symbolrate [640]kBd","
            symbR[4] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[9]);      // "Symbolrate [320]kBd"
            return symbR;
        }

        public static string[] GetPRBSSymbRValuesString()
        {
            string[] symbR = new string[5];
            symbR[0] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[5]);       // "Symbolrate [5120]kBd","
            symbR[1] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[6]);       // "Symbolrate [2560]kBd","
            symbR[2] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[7]);       // "Symbolrate [1280]kBd","
            symbR[3] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[8]);       // "Symbolrate [640]kBd","
            symbR[4] = ResHandlerAmaElements.resourceMgr.GetString(amaSymbolRateKeys[9]);      // "Symbolrate [320]kBd"

            return symbR;
        }

        /// <summary>
        /// help function for get int value from a AmaSymbolRate
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        public static int GetKBdValue(AmaSymbolRate sr)
        {
            int kbdval;

            // kBd conversion
            if (sr.amaUnit.Equals(DEFAULTUNIT))
            {
                kbdval = int.Parse(sr.AmaValue.ToString());
                return kbdval;
            }
            else if (sr.amaUnit.Equals(SymRateUnitsE.Bd.ToString()))
            {
                kbdval = sr.AmaValue / 1000;
                return kbdval;
            }
            else if (sr.amaUnit.Equals(SymRateUnitsE.MBd.ToString()))
            {
                kbdval = sr.AmaValue * 1000;
                return kbdval;
            }
            else return 0;
        }
        #endregion

        #region public static methods

        public static string TableElement(string data)
        {
            // "---" becomes empty; otherwise the localized prefix is put in front of the trimmed
            // data.
            if (data.Equals("---"))
            {
                return "";
            }
            else
            {
                return ResHandlerAmaElements.resourceMgr.GetString("SR_DisplTextStart") + data.Trim();
            }
        }
        #endregion

        #region implement interface method
        string IAmaElement.ToAmaString()
        {
            // Returns the kBd number without a unit. Example: 27 MBd gives "27000".
            return GetKBdValue(this).ToString();
        }



        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            // values is ignored. The text goes through the full string constructor, so invalid
            // text throws the same exceptions as that constructor.
            AmaSymbolRate ama_SR = new AmaSymbolRate(amaString);
            return GetKBdValue(ama_SR);
        }
        #endregion

        public static bool ValidateInput(string sym, int range)
        {

            //check syntax is valid
            if (sym.Equals("") || sym.Equals(DEFAULTSTRING))
            {
                throw new ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + ".");
            }
            // optimize string
            sym = sym.Trim();
            // Repeats the constructor's normalization and prefix cut, so ValidateInput accepts and
            // rejects the same forms before parsing.
            sym = sym.Replace("K", "k");
            sym = sym.Replace("m", "M");
            sym = sym.Replace("b", "B");
            sym = sym.Replace("D", "d");

            if (sym.Contains(ResHandlerAmaElements.resourceMgr.GetString("SR_DisplTextStart")))
            {       // cut SR =
                int i = sym.IndexOf(PREFIXSTRING);
                sym = sym.Substring(i + 1);
            }
            // Only letters, digits, commas and points are allowed. Spaces count as special
            // characters, including any left after the "=" cut.
            Regex specialchar = new Regex(@"([^0-9a-zA-Z,.])");
            if (specialchar.IsMatch(sym))
            {
                throw new ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
            }
            if (!sym.Contains("Bd"))
            {
                // Stricter than the constructor: without a unit, even a comma or point is
                // rejected, so "6.9" fails here.
                if (Regex.IsMatch(sym, @"([^0-9])"))
                {
                    throw new ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + ".");
                }
            }

            // get Symbol rate unit
            int x = 0;
            for (; x < SymRateUnits.Length; x++)
            {
                if (sym.Contains(SymRateUnits[x])) break;
            }

            // Parses the text again through the constructor, which can still throw, and then
            // compares the kBd value against the range.
            AmaSymbolRate ama_Sym = new AmaSymbolRate(sym);
            float kBdval = GetKBdValue(ama_Sym);
            // Range 1 or 3 checks the TV range and range 0 the satellite range, and an
            // out-of-range value is reported through valueError. Any other range returns false
            // without a report. Example: "27.5 MBd" is 27500 kBd, which is valid for range 0 but
            // fails for range 1.
            switch (range)
            {
                case 1: case 3:        // TV
                    if ((kBdval >= SYMRATTVMIN) && (kBdval <= SYMRATTVMAX)) return true;
                    else
                    {
                        valueError(kBdval, SYMRATTVMIN, SYMRATTVMAX, DEFAULTUNIT);
                        return false;
                    }
                case 0:             // Sat
                    if ((kBdval >= SYMRATSATMIN) && (kBdval <= SYMRATSATMAX)) return true;
                    else
                    {
                        valueError(kBdval, SYMRATSATMIN, SYMRATSATMAX, DEFAULTUNIT);
                        return false;
                    }
                default:
                    return false;
            }
        }        
    }
}
