/*
 * Turns frequency text in kHz, MHz or GHz into numeric values, converts between the three units,
 * reformats the text for display, saving and tables, and checks values against band limits; it
 * also holds three small elements for a scope flag, a PLS code and an input source. Every text
 * parser here first fixes the case of the unit letters, adds MHz when no unit is given, and
 * accepts either ',' or '.' as the decimal mark. AmaFrequency keeps a float plus a unit, and the
 * unit is always validated through the AmaUnit setter. ValidateInput builds an AmaFrequency,
 * converts it to MHz, and compares it with the MHz range constants chosen by the range code. The
 * enum-like classes share static Keys and Values lists whose entries match by index.
 */
namespace solnelio.AmaElements
{
    using solnelio.Mib;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using System.Globalization;


    /// <summary>
    /// A float frequency paired with a unit string; the unit is always one of FreqUnits because
    /// every assignment goes through unitValidChecked.
    /// </summary>
    public class AmaFrequency : DefaultAmaValue<float>, IAmaElement
    {

        // ================================ constants =================================

        //  constants DEFAULTVALUES1U
        public const int FREQMINDEFAULT = 0;
        /// <summary>
        /// Default range passed to the base class along with FREQDEFAULT; 12750000 equals
        /// FREQSATHFKUAMAX (12750) times 1000.
        /// </summary>
        public const int FREQMAXDEFAULT = 12750000;
        public const int FREQDEFAULT = 2;

        //  constants DEFAULTVALUES with units
        public static string DEFAULTSTRING = ResHandlerAmaElements.resourceMgr.GetString("Frequency_Text");
        /// <summary>
        /// Appended to any input that has no unit, so a bare "10.5" is read as "10.5MHz".
        /// </summary>
        public const string DEFAULTUNIT = "MHz";
        public static string PLCDEFAULTSTRING = ResHandlerAmaElements.resourceMgr.GetString("PLC_Frequency_Text");

        //  constants FREQ_SAT/TER/CAB_UNITS
        public static string[] FreqUnits = {"kHz","MHz","GHz"};

        //  constants FREQ_SAT/TER/CAB values
        public const float FREQSATHFKUAHIGHTHRESHOLDF = 11.7f;
        /// <summary>
        /// The same high-band threshold as the float above, scaled to kHz (11.7 × 1,000,000), for
        /// the integer IsHighBand overload.
        /// </summary>
        public const int FREQSATHFKUAHIGHTHRESHOLDI = 11700000;
        public const float FREQSATHFDEFAULTLOF = 10.0f;
        /// <summary>
        /// These limits are in MHz because ValidateInput compares them with GetMhzValue; for
        /// example, the SAT IF range is 910–2150 MHz.
        /// </summary>
        public const float FREQSATIFMIN = 910;
        public const float FREQSATIFMAX = 2150;
        public const float FREQSATHFKUAMIN = 10700;
        public const float FREQSATHFKUAMAX = 12750;
        public const float FREQSATHFCBMIN = 3700;
        public const float FREQSATHFCBMAX = 4200;
        public const float FREQSATHFKULMIN = 10700;
        public const float FREQSATHFKULMAX = 11900;
        public const float FREQSATHFKUHMIN = 11550;
        public const float FREQSATHFKUHMAX = 12750;
        public const float FREQTVMIN = 44.75f;
        public const float FREQTVMAX = 1214.25f;
        public const float FREQFMMIN = 87.4f;
        public const float FREQFMMAX = 108.2f;
        public const float FREQRCMIN = 5;         // 5MHz
        public const float FREQRCMAX = 65;
        public const float FREQEMIMIN = 44.75f;
        public const float FREQEMIMAX = 1214.25f;
        public const float FREQDABMIN = 170;
        public const float FREQDABMAX = 250;

        // =============================== enums =============================================

        public enum FreqUnitsE
        {
            /// <summary>
            /// Member order must match FreqUnits (0 kHz, 1 MHz, 2 GHz); the code indexes the array
            /// with these members and uses their ToString() text as unit names.
            /// </summary>
            kHz,
            MHz,
            GHz
        }

        // ================================ members =================================        

        private string amaUnit;

        // =============================== constructors ===============================

        public AmaFrequency(string freq)
            : base(FREQDEFAULT, FREQMINDEFAULT, FREQMAXDEFAULT, Mib.NodeName.amaFrequency)
        {
            // Fixes the case of the unit letters so that "mhz", "MHZ" or "KHz" become "MHz" or
            // "kHz"; these replacements apply to every letter in the string, not only to the unit.
            freq = freq.Trim();
            freq = freq.Replace("K", "k");
            freq = freq.Replace("m", "M");
            freq = freq.Replace("g", "G");
            freq = freq.Replace("h", "H");
            freq = freq.Replace("Z", "z");

            //  add frequency unit, if missing
            if (!freq.Contains(FreqUnits[(int)FreqUnitsE.kHz]) &&
                !freq.Contains(FreqUnits[(int)FreqUnitsE.MHz]) &&
                !freq.Contains(FreqUnits[(int)FreqUnitsE.GHz]))
            {
                string t = freq;
                // Applies only when no unit is present: anything other than digits, unit letters,
                // ',' or '.' is rejected, including inner spaces, so "10 5" throws.
                Regex r = new Regex("([^0-9kMGHz,.])");
                if (r.IsMatch(t))
                {
                    throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }
                // Only an empty input or the localized placeholder text counts as missing; any
                // other unitless input gets DEFAULTUNIT.
                if (freq.Equals("") || freq.Equals(DEFAULTSTRING))
                {
                    throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + ".");
                }
                else { freq += DEFAULTUNIT; }
            }

            // Takes the first unit in kHz, MHz, GHz order that occurs in the string, so "5kHz" is
            // never read as MHz.
            int i;
            for (i = 0; i < 3; i++)
            {
                if (freq.Contains(FreqUnits[i])) { break; }
            }
            if (i == 3) { throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + "."); }

            // Assigning through the property runs unitValidChecked again, which accepts the
            // already-normalized unit unchanged.
            AmaUnit = FreqUnits[i];     // AmaUnit is kHz, MHz or GHz (all valid)

            int indx = freq.IndexOf(FreqUnits[i]);
            // Keeps only the number before the unit; the trailing space in "10.5 MHz" is allowed
            // by float.Parse.
            string str = freq.Substring(0, indx);
            str = string.Format("{0:N}", str);
            // Accepts either decimal mark in any culture: if the current separator is absent, ','
            // is changed to '.' or '.' to ','. For example, under a ',' culture "10.5" has no ','
            // and becomes "10,5", which parses to 10.5.
            if (str.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
            {
                AmaValue = float.Parse(str);
            }
            else if (str.Contains(","))
            {
                str = str.Replace(",", ".");
                AmaValue = float.Parse(str);
            }
            else
            {
                str = str.Replace(".", ",");
                AmaValue = float.Parse(str);
            }
        }

        /// <summary>
        /// Only the unit is checked here, through the setter; the integer value is stored as given
        /// with no range check.
        /// </summary>
        public AmaFrequency(int freq, string unit)  // Keep it lean, no valid checking here, only by e.g. ValidateInput
            : base(freq, FREQMINDEFAULT, FREQMAXDEFAULT, Mib.NodeName.amaFrequency)
        {
            AmaUnit = unit;
        }

        /// <summary>
        /// Starts at the base default value with MHz as the unit.
        /// </summary>
        public AmaFrequency()
            : base(FREQDEFAULT, FREQMINDEFAULT, FREQMAXDEFAULT, Mib.NodeName.amaFrequency)
        {
            AmaUnit = DEFAULTUNIT;
        }

        // =============================== properties ===============================

        private static string unitValidChecked(string u)
        {
            // Checks for empty before trimming, so a whitespace-only unit passes this test, is
            // trimmed to "", and fails the later missing-value check with ArgumentException
            // instead.
            if (u.Equals("")) { throw new System.ArgumentOutOfRangeException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NotValidValueFor") + DEFAULTSTRING + "."); }

            u = u.Trim();
            u = u.Replace("K", "k");
            u = u.Replace("m", "M");
            u = u.Replace("g", "G");
            u = u.Replace("h", "H");
            u = u.Replace("Z", "z");

            //  add frequency unit, if missing
            if (!u.Contains(FreqUnits[(int)FreqUnitsE.kHz]) &&
                !u.Contains(FreqUnits[(int)FreqUnitsE.MHz]) &&
                !u.Contains(FreqUnits[(int)FreqUnitsE.GHz]))
            {
                // Uses the same unit-completion rules as the string constructor, so a unitless
                // number such as "5" resolves to "MHz".
                string t = u;
                Regex r = new Regex("([^0-9kMGHz,.])");
                if (r.IsMatch(t))
                {
                    throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }
                if (u.Equals("") || u.Equals(DEFAULTSTRING))
                {
                    throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + ".");
                }
                else { u += DEFAULTUNIT; }
            }

            int i;
            for (i = 0; i < 3; i++)
            {
                if (u.Contains(FreqUnits[i])) { break; }
            }
            if (i == 3) { throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + "."); }

            // Returns only the unit text; any number in front of it is dropped.
            return FreqUnits[i];    // valid unit
        }

        /// <summary>
        /// Both constructors and callers set the unit through this property, so the stored unit is
        /// always "kHz", "MHz" or "GHz" after normalization.
        /// </summary>
        public string AmaUnit
        {
            get
            {
                return amaUnit;
            }

            set
            {
                amaUnit = unitValidChecked(value);
            }
        }

        // ============================= static methods ============================

        public static string DisplayElement(string receivedData)
        {
            // Turns the "---" no-data marker into a blank number with the MHz unit; any other text
            // only has ',' changed to '.'.
            if (receivedData.Equals("---")) { return "     MHz"; }
            return receivedData.Replace(",", ".");
        }

        /// <summary>
        /// Converts a kHz, MHz or GHz string to MHz with two decimals, so "1500kHz" becomes
        /// "1.50MHz"; the number is glued directly to the unit.
        /// </summary>
        public static string TableElement(string freq)  // convert whatever string to 2 digit MHz value (datagridview in favorite list)
        {
            freq = freq.Trim();
            freq = freq.Replace("K", "k");
            freq = freq.Replace("m", "M");
            freq = freq.Replace("g", "G");
            freq = freq.Replace("h", "H");
            freq = freq.Replace("Z", "z");
            // The unit is tested in kHz, MHz, GHz order, and Remove(indx) drops the unit and
            // everything after it.
            if (freq.Contains(FreqUnitsE.kHz.ToString())) // kHz
            {
                int indx = freq.IndexOf(FreqUnitsE.kHz.ToString());
                freq = freq.Remove(indx);
                float val = float.Parse(freq);
                val = val / 1000;                                   // convert in MHz
                // F2 formatting follows the current culture, so these branches can return ',' as
                // the decimal mark; only the unitless fallback at the end replaces commas.
                freq = string.Format("{0:F2}", val);                // Runden auf 2 Stellen
                return freq + FreqUnitsE.MHz.ToString();    // add " MHz"
            }
            else if (freq.Contains(FreqUnitsE.MHz.ToString())) // MHz
            {
                int indx = freq.IndexOf(FreqUnitsE.MHz.ToString());
                freq = freq.Remove(indx);
                float val = float.Parse(freq);
                freq = string.Format("{0:F2}", val);                // Runden auf 2 Stellen
                return freq + FreqUnitsE.MHz.ToString();
            }
            else if (freq.Contains(FreqUnitsE.GHz.ToString())) // GHz
            {
                int indx = freq.IndexOf(FreqUnitsE.GHz.ToString());
                freq = freq.Remove(indx);
                float val = float.Parse(freq);
                val = val * 1000;                               // convert in Mhz
                freq = string.Format("{0:F2}", val);            // Runden auf 2 Stellen
                return freq + FreqUnitsE.MHz.ToString();        // add " MHz"
            }
            // Text with no recognized unit is returned unchanged except that ',' becomes '.'.
            return freq.Replace(",", ".");              // e.g. from CABFrQ, RFRecvFreq
        }

        /// <summary>
        /// Produces a unitless MHz number with '.' as the decimal mark for storage. Only "MHz" and
        /// "GHz" written in exact case are recognized; kHz or unitless text passes through with
        /// only the comma change.
        /// </summary>
        public static string SaveElement(string freq) // convert whatever string to 2 digit MHz value
        {
            if (freq.Equals("")) { return ""; }

            // Empty input, or a unit with no number in front of it, yields "" instead of throwing.
            if (freq.Contains(FreqUnitsE.MHz.ToString())) // MHz
            {
                int indx = freq.IndexOf(FreqUnitsE.MHz.ToString());
                freq = freq.Remove(indx);
                freq = freq.Trim();
                if (freq.Equals("")) { return ""; }
                float val = 0;
                // Same decimal-mark switching as the string constructor, so "11,75" and "11.75"
                // give the same value in any culture.
                if (freq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
                {
                    val = float.Parse(freq);
                }
                else if (freq.Contains(","))
                {
                    freq = freq.Replace(",", ".");
                    val = float.Parse(freq);
                }
                else
                {
                    freq = freq.Replace(".", ",");
                    val = float.Parse(freq);
                }
                freq = string.Format("{0:F2}", val);                // Runden auf 2 Stellen
            }
            else if (freq.Contains(FreqUnitsE.GHz.ToString())) // GHz
            {
                int indx = freq.IndexOf(FreqUnitsE.GHz.ToString());
                freq = freq.Remove(indx);
                freq = freq.Trim();
                if (freq.Equals("")) { return ""; }
                float val = 0;
                if (freq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
                {
                    val = float.Parse(freq);
                }
                else if (freq.Contains(","))
                {
                    freq = freq.Replace(",", ".");
                    val = float.Parse(freq);
                }
                else
                {
                    freq = freq.Replace(".", ",");
                    val = float.Parse(freq);
                }
                // For example, "11.75 GHz" gives 11.75 × 1000 = 11750, which is saved as
                // "11750.00".
                val = val * 1000;                               // convert in Mhz
                freq = string.Format("{0:F2}", val);                // Runden auf 2 Stellen
            }

            // The final replacement turns a culture comma from F2 into '.', so the result is like
            // "11750.00" everywhere.
            return freq.Replace(",", ".");              // del eventually remaining ','
        }

        /// <summary>
        /// Rewrites a kHz, MHz or GHz string as GHz with two decimals; for example, "10750 MHz"
        /// becomes 10750 / 1000, which gives "10.75GHz".
        /// </summary>
        public static string GetGhzString(string p)                 // used in channelshow with GPA000 format; also used in CAB
        {
            string str;
            int indx = p.IndexOf("Hz");
            // Text without "Hz", or with "Hz" at the very start, is returned unchanged.
            if (indx < 1) { return p; }
            // Removing from one character before "Hz" drops the unit prefix letter as well,
            // leaving only the number and any spaces.
            str = p.Remove(indx - 1);              // ... MHz     
            if (str.Equals("")) { return ""; }

            float val = 0;
            if (str.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
            {
                val = float.Parse(str);
            }
            else if (str.Contains(","))
            {
                str = str.Replace(",", ".");
                val = float.Parse(str);
            }
            else
            {
                str = str.Replace(".", ",");
                val = float.Parse(str);
            }

            // The unit is chosen from the original text p; text whose case does not match any unit
            // falls to the final branch and is returned as is.
            if (p.Contains(FreqUnitsE.kHz.ToString())) // kHz
            {
                val /= 1000000.0f;
                str = string.Format("{0:F2}", val);                // Runden auf 2 Stellen
                return str + FreqUnitsE.GHz.ToString();        // add " GHz"
            }
            else if (p.Contains(FreqUnitsE.MHz.ToString())) // MHz
            {
                val /= 1000.0f;
                str = string.Format("{0:F2}", val);                // Runden auf 2 Stellen
                return str + FreqUnitsE.GHz.ToString();        // add " GHz"
            }
            else if (p.Contains(FreqUnitsE.GHz.ToString())) // GHz
            {
                str = string.Format("{0:F2}", val);                // Runden auf 2 Stellen
                return str + FreqUnitsE.GHz.ToString();        // add " GHz"
            }
            else // "---", "hz", "Hz" etc
                return p;                                               // channelshow: MIB value is invalid
        }

        /// <summary>
        /// Converts to whole kHz by unit; the cast truncates, so 1.2345 MHz gives 1234.5, which
        /// becomes 1234. A unit outside the three names gives 0.
        /// </summary>
        public static int GetKhzValue(AmaFrequency freq)
        {
            if (freq.amaUnit.Equals(FreqUnitsE.kHz.ToString()))
            {
                return (int)freq.AmaValue;
            }
            else if (freq.amaUnit.Equals(FreqUnitsE.MHz.ToString()))
            {
                float val = freq.AmaValue * 1000;
                int erg = (int)val;
                return erg;
            }
            else if (freq.amaUnit.Equals(FreqUnitsE.GHz.ToString()))
            {
                float val = freq.AmaValue * 1000000;
                int erg = (int)val;
                return erg;
            }
            else return 0;      // not a valid unit
        }

        /// <summary>
        /// Converts the stored value to MHz; ValidateInput relies on this to compare against the
        /// MHz limits.
        /// </summary>
        public static float GetMhzValue(AmaFrequency freq)
        {
            if (freq.amaUnit.Equals(FreqUnitsE.kHz.ToString()))
            {
                float erg = freq.AmaValue / 1000.0f;
                return erg;
            }
            else if (freq.amaUnit.Equals(FreqUnitsE.MHz.ToString()))
            {
                return freq.AmaValue;
            }
            else if (freq.amaUnit.Equals(FreqUnitsE.GHz.ToString()))
            {
                float erg = freq.AmaValue * 1000.0f;
                return erg;
            }
            else return 0f;     // not a valid unit
        }

        /// <summary>
        /// Converts the stored value to GHz; kHz is divided by 1,000,000 and MHz by 1000.
        /// </summary>
        public static float GetGhzValue(AmaFrequency freq)
        {
            if (freq.amaUnit.Equals(FreqUnitsE.kHz.ToString()))
            {
                float erg = freq.AmaValue / 1000000.0f;
                return erg;
            }
            else if (freq.amaUnit.Equals(FreqUnitsE.MHz.ToString()))
            {
                float erg = freq.AmaValue / 1000.0f;
                return erg;
            }
            else if (freq.amaUnit.Equals(FreqUnitsE.GHz.ToString()))
            {
                return freq.AmaValue;
            }
            else return 0f;     // not a valid unit
        }

        // ============================== interface methods =============================

        string IAmaElement.ToAmaString()
        {
            // Produces the value's default string with ',' replaced by '.', followed directly by
            // the unit, so 10.5 MHz gives "10.5MHz" in any culture.
            string s = string.Format("{0:D2}", AmaValue.ToString());
            s = s.Replace(",", ".");
            return s + AmaUnit.ToString();
        }

        /// <summary>
        /// Parses amaString with the full constructor rules, so it can throw for bad text, and
        /// returns the frequency in whole kHz.
        /// </summary>
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            AmaFrequency freq = new AmaFrequency(amaString);
            return GetKhzValue(freq);
        }

        // =============================== check methods ==============================

        public static bool ValidateInput(string freq, int range)
        {
            // Shorter overloads pass empty strings for the missing hfif and LO-alignment
            // arguments.
            return ValidateInput(freq, range, "", "");
        }

        public static bool ValidateInput(string freq, int range, string hfif)
        {
            return ValidateInput(freq, range, hfif, "");
        }

        /// <summary>
        /// Throws for malformed or missing input, but returns false (after valueError) when a
        /// well-formed value lies outside the band chosen by range.
        /// </summary>
        public static bool ValidateInput(string freq, int range, string hfif, string loAlignment)
        {
            //
            //  Frequency CHECKING according to range -- usually they were single frequencies
            //  in the lower MHz area to be checked directly from the string.
            //
            //  An exception is thrown, if the value is obviously wrong like a 
            //  char instead of digit and in case that the value is missing.
            //  But the value range may exceed specification limits
            //  and has to be checked by true/false in seperate valuerange panels.
            //
            freq = freq.Trim();
            freq = freq.Replace("K", "k");
            freq = freq.Replace("m", "M");
            freq = freq.Replace("g", "G");
            freq = freq.Replace("h", "H");
            freq = freq.Replace("Z", "z");
            // This first check runs even when a unit is present and rejects spaces, so "10.5 MHz"
            // throws while "10.5MHz" is accepted.
            Regex r = new Regex("([^0-9a-zA-Z,.])");
            if (r.IsMatch(freq))
            {
                throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
            }

            //  add frequency unit, if missing
            if (!freq.Contains(FreqUnits[(int)FreqUnitsE.kHz]) &&
                !freq.Contains(FreqUnits[(int)FreqUnitsE.MHz]) &&
                !freq.Contains(FreqUnits[(int)FreqUnitsE.GHz]))
            {
                string t = freq;
                // Without a unit, only digits, unit letters, ',' and '.' may remain, which is
                // stricter than the alphanumeric check above.
                r = new Regex("([^0-9kMGHz,.])");
                if (r.IsMatch(t))
                {
                    throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }
                if (freq.Equals("") || freq.Equals(DEFAULTSTRING))
                {
                    throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + ".");
                }
                else { freq += DEFAULTUNIT; }
            }

            int i;
            for (i = 0; i < 3; i++)
            {
                if (freq.Contains(FreqUnits[i])) { break; }
            }
            if (i == 3) { throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_NoValidUnit") + DEFAULTSTRING + "."); }

            // The completed string is parsed again by the constructor and converted to MHz, so
            // every band test below works in MHz.
            AmaFrequency f = new AmaFrequency(freq);
            float val = GetMhzValue(f);

            // The bounds are inclusive at both ends; an unlisted range code returns false without
            // calling valueError.
            switch (range)
            {
                //  technical spec of TV Modulator, Audio and CVBS
                case (int)AmaRange.amaRanges.TV:
                    if ((val >= FREQTVMIN) && (val <= FREQTVMAX)) { return true; }
                    valueError(val, FREQTVMIN, FREQTVMAX, AmaFrequency.DEFAULTUNIT);
                    return false;
                //  Frequency setup in SAT mode IF in [1 - 2]GHz
                //  Frequency setup in SAT mode HFKU in [10 - 12.75]GHz
                case (int)AmaRange.amaRanges.SAT:
                    // Index 1 in the HF/IF key list selects the HF limits that depend on LO
                    // alignment; any other index uses the IF range of 910–2150 MHz.
                    if (DefaultAmaEnum.GetIndxFromText(AmaHfIf.Keys.ToArray(), hfif) == 1) //  H/W
                    {
                        // The LO-alignment index picks the band: 0 and -1 (text not found) use
                        // 10700–12750, 1 uses 10700–11900, 2 uses 11550–12750, 3 uses 3700–4200,
                        // and any other index throws.
                        int i2 = DefaultAmaEnum.GetIndxFromText(AmaLOAlignment.Keys.ToArray(), loAlignment);
                        //  h/w = universal
                        if (i2 == 0)
                        {
                            if ((val >= FREQSATHFKUAMIN) && (val <= FREQSATHFKUAMAX)) { return true; }
                            valueError(val, FREQSATHFKUAMIN, FREQSATHFKUAMAX, AmaFrequency.DEFAULTUNIT); return false;
                        }
                        //  h/w = high
                        else if (i2 == 2)
                        {
                            if ((val >= FREQSATHFKUHMIN) && (val <= FREQSATHFKUHMAX)) { return true; }
                            valueError(val, FREQSATHFKUHMIN, FREQSATHFKUHMAX, AmaFrequency.DEFAULTUNIT); return false;
                        }
                        //  h/w = low/mid
                        else if (i2 == 1)
                        {
                            // FREQSATHFKUAMIN is used as the lower bound here; it has the same
                            // value as FREQSATHFKULMIN, 10700.
                            if ((val >= FREQSATHFKUAMIN) && (val <= FREQSATHFKULMAX)) { return true; }
                            valueError(val, FREQSATHFKUAMIN, FREQSATHFKULMAX, AmaFrequency.DEFAULTUNIT); return false;
                        }
                        //  h/w = Ku-CB
                        else if (i2 == 3)
                        {
                            if ((val >= FREQSATHFCBMIN) && (val <= FREQSATHFCBMAX)) { return true; }
                            valueError(val, FREQSATHFCBMIN, FREQSATHFCBMAX, AmaFrequency.DEFAULTUNIT); return false;
                        }
                        else if (i2 == -1)
                        {
                            // An LO alignment that is not found in the list falls back to the
                            // universal 10700–12750 MHz band.
                            if ((val >= FREQSATHFKUAMIN) && (val <= FREQSATHFKUAMAX)) { return true; }
                            valueError(val, FREQSATHFKUAMIN, FREQSATHFKUAMAX, AmaFrequency.DEFAULTUNIT); return false;
                        }
                        else throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Error_Unexpected") + "AMAFrequency.ValidateInput()");
                    }
                    else
                    {
                        // For example, "1.5GHz" gives 1500 MHz, which lies in 910–2150, so the
                        // result is true.
                        if ((val >= FREQSATIFMIN) && (val <= FREQSATIFMAX)) { return true; }
                        valueError(val, FREQSATIFMIN, FREQSATIFMAX, AmaFrequency.DEFAULTUNIT); return false;
                    }
                //  technical spec of Radio FM
                case (int)AmaRange.amaRanges.FM:
                    if ((val >= FREQFMMIN) && (val <= FREQFMMAX)) { return true; }
                    valueError(val, FREQFMMIN, FREQFMMAX, AmaFrequency.DEFAULTUNIT); return false;
                //  technical spec of RCM(UK) or Remote Control ModulatorChannel
                case (int)AmaRange.amaRanges.RC:
                    if ((val >= FREQRCMIN) && (val <= FREQRCMAX)) { return true; }
                    valueError(val, FREQRCMIN, FREQRCMAX, AmaFrequency.DEFAULTUNIT); return false;
                case (int)AmaRange.amaRanges.EMI:
                    if ((val >= FREQEMIMIN) && (val <= FREQEMIMAX)) { return true; }
                    valueError(val, FREQEMIMIN, FREQEMIMAX, AmaFrequency.DEFAULTUNIT); return false;
                case (int)AmaRange.amaRanges.DAB:
                    if ((val >= FREQDABMIN) && (val <= FREQDABMAX)) { return true; }
                    valueError(val, FREQDABMIN, FREQDABMAX, AmaFrequency.DEFAULTUNIT); return false;
                // Range codes without a band listed here are treated as invalid.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Compares the number in front of the unit with 11.7 without converting units, so the text
        /// must already be in GHz; "11.75 GHz" is high band, and "11.7 GHz" is not.
        /// </summary>
        public static bool IsHighBand(string ghzfreq)
        {
            int indx = ghzfreq.IndexOf("Hz");
            // A string with no "Hz" gives an index of -1, so Remove(-2) throws
            // ArgumentOutOfRangeException.
            ghzfreq = ghzfreq.Remove(indx - 1);     // ... MHz     
            float val = 0;
            if (ghzfreq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
            {
                val = float.Parse(ghzfreq);
            }
            else if (ghzfreq.Contains(","))
            {
                ghzfreq = ghzfreq.Replace(",", ".");
                val = float.Parse(ghzfreq);
            }
            else
            {
                ghzfreq = ghzfreq.Replace(".", ",");
                val = float.Parse(ghzfreq);
            }

            if (val > FREQSATHFKUAHIGHTHRESHOLDF) { return true; }
            return false;
        }

        /// <summary>
        /// The test is strictly greater than, so exactly 11,700,000 kHz counts as low band.
        /// </summary>
        public static bool IsHighBand(int khzfreq)
        {
            if (khzfreq > FREQSATHFKUAHIGHTHRESHOLDI) { return true; }
            return false;
        }

        // ============================== special methods ===============================

        public static string ToChannelFrequency(string frequ)
        {
            // Turns an MHz value into an integer in hundredths of a MHz, for example "10.75MHz"
            // becomes 1075.
            int indx = 0;
            float val = 0;
            indx = frequ.IndexOf(FreqUnits[(int)FreqUnitsE.MHz]);
            if (indx != -1)
            {
                frequ = frequ.Remove(indx);
            }
            // Unlike the other parsers, this one does not switch the decimal mark, so the number
            // must use the current culture's separator.
            val = float.Parse(frequ);
            val *= 100.0f;
            return string.Format("{0:F0}", val);
        }

        /// <summary>
        /// Converts the input to GHz and adds the FREQSATHFDEFAULTLOF offset of 10.0; for example,
        /// "1150 MHz" gives 1.15 + 10, which is "11.15GHz".
        /// </summary>
        public static string GetHfEquivalent(string p)      // used in channelshow with GPA000 format; also used in CAB
        {
            string str;
            int indx = p.IndexOf("Hz");
            // There is no guard for a missing "Hz" here: an index of -1 makes Remove throw, and
            // "Hz" at position 0 does the same.
            str = p.Remove(indx - 1);              // ... MHz     
            if (str.Equals("")) { return ""; }

            float val = 0;
            if (str.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
            {
                val = float.Parse(str);
            }
            else if (str.Contains(","))
            {
                str = str.Replace(",", ".");
                val = float.Parse(str);
            }
            else
            {
                str = str.Replace(".", ",");
                val = float.Parse(str);
            }

            if (p.Contains(FreqUnitsE.kHz.ToString())) // kHz
            {
                val /= 1000000.0f;
            }
            else if (p.Contains(FreqUnitsE.MHz.ToString())) // MHz
            {
                val /= 1000.0f;
            }

            // Text that is neither kHz nor MHz is taken to be GHz already, and the offset is added
            // unchanged.
            val += FREQSATHFDEFAULTLOF;
            str = string.Format("{0:F2}", val);                // Runden auf 2 Stellen
            return str + FreqUnitsE.GHz.ToString();
        }

    }



    /// <summary>
    /// An on/off scope flag whose display and table forms are fixed, and which has no tuning-memory
    /// value.
    /// </summary>
    public class AmaScope : DefaultAmaEnum, IAmaElement, IEnumElement
    {

        // List used by default functionality
        public static List<string> Keys;
        /// <summary>
        /// Keys and Values are static and shared by all instances; entries at the same index belong
        /// together, as set up in the static constructor.
        /// </summary>
        public static List<string> Values;

        public enum amaScopes
        {
            ScopeOFF,
            ScopeON
        }

        /// <summary>
        /// Builds the lists once per type, before first use; the order of keystrings and
        /// valuestrings must match amaScopes.
        /// </summary>
        static AmaScope()
        {



            //  =============== initialize key strings, done statically for inherited DefaultAmaEnum ==============================

            string[] keystrings = 
            {
                "Scope_OFF",
                "Scope_ON",
            };
            Keys = BuildKeys(keystrings);

            //  =============== initialize values, done statically for inherited DefaultAmaEnum ==============================

            string[] valuestrings =
            {
                "OFF",
                "ON"
            };
            Values = BuildValues(valuestrings);
        }

        public AmaScope(int indx)
            : base(Mib.NodeName.amaScope)
        {
            // An index outside either list leaves Key and Val at whatever the base constructor
            // set, without throwing.
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaScope()
            : base(Mib.NodeName.amaScope)
        {
            // Empty Key and Val mark an unset element.
            Key = "";
            Val = "";
        }

        public static string TableElement(string data)
        {
            return "";                    // SCOPEFLAG is not supported in this AMA version
        }

        public static bool DisplayElement(string receivedData)
        {
            // True only when the received text equals the Values entry at the ScopeON index; any
            // other text, including unknown text, reads as off.
            if (receivedData.Equals(AmaScope.Values[(int)amaScopes.ScopeON])) { return true; }
            return false;
        }

        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            // -1 is returned for every input.
            return -1;
        }

        // member property

        List<string> IEnumElement.Keys
        {
            // The explicit interface members expose the same shared static lists, so changes made
            // through one instance are seen by all.
            get { return Keys; }
        }

        List<string> IEnumElement.Values
        {
            get { return Values; }
        }


    }


    /// <summary>
    /// An integer code from MIN_CODE to MAX_CODE that has no MIB node; it is parsed from text,
    /// checked, and shown as plain digits.
    /// </summary>
    public class AmaLNBPlsCode : DefaultAmaValue<int>, IAmaElement
    {

        /// <summary>
        /// Provides an Enum value for the base-class node-name parameter, because this element has
        /// no entry in Mib.NodeName.
        /// </summary>
        private enum DummyMibNodeEl
        {
            AmaLNBPlsCode       // dummy MIB-node corresponding to 2DM-node 'AmaLNBPlsCode' = no MIB access at all!
        }

        public const int MIN_CODE = 0;
        public const int MAX_CODE = 999999;
        public static string DEFAULTSTRING = ResHandlerAmaElements.resourceMgr.GetString("PLScode_Text");

        public AmaLNBPlsCode(string code)
            : base(MIN_CODE, MIN_CODE, MAX_CODE, (Enum)DummyMibNodeEl.AmaLNBPlsCode) // Dummy-NodeName because of 2DMnode AmaLNBPlsCode 
        {
            //  an empty string is an exception
            if (code.Equals("") || code.Equals(DEFAULTSTRING)) { throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + "."); }
            // int.Parse throws for non-numeric or overflowing text; the constructor does not check
            // the range, which is left to ValidateInput.
            AmaValue = int.Parse(code);
        }

        public AmaLNBPlsCode()              // used in AMA_Config class
            : base(MIN_CODE, MIN_CODE, MAX_CODE, (Enum)DummyMibNodeEl.AmaLNBPlsCode)
        {
            AmaValue = MIN_CODE;
        }

        public static int GetValue(AmaLNBPlsCode code)
        {
            // Round-trips through text and gives back the same integer as AmaValue.
            return int.Parse(code.AmaValue.ToString());
        }

        public static bool ValidateInput(string code)
        {
            // Non-numeric text throws from int.Parse, and values above MAX_CODE throw with a
            // localized message; negative numbers pass, so the method never returns false.
            int i = int.Parse(code);
            if (i > MAX_CODE) { throw new System.ArgumentException(ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueTooBig1") + i.ToString() + ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueTooBig2") + MAX_CODE.ToString() + "."); }
            return true;
        }

        public static string TableElement(string data)
        {
            // The "---" no-data marker shows as an empty cell, and other data is only trimmed.
            if (data.Equals("---")) { return ""; }
            return data.Trim();
        }

        //  IAmaElement interface methods

        string IAmaElement.ToAmaString()
        {
            // The code is written as plain decimal digits with no padding.
            return GetValue(this).ToString();
        }
    }


    /// <summary>
    /// Chooses between fibre and coax input; the Values strings are what is received and sent, and
    /// the Keys double as resource names for the displayed text.
    /// </summary>
    public class AmaInputSource : DefaultAmaEnum, IAmaElement, IEnumElement
    {

        // List used by default functionality
        public static List<string> Keys;
        public static List<string> Values;

        public enum amaInputSource { AmaInputSource }

        /// <summary>
        /// Keys and Values must stay in the same order, because a value is mapped to its key by
        /// index.
        /// </summary>
        static AmaInputSource()
        {
            //  =============== initialize key strings, done statically for inherited DefaultAmaEnum ==============================

            string[] keystrings = 
            {
                "Fibre",
                "Coax",
            };
            Keys = BuildKeys(keystrings);

            //  =============== initialize values, done statically for inherited DefaultAmaEnum ==============================

            string[] valuestrings =
            {
                "FIBRE",
                "COAX",
            };
            Values = BuildValues(valuestrings);
        }

        //  ======================================= ctors =====================================

        public AmaInputSource(string key, string val)
            : base(Mib.NodeName.amaInputSource)
        {
            // Both strings must exist in their lists and sit at the same index; the exception
            // messages are the literal names shown, not looked up in resources.
            if (!Keys.Contains(key) || !Values.Contains(val))
            {
                throw new Exception("Exception_NotValidValue");
            }
            if (Keys.IndexOf(key) != Values.IndexOf(val))
            {
                throw new Exception("Exception_KeyNoFitVal");
            }
            Key = key;
            Val = val;
        }

        public AmaInputSource(int indx)
            : base(Mib.NodeName.amaInputSource)
        {
            // As in AmaScope, an index out of range leaves Key and Val as the base constructor set
            // them.
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaInputSource()
            : base(Mib.NodeName.amaInputSource)
        {
            Key = "";
            Val = "";
        }

        public static string DisplayElement(string receivedData)
        {
            // Finds the received value's index and shows the localized text for the key at that
            // index; an unknown value gives index -1, and Keys[-1] throws
            // ArgumentOutOfRangeException.
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(receivedData)]);
        }

        public static string TableElement(string data)
        {
            // Same lookup as DisplayElement, used for table cells.
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
        }

        // member property

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }

        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

    }



}
