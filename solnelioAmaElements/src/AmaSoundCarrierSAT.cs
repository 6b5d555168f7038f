/*
 * Holds a satellite sound-carrier frequency as a float in MHz, kept between 5.0 and 9.75 by the
 * range check of DefaultAmaValue. User text goes through ValidateInput, which normalizes unit
 * spelling, strips a display prefix, appends MHz when no unit is given and checks the range. The
 * string constructor does the same parsing into AmaValue. GetKhzValue and GetMhzValue convert
 * using AmaUnit, TableElement builds display text, and the IAmaElement methods write the value
 * with a dot and read AMA text back as kHz. A static table of fourteen preset carriers backs the
 * index constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using solnelio.Mib;
using System.Resources;

namespace solnelio.AmaElements
{
public class AmaSoundCarrierSAT : DefaultAmaValue<float>, IAmaElement
{ 
    public const float FREQSCSATMIN = (float)5.0;
    public const float FREQSCSATMAX = (float)9.75;
    public const float FREQSCSATDEFAULT = (float)7.02;
    public const string DEFAULTUNIT = "MHz";
    public const string PREFIXSTRING = "=";
    /// <summary>
    /// Localized name of this setting, read in the static constructor; it appears in messages and
    /// is rejected as input.
    /// </summary>
    public static string DEFAULTSTRING;
    private string amaUnit;
    /// <summary>
    /// Parallel lists: key i names the preset whose MHz value is at position i.
    /// </summary>
    public static List<string> AmaSoundCarrierSATKeys;
    public static List<float> AmaSoundCarrierSATValues;

    public AmaSoundCarrierSAT(string freq) : 
		base (FREQSCSATDEFAULT, FREQSCSATMIN, FREQSCSATMAX, Mib.Mib.NodeName.amaSoundCarrier)
    {
        // Case is fixed letter by letter, so "mhz" becomes "MHz" and "KHZ" becomes "kHz".
        freq = freq.Trim();
        freq = freq.Replace("K", "k");
        freq = freq.Replace("m", "M");
        freq = freq.Replace("g", "G");
        freq = freq.Replace("h", "H");
        freq = freq.Replace("Z", "z");
        // Text built by TableElement starts with a localized prefix; everything up to and
        // including the first '=' is cut off so only the number and unit remain.
        if (freq.Contains(ResHandlerAmaElements.resourceMgr.GetString("SCSAT_DisplTextStart")))
        {
            int startindex = freq.IndexOf(PREFIXSTRING);
            freq = freq.Substring(startindex+1);
        }
        if (freq.Equals("") || freq.Equals(DEFAULTSTRING)) 
        {
            throw new System.ArgumentException (ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + ".");
        }
        string value;
        // Only the text before the first "MHz" is kept. kHz or GHz text falls through and keeps
        // its letters, so float.Parse later throws FormatException.
        if (freq.Contains (DEFAULTUNIT)) {
            int index = freq.IndexOf (DEFAULTUNIT);
            value = freq.Substring (0, index);
        } else if (Regex.IsMatch (freq, @"([0-9]+)(" + Regex.Escape (ResHandlerAmaElements.m_NumberFormat.CurrencyDecimalSeparator) + "*)([0-9]*)")) {
            value = freq;
        } else {
            throw new System.ArgumentException (ResHandlerAmaElements.resourceMgr.GetString("Exception_NotValidValueFor") + DEFAULTSTRING +  ".");
        }
        AmaUnit = DEFAULTUNIT;
        value = String.Format ("{0:N}", value);
        // Swaps '.' and ',' so float.Parse in the current culture reads the number either way:
        // with ',' as separator "7.02" becomes "7,02", and with '.' "7,02" becomes "7.02". The
        // AmaValue setter then throws ArgumentOutOfRangeException outside 5.0 to 9.75.
        if (value.Contains (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString ())) {
             AmaValue = float.Parse (value);
        } else if (value.Contains (",")) {
            value = value.Replace (",", ".");
            AmaValue = float.Parse (value);
        } else {
            value = value.Replace (".", ",");
            AmaValue = float.Parse (value);
        }
    }
    /// <summary>
    /// freq is range-checked as MHz whatever unit says, and unit must contain "MHz" or the AmaUnit
    /// setter throws.
    /// </summary>
    public AmaSoundCarrierSAT(int freq, string unit) :
		base ((float)freq, FREQSCSATMIN, FREQSCSATMAX, Mib.Mib.NodeName.amaSoundCarrier)
    {
        AmaUnit = unit;
    }
    /// <summary>
    /// Picks a preset from the table, e.g. 5 gives 7.02. An index at or beyond the table keeps the
    /// 7.02 default; a negative one makes the list indexer throw.
    /// </summary>
    public AmaSoundCarrierSAT(int indx) :
		base (FREQSCSATDEFAULT, FREQSCSATMIN, FREQSCSATMAX, Mib.Mib.NodeName.amaSoundCarrier)
    {
        if (indx < AmaSoundCarrierSATKeys.Count) { 
            AmaValue = AmaSoundCarrierSATValues[indx];
        }
        AmaUnit = DEFAULTUNIT;
    }
    /// <summary>
    /// freq is in kHz, so 7020 gives 7.02 MHz; the range check applies after the division.
    /// </summary>
    public AmaSoundCarrierSAT(float freq) :
        base(FREQSCSATDEFAULT, FREQSCSATMIN, FREQSCSATMAX, Mib.Mib.NodeName.amaSoundCarrier)
    {
        AmaValue = freq / (float)1000;
        AmaUnit = DEFAULTUNIT;
    }
    public AmaSoundCarrierSAT() :
		base (FREQSCSATDEFAULT, FREQSCSATMIN, FREQSCSATMAX, Mib.Mib.NodeName.amaSoundCarrier)
    {
        AmaUnit = DEFAULTUNIT;
    }
    /// <summary>
    /// Every unit assigned through AmaUnit passes here, so a stored unit always contains "MHz"
    /// after the same case normalization the parser uses.
    /// </summary>
    private static string unitValidChecked(string u)
    {
        if (u.Equals("")) {
            throw new System.ArgumentOutOfRangeException (ResHandlerAmaElements.resourceMgr.GetString("Exception_NotValidValueFor") + DEFAULTSTRING + ".");
        }
        u = u.Trim();
        u = u.Replace("K", "k");
        u = u.Replace("m", "M");
        u = u.Replace("g", "G");
        u = u.Replace("h", "H");
        u = u.Replace("Z", "z");
        if (!u.Contains(DEFAULTUNIT)) {
            throw new System.ArgumentException (ResHandlerAmaElements.resourceMgr.GetString("Exception_UnitShouldBeMHz"));
        }
        return u;
    }
    public string AmaUnit {
        get{ return amaUnit;}
        set {amaUnit = unitValidChecked (value);}
    }

    /// <summary>
    /// Adding 0.5 before truncating rounds to the nearest kHz: 7.02f times 1000 is just under 7020,
    /// so truncation alone would give 7019. A unit matching none of kHz, MHz or GHz exactly gives
    /// 0.
    /// </summary>
    public static int GetKhzValue(AmaSoundCarrierSAT frequ)
    {
        int freqVal;
        if (frequ.amaUnit.Equals(AmaFrequency.FreqUnitsE.kHz.ToString())) {
            return (int)Int32.Parse (frequ.AmaValue.ToString ());
        }
        if (frequ.amaUnit.Equals(AmaFrequency.FreqUnitsE.MHz.ToString())) {
            double rounded = frequ.AmaValue * 1000.0 + 0.5;
            freqVal = (int)rounded;
            return (int)(freqVal);
        }
        if (frequ.amaUnit.Equals(AmaFrequency.FreqUnitsE.GHz.ToString())) {
            freqVal = (int)(frequ.AmaValue * 1000000 +0.5); 
            return (int)(freqVal);
        }
        return 0;
    }
    /// <summary>
    /// Returns 0 when the unit matches none of kHz, MHz or GHz exactly.
    /// </summary>
    public static float GetMhzValue(AmaSoundCarrierSAT freq)
    {
        if (freq.amaUnit.Equals(AmaFrequency.FreqUnitsE.kHz.ToString()))
            {
                return freq.AmaValue / 1000;
            }
        if (freq.amaUnit.Equals(AmaFrequency.FreqUnitsE.MHz.ToString())) {
                return freq.AmaValue;
            }
        if (freq.amaUnit.Equals(AmaFrequency.FreqUnitsE.GHz.ToString())) {
                return freq.AmaValue * 1000.0f;
            }
        return 0.0f;
    }
    /// <summary>
    /// Parses with the same separator swap as the constructor, then writes two decimals in the
    /// current culture; e.g. "7.2" becomes the prefix, "7.20" and "MHz".
    /// </summary>
    public static string TableElement(string data)
    {
        float dataFloat;
        if (data.Contains (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString ())) {
            dataFloat = float.Parse (data);
        } else if (data.Contains (",")) {
            data = data.Replace (",", ".");
            dataFloat = float.Parse (data);
        } else {
            data = data.Replace (".", ",");
            dataFloat = float.Parse (data);
        }
        data = String.Format ("{0:F2}", dataFloat);
        return ResHandlerAmaElements.resourceMgr.GetString("SCSAT_DisplTextStart") + data +
            AmaFrequency.FreqUnitsE.MHz.ToString ();
    }
    string IAmaElement.ToAmaString()
    {
        // The value's text in the current culture with any comma turned to a dot, e.g. 7.02
        // written as "7,02" becomes "7.02".
        string x = String.Format ("{0:D2}", this.AmaValue.ToString ());
        x = x.Replace(",", ".");
        return x;
    }
    int IAmaElement.ToTuningMemVal(System.Collections.Generic.List<string> values, string amaString)
    {
        // Text not shaped as digits, current separator and two digits has its dots turned into
        // commas first; the string constructor then swaps separators as needed. Example: "7.02"
        // ends as 7020 kHz.
        if (!Regex.IsMatch (amaString, @"([0-9]+)(" + Regex.Escape (ResHandlerAmaElements.m_NumberFormat.CurrencyDecimalSeparator) + "+)([0-9]{2})")) {
            amaString = amaString.Replace (".", ",");
        }
        AmaSoundCarrierSAT amaValue = new AmaSoundCarrierSAT (amaString);
        return GetKhzValue (amaValue);
    }
    public static bool ValidateInput(string freq)
    {
        //Special cases for user input
        //Remove unneccesary characters
        freq = freq.Trim();
        freq = freq.Replace("K", "k");
        freq = freq.Replace("m", "M");
        freq = freq.Replace("g", "G");
        freq = freq.Replace("h", "H");
        freq = freq.Replace("Z", "z");
        if (freq.Contains(ResHandlerAmaElements.resourceMgr.GetString("SCSAT_DisplTextStart")))
        {
            int startindex = freq.IndexOf(PREFIXSTRING);
            freq = freq.Substring(startindex+1);
        }

        //Prevent special characters
        Regex specialChar = new Regex(@"([^0-9a-zA-Z,.])");
        if (specialChar.IsMatch(freq))
        {
            throw new System.ArgumentException (ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
        }

        //Value throw Exception if no data is provided
        if (freq.Equals("") || freq.Equals(DEFAULTSTRING)) 
        {
            throw new System.ArgumentException (ResHandlerAmaElements.resourceMgr.GetString("Exception_ValueMissingFor") + DEFAULTSTRING + ".");
        }

        // A bare number is taken as MHz, so "7,02" becomes "7,02MHz".
        if (!freq.Contains("kHz") && !freq.Contains(DEFAULTUNIT) && !freq.Contains("GHz"))
        {
            //Prevent special characters
            Regex specialCharUnit = new Regex(@"([^0-9kMGHz,.])");
            if (specialCharUnit.IsMatch(freq)) 
            {
                throw new System.ArgumentException (ResHandlerAmaElements.resourceMgr.GetString("Exception_NoSpecialChar"));
            }
            //Add MHz
            freq += DEFAULTUNIT;
        }
        // kHz and GHz input is rejected here.
        if (!freq.Contains(DEFAULTUNIT)) {
            throw new System.ArgumentException (ResHandlerAmaElements.resourceMgr.GetString("Exception_UnitShouldBeMHz"));
        }

        AmaSoundCarrierSAT amaFreq = new AmaSoundCarrierSAT (freq);
        float value = GetMhzValue(amaFreq);
        // Bounds are inclusive. Out of range, valueError throws ArgumentException with the limits
        // given in MHz.
        if (value >= FREQSCSATMIN && value <= FREQSCSATMAX) {

            return true;
        }
        valueError (value, FREQSCSATMIN , FREQSCSATMAX, DEFAULTUNIT);
        return false;
    }
    static AmaSoundCarrierSAT()
    {
        DEFAULTSTRING = ResHandlerAmaElements.resourceMgr.GetString("SoundCarr_Text");
        // Fourteen presets from 6.12 to 8.46 MHz in steps of 0.18; keys and values must stay in
        // the same order.
        string[] keys = new string[]{"SCSAT_612", "SCSAT_630",
            "SCSAT_648", "SCSAT_666", "SCSAT_684", "SCSAT_702",
            "SCSAT_720", "SCSAT_738", "SCSAT_756", "SCSAT_774",
            "SCSAT_792", "SCSAT_810", "SCSAT_828", "SCSAT_846"};
        AmaSoundCarrierSATKeys = DefaultAmaEnum.BuildKeys(keys);
        float[] values = new float[]{(float)6.12, (float)6.30, (float)6.48,
            (float)6.66, (float)6.84, (float)7.02, (float)7.20,
            (float)7.38, (float)7.56, (float)7.74, (float)7.92,
            (float)8.10, (float)8.28, (float)8.46};
        AmaSoundCarrierSATValues = DefaultAmaEnum.BuildValues(values);
    }
}
}
