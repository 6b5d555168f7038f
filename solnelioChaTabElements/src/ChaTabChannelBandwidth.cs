using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace solnelio.ChaTabElements
{
    /// <summary>
    /// Represents a channel bandwidth.
    /// </summary>
    /// <remarks>
    /// The value is held in the unit given by AmaUnit (kHz, MHz or GHz) and rounded to whole units.
    /// Only the bandwidths listed in ChaTabChannelBandwidth.Values are accepted by ValidateInput.
    /// </remarks>
    /// <seealso cref="ChaTabPictureCarrier"/>
    /// <seealso cref="ChaTabCenterFrequency"/>  
    public class ChaTabChannelBandwidth : DefaultChaTabValue<float>
    {
        #region Constants

        /// <summary>
        /// The lower bound of a channel bandwidth.
        /// </summary>
        public const int FREQMINDEFAULT = 0;

        /// <summary>
        /// The upper bound of a channel bandwidth.
        /// </summary>
        public const int FREQMAXDEFAULT = 8000;

        /// <summary>
        /// The default channel bandwidth.
        /// </summary>
        public new const int FREQDEFAULT = 2;

        /// <summary>
        /// The default channel bandwidth unit.
        /// </summary>
        public const string DEFAULTUNIT = "MHz";

        /// <summary>
        /// The lower border of channel bandwidth distance.
        /// </summary>
        public const float FREQMIN = 6.0F;

        /// <summary>
        /// The upper border of channel bandwidth distance.
        /// </summary>
        public const float FREQMAX = 192.0F;

        #endregion Constants


        /// <summary>
        /// Set only through AmaUnit, so it always holds one of the FreqUnits entries once a
        /// constructor has run.
        /// </summary>
        private string amaUnit;
        /// <summary>
        /// Index order must match FreqUnitsE, because the code reads this array with
        /// (int)FreqUnitsE values.
        /// </summary>
        public static string[] FreqUnits = new string[] {"kHz", DEFAULTUNIT, "GHz"};
        public static List<string> Values;


        static ChaTabChannelBandwidth()
        {
            // 6, 7 and 8 MHz are listed singly and 24 to 192 MHz follow as a range; 9 to 23 MHz
            // are never accepted.
            var values = new List<string> {"6MHz", "7MHz", "8MHz"};
            for (int mhz = 24; mhz <= 192; mhz++)
            {
                values.Add(mhz + DEFAULTUNIT);
            }
            // BuildValues is given strings in the "24MHz" form, and ValidateInput looks up the
            // normalized input text with Values.Contains.
            Values = BuildValues(values.ToArray());
        }


        /// <summary>
        /// Represents the various frequency units that can be used to characterize a channel bandwidth. 
        /// </summary>
        public enum FreqUnitsE
        {
            /// <summary>
            /// Kilohertz.
            /// </summary>
            kHz = 0,

            /// <summary>
            /// Megahertz.
            /// </summary>
            MHz = 1,

            /// <summary>
            /// Gigahertz.
            /// </summary>
            GHz = 2,
        }


        #region Constructors

        /// <summary>
        /// Initializes a ChaTabChannelBandwidth with an initial string.
        /// </summary>
        /// <remarks>Both "," and "." are accepted as decimal separator. Without a unit, MHz is assumed.</remarks>
        /// <param name="freq">A frequency. The frequency unit is a member of ChaTabChannelBandwidth.FreqUnits.</param>
        /// <exception cref="ArgumentException">freq is not a number plus a unit. Only use characters of
        /// 0...9, decimal separator or none in freq. Select a member of ChaTabChannelBandwidth.FreqUnits for the unit.</exception>
        public ChaTabChannelBandwidth(string freq)
            : base(FREQDEFAULT, (float) FREQMINDEFAULT, (float) FREQMAXDEFAULT)
        {
            string s;
            int i, j;
            float val;
            // Case is normalized first so that "mhz" or "MHZ" becomes "MHz" before the unit
            // search; a leading "m" as in "mHz" also becomes "MHz".
            freq = freq.Trim();
            freq = freq.Replace("K", "k");
            freq = freq.Replace("m", "M");
            freq = freq.Replace("g", "G");
            freq = freq.Replace("h", "H");
            freq = freq.Replace("Z", "z");
            // Input without a known unit may contain only digits, separators and unit letters, and
            // MHz is then appended, so "8" becomes "8MHz".
            if ((!freq.Contains(FreqUnits[(int) FreqUnitsE.kHz])) && (!freq.Contains(FreqUnits[(int) FreqUnitsE.MHz])) &&
                (!freq.Contains(FreqUnits[(int) FreqUnitsE.GHz])))
            {
                var rg = new Regex("([^0-9kMGHz,.])");
                if (rg.IsMatch(freq))
                {
                    throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }
                freq = freq + DEFAULTUNIT;
            }
            // The first unit found in FreqUnits order wins, so kHz is tested before MHz and GHz.
            for (j = 0; j < FreqUnits.Length; j++)
            {
                if (freq.Contains(FreqUnits[j]))
                {
                    break;
                }
            }
            if (j == FreqUnits.Length)
            {
                throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") +
                                            ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
            }
            AmaUnit = FreqUnits[j];
            // Only the text before the unit is parsed as the number; anything after the unit is
            // ignored.
            i = freq.IndexOf(FreqUnits[j]);
            s = freq.Substring(0, i);
            s = string.Format("{0:N}", s);
            // When the text has the current culture's decimal separator it is parsed as it stands.
            // Otherwise the other separator is swapped in.
            if (s.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                val = float.Parse(s);
            }
            else
            {
                if (s.Contains(","))
                {
                    s = s.Replace(",", ".");
                    val = float.Parse(s);
                }
                else
                {
                    s = s.Replace(".", ",");
                    val = float.Parse(s);
                }
            }
            // Rounding uses decimal arithmetic, away from zero, so 7.5 becomes 8 and 7.4 becomes
            // 7; the value is kept as whole units of AmaUnit.
            val = (float) Math.Round((decimal) val, 0, MidpointRounding.AwayFromZero);
            AmaValue = val;
        }

        #endregion Constructors


        #region Properties

        /// <summary>
        /// Gets or sets the frequency unit of the value.
        /// </summary>     
        /// <remarks>
        /// The unit is one of kHz, MHz or GHz.
        /// </remarks>
        public string AmaUnit
        {
            get { return amaUnit; }
            // Every assignment is normalized, and an empty string throws
            // ArgumentOutOfRangeException.
            set { amaUnit = unitValidChecked(value); }
        }

        #endregion Properties


        /// <summary>
        /// Insures the proper input of the given unit and normalizes it.
        /// </summary>
        /// <param name="u">The input unit.</param>
        /// <returns>Returns the normalized unit name.</returns>
        private static string unitValidChecked(string u)
        {
            // This is checked before Trim, so a string of spaces reaches the unit search and
            // becomes "MHz" after Trim.
            if (u.Equals(""))
            {
                throw new ArgumentOutOfRangeException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NotValidValueFor") +
                                                      ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
            }
            u = u.Trim();
            u = u.Replace("K", "k");
            u = u.Replace("m", "M");
            u = u.Replace("g", "G");
            u = u.Replace("h", "H");
            u = u.Replace("Z", "z");
            if ((!u.Contains(FreqUnits[(int) FreqUnitsE.kHz])) && (!u.Contains(FreqUnits[(int) FreqUnitsE.MHz])) &&
                (!u.Contains(FreqUnits[(int) FreqUnitsE.GHz])))
            {
                var rg = new Regex("([^0-9kMGHz,.])");
                if (rg.IsMatch(u))
                {
                    throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }
                u = u + DEFAULTUNIT;
            }
            int i;
            for (i = 0; i < FreqUnits.Length; i++)
            {
                if (u.Contains(FreqUnits[i]))
                {
                    break;
                }
            }
            if (i == FreqUnits.Length)
            {
                throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") +
                                            ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
            }
            return FreqUnits[i];
        }

        #region Static Methods

        /// <summary>
        /// The result is in MHz, with the rules 1 kHz = 0.001 MHz and 1 GHz = 1000 MHz, so 2 GHz
        /// gives 2000. An unrecognized unit returns 0.
        /// </summary>
        public static float GetMhzValue(ChaTabChannelBandwidth freq)
        {
            if (freq.amaUnit.Equals(FreqUnitsE.kHz.ToString()))
                return freq.AmaValue/1000;
            if (freq.amaUnit.Equals(FreqUnitsE.MHz.ToString()))
                return freq.AmaValue;
            if (freq.amaUnit.Equals(FreqUnitsE.GHz.ToString()))
                return freq.AmaValue*1000;

            return 0;

        }

        /// <summary>
        /// Validation of channel bandwidth.
        /// </summary>
        /// <param name="freq">The channel bandwidth.</param>
        /// <returns>False if the value is to high or to low.</returns>
        /// <exception cref="ArgumentException">If the check of the bandwidth String fails.</exception>   
        public static bool ValidateInput(string freq)
        {
            return ValidateInput(freq, "", "");
        }


        /// <summary>
        /// Validation of channel bandwidth.
        /// </summary>
        /// <param name="freq">The channel bandwidth.</param>
        /// <param name="centerfreq">The center frequency (can be empty).</param>
        /// <param name="pictcarr">The picture carrier frequency (can be empty).</param>
        /// <returns>False if the value is to high or to low.</returns>
        /// <exception cref="ArgumentException">If the check of the bandwidth String fails.</exception>
        public static bool ValidateInput(string freq, string centerfreq, string pictcarr)
        {
            freq = freq.Trim();
            freq = freq.Replace("K", "k");
            freq = freq.Replace("m", "M");
            freq = freq.Replace("g", "G");
            freq = freq.Replace("h", "H");
            freq = freq.Replace("Z", "z");
            int i;
            // This first check rejects any character other than letters, digits, "," and "."; the
            // stricter pattern below applies only when no unit is found.
            var rg = new Regex("([^0-9a-zA-Z,.])");
            if (rg.IsMatch(freq))
            {
                throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoSpecialChar"));
            }
            if ((!freq.Contains(FreqUnits[(int) FreqUnitsE.kHz])) && (!freq.Contains(FreqUnits[(int) FreqUnitsE.MHz])) &&
                (!freq.Contains(FreqUnits[(int) FreqUnitsE.GHz])))
            {
                rg = new Regex("([^0-9kMGHz,.])");
                if (rg.IsMatch(freq))
                {
                    throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }
                freq = freq + DEFAULTUNIT;
            }
            for (i = 0; i < FreqUnits.Length; i++)
            {
                if (freq.Contains(FreqUnits[i]))
                {
                    break;
                }
            }
            if (i == FreqUnits.Length)
            {
                throw new ArgumentException(ResHandlerChaTabElements.resourceMgr.GetString("Exception_NoValidUnit") +
                                            ResHandlerChaTabElements.FREQDEFAULTSTRING + ".");
            }
            // The constructor repeats the normalization; here it is used to get the value in MHz
            // for error messages and for the carrier distance check.
            var TV_bandwidth = new ChaTabChannelBandwidth(freq);
            var mHz = GetMhzValue(TV_bandwidth);

            // Membership is checked on the normalized text, so "8MHz" is accepted but "8.0MHz" or
            // "8000kHz" is not, even though they are the same bandwidth.
            if (!Values.Contains(freq))
            {
                // The range passed is FREQMIN to FREQMAX in MHz (6 to 192).
                valueError(mHz, FREQMIN, FREQMAX, DEFAULTUNIT);
                return false;
            }

            // The carrier check runs only when both the center and the picture carrier frequency
            // are given. In that case the distance between them may not exceed the bandwidth; for
            // 8 MHz, a carrier 4 MHz from the center passes.
            if (!centerfreq.Equals(""))
            {
                var bandCenter = new ChaTabCenterFrequency(centerfreq);
                if (!pictcarr.Equals(""))
                {
                    var pictCarrBand = new ChaTabPictureCarrier(pictcarr);
                    if (Math.Abs(pictCarrBand.AmaValue - bandCenter.AmaValue) > mHz)
                    {
                        bandwidthError(mHz, bandCenter.AmaValue, pictCarrBand.AmaValue);
                        return false;
                    }
                    return true;
                }
                return true;
            }
            return true;
        }

        /// <summary>
        /// Converts a channel bandwidth with unit into the whole number used in the channel table.
        /// </summary>
        /// <param name="tablestring">The channel bandwidth.</param>
        /// <returns>The integral part of the channel bandwidth without its unit.</returns>
        public static string ToChannelTabVal(string tablestring)
        {
            // This removes as many trailing characters as "MHz" has (three), whatever the unit
            // actually is.
            tablestring = tablestring.Substring(0, tablestring.Length - (DEFAULTUNIT.ToString()).Length);
            // A string argument is not affected by the N format, so this leaves the text
            // unchanged.
            tablestring = string.Format("{0:N}", tablestring);

            try
            {
                var currInfo = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                // Everything from the first decimal separator on is cut off, so "61.7" gives 61
                // with no rounding.
                if (tablestring.Contains(currInfo.ToString()))
                {
                    tablestring = tablestring.Substring(0, tablestring.IndexOf(currInfo.ToString()));
                }
                else if (tablestring.Contains(","))
                {
                    tablestring = tablestring.Substring(0, tablestring.IndexOf(","));
                }
                else if (tablestring.Contains("."))
                {
                    tablestring = tablestring.Substring(0, tablestring.IndexOf("."));
                }
                var val = int.Parse(tablestring);
                return val.ToString();
            }
            catch
            {
                // If parsing fails, another three characters are cut from text whose unit has
                // already been removed.
                return tablestring.Substring(0, tablestring.Length - (DEFAULTUNIT.ToString()).Length);
            }
        }



        /// <summary>
        /// Convert a value in frequency units, in megahertz, of type string to a table string without decimal digits, followed by "MHz". 
        /// </summary>
        /// <param name="freq">The string value.</param>
        /// <returns>A string with the converted value.</returns>
        /// <remarks>Frequency = 61.5 will return 62MHz</remarks>
        /// <remarks>Frequency = 61.4 will return 61MHz</remarks>
        public static string TableElement(string freq)
        {
            try
            {
                float val;
                // When the current separator is present, the text is parsed with the current
                // culture as it stands. Otherwise "," and "." are swapped.
                if (freq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                {
                    val = float.Parse(freq);
                }
                else
                {
                    if (freq.Contains(","))
                    {
                        freq = freq.Replace(",", ".");
                        val = float.Parse(freq);
                    }
                    else
                    {
                        freq = freq.Replace(".", ",");
                        val = float.Parse(freq);
                    }
                }
                // F0 rounds to whole numbers, so 61.5 gives "62" and 61.4 gives "61"; "MHz" is
                // then appended from the enum name.
                freq = string.Format("{0:F0}", val);
                return freq + FreqUnitsE.MHz;
            }
            catch
            {
                // Text that cannot be parsed is returned as it is, with "MHz" appended.
                return freq + FreqUnitsE.MHz;
            }
        }


        /// <summary>
        /// Method to the value (in megahertz) of the frequency parameter. 
        /// </summary>
        /// <param name="freq">The frequency of the channel.</param>
        /// <returns>The value (in megahertz) of the frequency, or 0 if the string contains no "MHz".</returns>
        /// <remarks>The method searches for the unit string "MHz". If there is no text with "MHz", the method returns 0.</remarks>
        public static int GetValueFromString(string freq)
        {
            // Only "MHz" is recognized here; text in kHz or GHz returns 0.
            int index = freq.IndexOf(DEFAULTUNIT);
            if (index != -1)
            {
                freq = freq.Substring(0, index);
            }
            else
            {
                return 0;
            }
            int val;
            // int.Parse allows no decimal part, so a value such as "7.5MHz" throws here, while
            // "8MHz" gives 8.
            if (freq.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
            {
                val = int.Parse(freq);
            }
            else
            {
                if (freq.Contains(","))
                {
                    freq = freq.Replace(",", ".");
                    val = int.Parse(freq);
                }
                else
                {
                    freq = freq.Replace(".", ",");
                    val = int.Parse(freq);
                }
            }
            return val;
        }


        /// <summary>
        /// This never returns normally; it always throws an ArgumentException with a localized
        /// message. messageflag chooses the middle part of the text. Both frequencies are written
        /// as MHz values.
        /// </summary>
        public static void overlapError(float centerfreq, float lastcenterfreq, bool messageflag)
        {
            string s = "";
            if (messageflag)
            {
                s = ResHandlerChaTabElements.resourceMgr.GetString("Exception_ChannelOverlap1") + (lastcenterfreq).ToString() +
                    DEFAULTUNIT + ResHandlerChaTabElements.resourceMgr.GetString("Exception_ChannelOverlap2") + (centerfreq).ToString() +
                    DEFAULTUNIT + ResHandlerChaTabElements.resourceMgr.GetString("Exception_ChannelOverlap3");
            }
            else
            {
                s = ResHandlerChaTabElements.resourceMgr.GetString("Exception_ChannelOverlap1") + (lastcenterfreq).ToString() +
                    DEFAULTUNIT + ResHandlerChaTabElements.resourceMgr.GetString("Exception_ChannelOverlap4") + (centerfreq).ToString() +
                    DEFAULTUNIT + ResHandlerChaTabElements.resourceMgr.GetString("Exception_ChannelOverlap3");
            }
            throw new ArgumentException(s);
        }

        #endregion Static Methods
    }
}
