/*
 * Turns threshold text typed by a user into the value strings of alarm-table trap elements, and
 * builds the fixed-code status and sample-type elements beside them. Each threshold constructor
 * trims and case-normalizes the text, rejects stray characters, appends the unit its threshold
 * type needs, parses the number with either comma or dot, rounds non-BER values to one decimal,
 * and stores the number with a dot separator plus the unit in Val. The static CheckDiffVal methods
 * read a small relative entry and combine it with a channel-1 measurement from measvals into an
 * absolute threshold string. They also write the normalized entry back through their ref
 * parameter.
 */
using System;
using System.Linq;
using System.Text;

namespace solnelio.TrapElements
{
    #region Trap Elements for Channel 2


    /// <summary>
    /// Falling-threshold element tied to the amaAlarmFallingThreshold node. Val is either empty or
    /// a number with a dot separator followed by the unit picked by the threshold type, in the same
    /// shape as DEFAULTFALLINGTHRESHOLDLEVEL.
    /// </summary>
    public class AmaAlarmFallingThreshold : DefaultThresholdElement, ITrapElement
    {
        /// <summary>
        /// The standard threshold level
        /// </summary>
        public const string DEFAULTFALLINGTHRESHOLDLEVEL = "20.0dBuV";

        /// <summary>
        /// Validating constructor that checks the parsed value against min and max, both inclusive.
        /// Out of range, it calls valueError and returns without assigning Val. A threshold type
        /// other than Level, SNMER or BER matches no case, so unit stays empty and the text is
        /// parsed as given.
        /// </summary>
        public AmaAlarmFallingThreshold(string val, ThresholdTypes threstype, float min, float max)
            : base(Mib.Mib.NodeName.amaAlarmFallingThreshold) {
                string unit = "";

                // Blank or whitespace-only input is stored as an empty Val with no parsing or
                // range check, the same state the parameterless constructor gives. A null val
                // throws NullReferenceException at Trim.
                val = val.Trim();
                if (val.Equals(""))
                {
                    Val = val;
                    return;
                }

                // Case normalization lets any spelling of the unit match: 20.0DBUV and 20.0dbµv
                // both become 20.0dBuV, and 1E-6 becomes 1e-6 for BER parsing.
                val = val.Replace("D", "d");
                val = val.Replace("b", "B");
                val = val.Replace("U", "u");
                val = val.Replace("µ", "u");
                val = val.Replace("v", "V");
                val = val.Replace("E", "e");

                string tempvalwithoutunit;
                float numericvalue;

                #region check for special chars

                // First screen: once + and - are dropped, only digits, ASCII letters, comma and
                // dot may remain. So 1e-6 and -3,5 pass, while 20%, a space inside the text or an
                // asterisk throw Exception_NoSpecialChar.
                System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex("([^0-9a-zA-Z,.])");
                if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                {
                    throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }

                #endregion

                int idx;
                switch (threstype)
                {

                    case DefaultThresholdElement.ThresholdTypes.Level:
                        // The unit counts as present only when its first occurrence ends the text.
                        // A bare 45, or text with anything after the unit, goes through the
                        // narrower screen below and gets the unit appended.
                        if (!val.Contains(DEFAULTLEVELUNIT) || !val.IndexOf(DEFAULTLEVELUNIT).Equals(val.Length - DEFAULTLEVELUNIT.Length))
                        {

                            #region check for units and special chars

                            // Before the unit is appended, only digits, the unit letters d, B, u
                            // and V, comma and dot may remain besides signs. Letters such as in
                            // 45abc are rejected here with a message naming the expected unit.
                            exp = new System.Text.RegularExpressions.Regex("([^0-9dBuV,.])");
                            if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                            {
                                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + DEFAULTLEVELUNIT);
                            }

                            #endregion

                            // Appending makes a bare number end with the unit, so the IndexOf cut
                            // further down strips it again and the parse sees only the number.
                            val = val + DEFAULTLEVELUNIT;
                        }
                        unit = DEFAULTLEVELUNIT;
                        break;

                    case DefaultThresholdElement.ThresholdTypes.SNMER:
                        // SNMER follows the same rule with dB: 30 becomes 30dB. When dB already
                        // ends the text the narrow screen is skipped, so 4x5dB passes both screens
                        // and fails later in float.Parse with a FormatException.
                        if (!val.Contains("dB") || !val.IndexOf("dB").Equals(val.Length - "dB".Length))
                        {

                            #region check for units and special chars

                            exp = new System.Text.RegularExpressions.Regex("([^0-9dB,.])");
                            if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                            {
                                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + "dB");
                            }
                            #endregion

                            val += "dB";
                        }
                        unit = "dB";
                        break;

                    case DefaultThresholdElement.ThresholdTypes.BER:

                        #region check for special chars

                        // BER values carry no unit. Besides signs only digits, e, comma and dot
                        // may remain, so 1e-6 and 0,000001 pass while 1x10^-6 is rejected here.
                        exp = new System.Text.RegularExpressions.Regex("([^0-9e,.])");
                        if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                        {
                            throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe"));
                        }
                        #endregion

                        unit = "";
                        break;
                }

                // Cuts the number off at the first occurrence of the unit, so 30.5dB gives 30.5.
                // For BER the unit is empty and IndexOf returns 0, so the length test keeps the
                // whole text.
                idx = val.IndexOf(unit);
                if (unit.Length > 0 && idx != -1)
                {
                    tempvalwithoutunit = val.Substring(0, idx);
                }
                else
                {
                    tempvalwithoutunit = val;
                }

                // A string argument ignores the N format specifier because string does not
                // implement IFormattable, so the text passes through unchanged.
                tempvalwithoutunit = string.Format("{0:N}", tempvalwithoutunit);
                // Accepts either decimal separator whatever the culture. Text holding the
                // culture's separator is parsed as is; otherwise a comma becomes a dot, and
                // failing that every dot becomes a comma. In a comma culture 20.5 takes the last
                // branch and parses as 20,5; in a dot culture 20,5 becomes 20.5. Text float.Parse
                // cannot read throws FormatException.
                if (tempvalwithoutunit.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
                {
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                else if (tempvalwithoutunit.Contains(","))
                {
                    tempvalwithoutunit = tempvalwithoutunit.Replace(",", ".");
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                else
                {
                    tempvalwithoutunit = tempvalwithoutunit.Replace(".", ",");
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                // Level and SNMER are rounded to one decimal through decimal, which rounds half to
                // even: 2.25 becomes 2.2 and 45.56 becomes 45.6. val is then rebuilt from the
                // number, so 45 becomes 45.0, or 45,0 in a comma culture. A float beyond decimal's
                // range makes the cast throw OverflowException. BER keeps the text as typed.
                if (threstype != ThresholdTypes.BER)
                {
                    numericvalue = (float)Math.Round((decimal)numericvalue, 1);
                    val = string.Format("{0:F1}", numericvalue);
                }

                #region check range of values

                // With min 0 and max 120, both 0.0 and 120.0 are accepted. valueError receives the
                // already rounded number and the unit.
                if (numericvalue > max || numericvalue < min)
                {
                    valueError(numericvalue, min, max, unit);
                    return;
                    }

                #endregion

                // Any comma, whether from the culture's F1 output or left in BER text, becomes a
                // dot before the unit is added, so 45,5 and 45.5 both store 45.5 with the unit.
                Val = val.Replace(",", ".") + unit;
            }


        /// <summary>
        /// Same conversion without min and max and without a range check. The first screen here
        /// exempts only the minus sign, so a leading + is rejected although the four-argument
        /// constructor accepts it.
        /// </summary>
        public AmaAlarmFallingThreshold(string val, ThresholdTypes threstype)
            : base(Mib.Mib.NodeName.amaAlarmFallingThreshold) {
                string unit = "";
                val = val.Trim();
                if (val.Equals(""))
                {
                    Val = val;
                    return;
                }

                val = val.Replace("D", "d");
                val = val.Replace("b", "B");
                val = val.Replace("U", "u");
                val = val.Replace("µ", "u");
                val = val.Replace("v", "V");

                val = val.Replace("E", "e");

                string tempvalwithoutunit;
                float numericvalue;

                #region check for special chars

                // The minus sign is part of the allowed class instead of being stripped
                // beforehand.
                System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex("([^0-9a-zA-Z-,.])");
                if (exp.IsMatch(val))
                {
                    throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }


                #endregion


                int idx;
                switch (threstype)
                {
                    case DefaultThresholdElement.ThresholdTypes.Level:
                        if (!val.Contains(DEFAULTLEVELUNIT) || !val.IndexOf(DEFAULTLEVELUNIT).Equals(val.Length - DEFAULTLEVELUNIT.Length))
                        {

                            #region check for units and special chars

                            exp = new System.Text.RegularExpressions.Regex("([^0-9dBuV,.])");
                            if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                            {
                                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + DEFAULTLEVELUNIT);
                            }

                            #endregion


                            val = val + DEFAULTLEVELUNIT;
                        }
                        unit = DEFAULTLEVELUNIT;
                        break;

                    case DefaultThresholdElement.ThresholdTypes.SNMER:
                        if (!val.Contains("dB") || !val.IndexOf("dB").Equals(val.Length - "dB".Length))
                        {

                            #region check for units and special chars

                            exp = new System.Text.RegularExpressions.Regex("([^0-9dB,.])");
                            if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                            {
                                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + "dB");
                            }
                            #endregion

                            val += "dB";
                        }
                        unit = "dB";
                        break;

                    case DefaultThresholdElement.ThresholdTypes.BER:

                        #region check for special chars

                        exp = new System.Text.RegularExpressions.Regex("([^0-9e,.])");
                        if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                        {
                            throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe"));
                        }
                        #endregion

                        unit = "";


                        break;
                }

                // Cuts at the unit exactly as the validating constructor does; BER text is kept
                // whole.
                idx = val.IndexOf(unit);
                if (unit.Length > 0 && idx != -1)
                {
                    tempvalwithoutunit = val.Substring(0, idx);
                }
                else
                {
                    tempvalwithoutunit = val;
                }

                tempvalwithoutunit = string.Format("{0:N}", tempvalwithoutunit);
                if (tempvalwithoutunit.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
                {
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                else if (tempvalwithoutunit.Contains(","))
                {
                    tempvalwithoutunit = tempvalwithoutunit.Replace(",", ".");
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                else
                {
                    tempvalwithoutunit = tempvalwithoutunit.Replace(".", ",");
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                // Rounds half to even to one decimal for every type except BER, and rebuilds val
                // from the rounded number.
                if (threstype != ThresholdTypes.BER)
                {
                    numericvalue = (float)Math.Round((decimal)numericvalue, 1);
                    val = string.Format("{0:F1}", numericvalue);
                }

                // With no range check, any parsable number is stored: 500 for SNMER becomes
                // 500.0dB.
                Val = val.Replace(",", ".") + unit;
            }

        /// <summary>
        /// Leaves Val empty, the same state as a blank entry.
        /// </summary>
        public AmaAlarmFallingThreshold()
            : base(Mib.Mib.NodeName.amaAlarmFallingThreshold) {
                Val = "";
            }


        /// <summary>
        /// Check the difference with a value inputed by an user
        /// </summary>
        /// <param name="val">value to check</param>
        /// <param name="threstype">threshold type</param>
        /// <param name="measvals">values from channel 1</param>
        public static string CheckDiffVal(ref string val, ThresholdTypes threstype, float[] measvals)
        {
            // Returns an absolute falling threshold built from a relative entry. For Level and
            // SNMER the rounded entry is subtracted from the channel-1 value; for PREBER and
            // POSTBER the measured value is divided by it. The result is empty for blank input and
            // stays empty when valueError returns. val comes back trimmed, normalized and possibly
            // with dB appended.
            string unit = "";
            string tempvalwithoutunit;
            float numericvalue;
            // Types without a case below, BER among them, leave min and max at 0. Since every
            // number is at least 0 or at most 0, the range check then always calls valueError.
            float min = 0;   //min diff val
            float max = 0;   //max diff val
            float incomingval = 0;
            string tempval = "";

            val = val.Trim();
            // Blank input yields an empty result; the caller still sees val trimmed.
            if (val.Equals(""))
            {
                return tempval;
            }

            val = val.Replace("D", "d");
            val = val.Replace("b", "B");
            val = val.Replace("U", "u");
            val = val.Replace("µ", "u");
            val = val.Replace("v", "V");
            val = val.Replace("E", "e");

            #region check for special chars

            // Only the minus sign is exempt in this screen, so an entry with + fails before any
            // type-specific check.
            System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex("([^0-9a-zA-Z-,.])");
            if (exp.IsMatch(val))
            {
                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar"));
            }

            #endregion

            int idx;
            // measvals is read by position: 0 for Level, 1 for SNMER, 2 for PREBER and 3 for
            // POSTBER. A shorter array throws IndexOutOfRangeException for the later types, and a
            // null array throws NullReferenceException.
            switch (threstype)
            {

                case ThresholdTypes.Level:
                    // A Level entry gets dB appended rather than the level unit, so 3 becomes 3dB.
                    // The result still carries the level unit, set below.
                    if (!val.Contains("dB") || !val.IndexOf("dB").Equals(val.Length - "dB".Length))
                    {

                        #region check for unit and special chars

                        exp = new System.Text.RegularExpressions.Regex("([^0-9dB,.])");
                        if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                        {
                            throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + "dB");
                        }
                        #endregion

                        val = val + "dB";
                    }

                    // A channel-1 level of exactly 20 is refused: val is cleared for the caller
                    // and NoDiffException is thrown with the Exception_UseAbsoluteValues text.
                    // Otherwise the entry must lie strictly between 0.1 and 9.9.
                    if (measvals[0] != 20)
                    {
                        min = 0.1f;
                        max = 9.9f;
                        unit = DEFAULTLEVELUNIT;
                        incomingval = measvals[0];
                    }
                    else
                    {
                        val = "";
                        throw new NoDiffException(ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"));
                    }
                    break;

                case ThresholdTypes.SNMER:
                    if (!val.Contains("dB") || !val.IndexOf("dB").Equals(val.Length - "dB".Length))
                    {
                        #region check for unit and special chars

                        exp = new System.Text.RegularExpressions.Regex("([^0-9dB,.])");
                        if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                        {
                            throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + "dB");
                        }
                        #endregion

                        val = val + "dB";
                    }

                    // A channel-1 SNMER of 0 is refused the same way, clearing val before the
                    // throw.
                    if (measvals[1] != 0)
                    {
                        min = 0.1f;
                        max = 9.9f;
                        unit = "dB";
                        incomingval = measvals[1];
                    }
                    else
                    {
                        val = "";
                        throw new NoDiffException(ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"));
                    }
                    break;

                case ThresholdTypes.PREBER:

                    #region check for special chars

                    // BER factors may hold digits, e, comma, dot and signs only; dB is never
                    // appended to them.
                    exp = new System.Text.RegularExpressions.Regex("([^0-9e,.])");
                    if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                    {
                        throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe"));
                    }
                    #endregion

                    // A PREBER factor must lie strictly between 10 and DIFFMAXBER. A measured
                    // value of 0 in measvals[2] clears val and throws NoDiffException.
                    if (measvals[2] != 0)
                    {
                        min = 10;
                        max = DIFFMAXBER;
                        unit = "";
                        incomingval = measvals[2];
                    }
                    else
                    {
                        val = "";
                        throw new NoDiffException(ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"));
                    }

                    break;

                case ThresholdTypes.POSTBER:

                    #region check for special chars

                    exp = new System.Text.RegularExpressions.Regex("([^0-9e,.])");
                    if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                    {
                        throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe"));
                    }

                    #endregion

                    // POSTBER reads measvals[3] with the same bounds and the same refusal of 0.
                    if (measvals[3] != 0)
                    {
                        min = 10;
                        max = DIFFMAXBER;
                        unit = "";
                        incomingval = measvals[3];
                    }
                    else
                    {
                        val = "";
                        throw new NoDiffException(ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"));
                    }

                    break;
            }

            // Cuts at dB for Level and SNMER. BER text cannot contain d or B after its screen, so
            // it is kept whole.
            idx = val.IndexOf("dB");
            if (idx != -1)
            {
                tempvalwithoutunit = val.Substring(0, idx);
            }
            else
            {
                tempvalwithoutunit = val;
            }

            tempvalwithoutunit = string.Format("{0:N}", tempvalwithoutunit);
            if (tempvalwithoutunit.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
            {
                numericvalue = float.Parse(tempvalwithoutunit);
            }
            else if (tempvalwithoutunit.Contains(","))
            {
                tempvalwithoutunit = tempvalwithoutunit.Replace(",", ".");
                numericvalue = float.Parse(tempvalwithoutunit);
            }
            else
            {
                tempvalwithoutunit = tempvalwithoutunit.Replace(".", ",");
                numericvalue = float.Parse(tempvalwithoutunit);
            }
            // Only Level and SNMER entries are rounded to one decimal; BER factors keep their full
            // parsed value.
            if (threstype != ThresholdTypes.PREBER && threstype != ThresholdTypes.POSTBER)
            {
                numericvalue = (float)Math.Round((decimal)numericvalue, 1);
            }

            #region check for correct range of values

            // Bounds are exclusive here, so entries of exactly 0.1 or 9.9 go to valueError, unlike
            // the rising CheckDiffVal.
            if (numericvalue >= max || numericvalue <= min)
            {
                valueError(numericvalue, min, max, unit);
            }
            else if (threstype != ThresholdTypes.PREBER && threstype != ThresholdTypes.POSTBER)
            {
                // With measvals[0] at 45.3 and entry 3, the result is 42.3 followed by the level
                // unit. With an SNMER of 32 and entry 2.5, it is 29.5dB.
                numericvalue = incomingval - numericvalue;
                tempval = string.Format("{0:F1}", numericvalue);
                tempval = tempval.Replace(",", ".") + unit;
            }
            else
            {
                // Falling BER threshold = measured BER divided by the factor. Example: 1e-4 / 100
                // gives 1e-6. It is formatted through float.ToString, so the exponent form is
                // kept.
                numericvalue = incomingval / numericvalue;
                tempval = numericvalue.ToString();
                tempval = tempval.Replace(",", ".") + unit;
            }


            #endregion
            return tempval;
        }
    }


    /// <summary>
    ///  Represents the element corresponding to the event status valid
    /// </summary>
    /// <remarks>
    /// This element corresponds to amaEventStatus in the Mib implemention.  Set to 1, for a valid event. <br></br>
    /// INTEGER{valid(1),createRequest(2),underCreation(3),invalid(4) }
    /// </remarks>
    public class AmaEventStatus : DefaultTrapElement, ITrapElement
    {
        /// <summary>
        /// Only the codes 1 and 4 are produced; this constructor never sets 2 or 3.
        /// </summary>
        public AmaEventStatus(bool isValid)
            : base(Mib.Mib.NodeName.amaEventStatus)
        {
            if (isValid)
            {
                Val = "1";
            }
            else
            {
                Val = "4";
            }
        }
    }


    /// <summary>
    /// Status element for amaAlarmStatus. true stores 1 and false stores 4, the same codes
    /// AmaEventStatus uses.
    /// </summary>
    public class AmaAlarmStatus : DefaultTrapElement, ITrapElement
    {
        public AmaAlarmStatus(bool isValid)
            : base(Mib.Mib.NodeName.amaAlarmStatus)
        {
            if (isValid)
            {
                Val = "1";
            }
            else
            {
                Val = "4";
            }
        }

        /// <summary>
        /// Resource keys listed in the order of the status values 1 to 4 given for AmaEventStatus,
        /// so index n − 1 holds the key for status n.
        /// </summary>
        public static string[] TrapStatesKeys = new string[] { 
            "Trap_State_valid", 
            "Trap_State_createRequest", 
            "Trap_State_underCreation", 
            "Trap_State_invalid"
        };
    }


    public class AmaAlarmSampleType : DefaultTrapElement, ITrapElement
    {
        /// <summary>
        /// true stores 1 and false stores 2 in the amaAlarmSampleType node; no other value can be
        /// produced.
        /// </summary>
        public AmaAlarmSampleType(bool isAbsolutValNotDelta)
            : base(Mib.Mib.NodeName.amaAlarmSampleType)
        {
            if (isAbsolutValNotDelta)
            {
                Val = "1";
            }

            else
            {
                Val = "2";
            }



        }
    }



    /// <summary>
    /// Rising-threshold element tied to the amaAlarmRisingThreshold node. Val uses the same form as
    /// the falling element, in the shape of DEFAULTRISINGTHRESHOLDLEVEL. Its BER input also accepts
    /// x10^ and *10^ notation.
    /// </summary>
    public class AmaAlarmRisingThreshold : DefaultThresholdElement, ITrapElement
    {
        /// <summary>
        /// The standard threshold level
        /// </summary>
        public const string DEFAULTRISINGTHRESHOLDLEVEL = "120.0dBuV";

        /// <summary>
        /// Validating constructor with inclusive min and max. Unlike the falling one it lowers X,
        /// tolerates * and ^ in the first screen, turns power-of-ten notation into e-notation for
        /// BER, and reads an empty number as -1.
        /// </summary>
        public AmaAlarmRisingThreshold(string val, ThresholdTypes threstype, float min, float max)
            : base(Mib.Mib.NodeName.amaAlarmRisingThreshold) {
                string unit = "";
                string tempvalwithoutunit = "";
                float numericvalue;
                int idx = 0;

                val = val.Trim();
                if (val.Equals(""))
                {
                    Val = val;
                    return;
                }

                val = val.Replace("D", "d");
                val = val.Replace("b", "B");
                val = val.Replace("U", "u");
                val = val.Replace("µ", "u");
                val = val.Replace("v", "V");
                val = val.Replace("E", "e");
                // Lowering X lets 1X10^-6 match the x10^ substitution in the BER case.
                val = val.Replace("X", "x");
                #region check for special chars

                System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex("([^0-9a-zA-Z,.])");
                // Strips the *, ^ and sign characters only for this check, so 1*10^-6 passes here
                // and is rewritten to e-notation later.
                if (exp.IsMatch(val.Replace("+", "").Replace("-", "").Replace("*", "").Replace("^", "")))
                {
                    throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }
                #endregion

                switch (threstype)
                {

                    case ThresholdTypes.Level:
                        // Here the narrow screen runs on val with its signs, so a signed value
                        // without the unit, such as -5 or +45, is rejected.
                        if (!val.Contains(DEFAULTLEVELUNIT) || !val.IndexOf(DEFAULTLEVELUNIT).Equals(val.Length - DEFAULTLEVELUNIT.Length))
                        {

                            #region check for unit

                            exp = new System.Text.RegularExpressions.Regex("([^0-9dBuV,.])");
                            if (exp.IsMatch(val))
                            {
                                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + DEFAULTLEVELUNIT);
                            }
                            #endregion

                            val = val + DEFAULTLEVELUNIT;
                        }
                        unit = DEFAULTLEVELUNIT;
                        // Cuts the number off at the first occurrence of the level unit.
                        idx = val.IndexOf(unit);
                        if (idx != -1)
                        {
                            tempvalwithoutunit = val.Substring(0, idx);
                        }
                        else
                        {
                            tempvalwithoutunit = val;
                        }
                        break;

                    case ThresholdTypes.SNMER:
                        if (!val.Contains("dB") || !val.IndexOf("dB").Equals(val.Length - "dB".Length))
                        {
                            #region check for unit

                            exp = new System.Text.RegularExpressions.Regex("([^0-9dB,.])");
                            if (exp.IsMatch(val))
                            {
                                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + "dB");
                            }
                            #endregion

                            val = val + "dB";
                        }
                        unit = "dB";
                        // Cuts at dB, so 35.5dB gives 35.5.
                        idx = val.IndexOf(unit);
                        if (idx != -1)
                        {
                            tempvalwithoutunit = val.Substring(0, idx);
                        }
                        else
                        {
                            tempvalwithoutunit = val;
                        }
                        break;

                    case ThresholdTypes.BER:
                        // The forms with ^ are replaced first. Otherwise *10 would match inside
                        // *10^-6 and leave e^-6, whose ^ fails the screen below. 1x10^-6 becomes
                        // 1e-6, and 1*10-6 becomes 1e-6 through the shorter forms.
                        val = val.Replace("*10^", "e");
                        val = val.Replace("x10^", "e");
                        val = val.Replace("*10", "e");
                        val = val.Replace("x10", "e");

                        #region check for unit and special chars

                        // Runs after substitution, so any x, * or ^ still left means unrecognized
                        // notation and throws Exception_NotValidValue.
                        exp = new System.Text.RegularExpressions.Regex("([^0-9e,.])");
                        if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                        {
                            throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NotValidValue"));
                        }
                        #endregion

                        // An entry that started with the power of ten, such as x10^-5, is now e-5
                        // and gets a leading 1 to become 1e-5. val takes this form too, so the
                        // stored Val holds 1e-5.
                        tempvalwithoutunit = FormatExponentVal(val, tempvalwithoutunit);
                        val = tempvalwithoutunit;
                        unit = "";

                        break;
                }

                tempvalwithoutunit = string.Format("{0:N}", tempvalwithoutunit);
                if (tempvalwithoutunit.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
                {
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                else if (tempvalwithoutunit.Contains(","))
                {
                    tempvalwithoutunit = tempvalwithoutunit.Replace(",", ".");
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                else
                {
                    tempvalwithoutunit = tempvalwithoutunit.Replace(".", ",");
                    // Empty number text always reaches this branch and becomes -1 instead of a
                    // parse error. For SNMER an entry of only dB gives an empty cut and then -1.0
                    // after rounding.
                    if (tempvalwithoutunit.Equals(""))
                    {
                        numericvalue = -1f;
                    }
                    else
                    {
                        numericvalue = float.Parse(tempvalwithoutunit);
                    }

                }
                // BER skips rounding, so Val keeps the e-notation text, such as 1e-6, rather than
                // a reformatted float.
                if (threstype != ThresholdTypes.BER)
                {
                    numericvalue = (float)Math.Round((decimal)numericvalue, 1);
                    val = string.Format("{0:F1}", numericvalue);
                }

                #region check value range

                // Inclusive bounds. valueError gets the rounded number and the unit, and this
                // constructor does not assign Val.
                if (numericvalue > max || numericvalue < min)
                {
                    valueError(numericvalue, min, max, unit);
                    return;
                    }
                #endregion

                // Commas become dots before the unit is added, as in the falling element.
                Val = val.Replace(",", ".") + unit;
            }


        /// <summary>
        /// Same conversion without min, max and the range check. X is not lowered here, so 1X10^-6
        /// keeps its X and ^ through the BER substitution and throws Exception_NotValidValue.
        /// </summary>
        public AmaAlarmRisingThreshold(string val, ThresholdTypes threstype)
            : base(Mib.Mib.NodeName.amaAlarmRisingThreshold) {
                string unit = "";
                string tempvalwithoutunit = "";
                float numericvalue;
                int idx = 0;

                val = val.Trim();
                if (val.Equals(""))
                {
                    Val = val;
                    return;
                }

                val = val.Replace("D", "d");
                val = val.Replace("b", "B");
                val = val.Replace("U", "u");
                val = val.Replace("µ", "u");
                val = val.Replace("v", "V");
                val = val.Replace("E", "e");

                #region check for special chars

                System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex("([^0-9a-zA-Z,.])");
                if (exp.IsMatch(val.Replace("+", "").Replace("-", "").Replace("*", "").Replace("^", "")))
                {
                    throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar"));
                }
                #endregion

                switch (threstype)
                {
                    case ThresholdTypes.Level:
                        if (!val.Contains(DEFAULTLEVELUNIT) || !val.IndexOf(DEFAULTLEVELUNIT).Equals(val.Length - DEFAULTLEVELUNIT.Length))
                        {

                            #region check for unit

                            exp = new System.Text.RegularExpressions.Regex("([^0-9dBuV,.])");
                            if (exp.IsMatch(val))
                            {
                                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + DEFAULTLEVELUNIT);
                            }
                            #endregion

                            val = val + DEFAULTLEVELUNIT;
                        }
                        unit = DEFAULTLEVELUNIT;
                        idx = val.IndexOf(unit);
                        if (idx != -1)
                        {
                            tempvalwithoutunit = val.Substring(0, idx);
                        }
                        else
                        {
                            tempvalwithoutunit = val;
                        }
                        break;

                    case ThresholdTypes.SNMER:
                        if (!val.Contains("dB") || !val.IndexOf("dB").Equals(val.Length - "dB".Length))
                        {
                            #region check for unit

                            exp = new System.Text.RegularExpressions.Regex("([^0-9dB,.])");
                            if (exp.IsMatch(val))
                            {
                                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + "dB");
                            }
                            #endregion

                            val = val + "dB";
                        }
                        unit = "dB";
                        idx = val.IndexOf(unit);
                        if (idx != -1)
                        {
                            tempvalwithoutunit = val.Substring(0, idx);
                        }
                        else
                        {
                            tempvalwithoutunit = val;
                        }
                        break;

                    case ThresholdTypes.BER:
                        val = val.Replace("*10^", "e");
                        val = val.Replace("x10^", "e");
                        val = val.Replace("*10", "e");
                        val = val.Replace("x10", "e");

                        #region check for unit and special chars

                        exp = new System.Text.RegularExpressions.Regex("([^0-9e,.])");
                        if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                        {
                            throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NotValidValue"));
                        }
                        #endregion

                        tempvalwithoutunit = FormatExponentVal(val, tempvalwithoutunit);
                        val = tempvalwithoutunit;
                        unit = "";

                        break;
                }

                tempvalwithoutunit = string.Format("{0:N}", tempvalwithoutunit);
                if (tempvalwithoutunit.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
                {
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                else if (tempvalwithoutunit.Contains(","))
                {
                    tempvalwithoutunit = tempvalwithoutunit.Replace(",", ".");
                    numericvalue = float.Parse(tempvalwithoutunit);
                }
                else
                {
                    tempvalwithoutunit = tempvalwithoutunit.Replace(".", ",");
                    if (tempvalwithoutunit.Equals(""))
                    {
                        numericvalue = -1f;
                    }
                    else
                    {
                        numericvalue = float.Parse(tempvalwithoutunit);
                    }

                }
                if (threstype != ThresholdTypes.BER)
                {
                    numericvalue = (float)Math.Round((decimal)numericvalue, 1);
                    val = string.Format("{0:F1}", numericvalue);
                }

                // Any parsable value is stored as is, including -1.0 from an empty number.
                Val = val.Replace(",", ".") + unit;
            }


        /// <summary>
        /// Leaves Val empty, the same state as a blank entry.
        /// </summary>
        public AmaAlarmRisingThreshold()
            : base(Mib.Mib.NodeName.amaAlarmRisingThreshold) {
                Val = "";
            }


        /// <summary>
        /// Check the difference with a value inputed by an user
        /// </summary>
        /// <param name="val">value to check</param>
        /// <param name="threstype">threshold type</param>
        /// <param name="measvals">values from channel 1</param>
        public static string CheckDiffVal(ref string val, ThresholdTypes threstype, float[] measvals)
        {
            // Rising counterpart of the falling CheckDiffVal. Level and SNMER add the rounded
            // entry to the channel-1 value; PREBER and POSTBER multiply the measured BER by the
            // factor. Bounds here are inclusive.
            string unit = "";
            string tempvalwithoutunit = "";
            float numericvalue;
            // For a type without a case, BER among them, min and max stay 0 and tempvalwithoutunit
            // stays empty. The empty text parses as -1, and since -1 < 0 every entry ends in
            // valueError.
            float min = 0;   //min diff val
            float max = 0;   //max diff val
            float incomingval = 0;
            string tempval = "";
            int idx = 0;

            val = val.Trim();
            // Blank input returns an empty result; val comes back trimmed.
            if (val.Equals(""))
            {
                return tempval;
            }

            val = val.Replace("D", "d");
            val = val.Replace("b", "B");
            val = val.Replace("U", "u");
            val = val.Replace("µ", "u");
            val = val.Replace("v", "V");
            val = val.Replace("E", "e");

            #region check for special chars

            System.Text.RegularExpressions.Regex exp = new System.Text.RegularExpressions.Regex("([^0-9a-zA-Z,.])");
            // Strips *, ^ and signs for this check only, as the rising constructors do.
            if (exp.IsMatch(val.Replace("+", "").Replace("-", "").Replace("*", "").Replace("^", "")))
            {
                throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar"));
            }

            #endregion

            switch (threstype)
            {

                case ThresholdTypes.Level:
                    // A bare Level entry gets dB appended, and the cut below is made at dB. The
                    // result itself carries the level unit.
                    if (!val.Contains("dB") || !val.IndexOf("dB").Equals(val.Length - "dB".Length))
                    {

                        #region check for units and special chars

                        exp = new System.Text.RegularExpressions.Regex("([^0-9dB,.])");
                        if (exp.IsMatch(val))
                        {
                            throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + "dB");
                        }

                        #endregion

                        val = val + "dB";
                    }
                    unit = DEFAULTLEVELUNIT;
                    idx = val.IndexOf("dB");
                    if (idx != -1)
                    {
                        tempvalwithoutunit = val.Substring(0, idx);
                    }
                    else
                    {
                        tempvalwithoutunit = val;
                    }
                    // A channel-1 level of exactly 20 clears val and throws NoDiffException.
                    // Otherwise the entry must lie between 0.1 and 9.9 inclusive.
                    if (measvals[0] != 20)
                    {
                        min = 0.1f;
                        max = 9.9f;
                        incomingval = measvals[0];
                    }
                    else
                    {
                        val = "";
                        throw new NoDiffException(ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"));
                    }
                    break;

                case ThresholdTypes.SNMER:
                    if (!val.Contains("dB") || !val.IndexOf("dB").Equals(val.Length - "dB".Length))
                    {
                        #region check for units and special chars

                        exp = new System.Text.RegularExpressions.Regex("([^0-9dB,.])");
                        if (exp.IsMatch(val))
                        {
                            throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NoSpecialChar") + " " + ResHandlerTrapElements.resourceMgr.GetString("Exception_UnitShouldBe") + "dB");
                        }

                        #endregion

                        val = val + "dB";
                    }

                    // Because unit is set to dB before the cut, the IndexOf below strips dB from
                    // the entry.
                    if (measvals[1] != 0)
                    {
                        min = 0.1f;
                        max = 9.9f;
                        unit = "dB";
                        incomingval = measvals[1];
                    }
                    else
                    {
                        val = "";
                        throw new NoDiffException(ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"));
                    }
                    idx = val.IndexOf(unit);
                    if (idx != -1)
                    {
                        tempvalwithoutunit = val.Substring(0, idx);
                    }
                    else
                    {
                        tempvalwithoutunit = val;
                    }
                    break;

                case ThresholdTypes.PREBER:
                    // val is rewritten through ref, so the caller sees 1e-6 for 1x10^-6. The
                    // leading 1 that FormatExponentVal may add goes only into the parsed text, not
                    // into val.
                    val = val.Replace("*10^", "e");
                    val = val.Replace("x10^", "e");
                    val = val.Replace("*10", "e");
                    val = val.Replace("x10", "e");

                    #region check for special chars

                    exp = new System.Text.RegularExpressions.Regex("([^0-9e,.])");
                    // Bad notation is rejected here, before measvals is read, so it throws
                    // ArgumentException even when the measurement is 0.
                    if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                    {
                        throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NotValidValue"));
                    }
                    #endregion

                    tempvalwithoutunit = FormatExponentVal(val, tempvalwithoutunit);
                    // A PREBER measurement of 0 in measvals[2] clears val and throws
                    // NoDiffException; otherwise the factor must lie between 10 and DIFFMAXBER
                    // inclusive.
                    if (measvals[2] != 0)
                    {
                        min = 10;
                        max = DIFFMAXBER;
                        unit = "";
                        incomingval = measvals[2];
                    }
                    else
                    {
                        val = "";
                        throw new NoDiffException(ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"));
                    }

                    break;

                case ThresholdTypes.POSTBER:
                    val = val.Replace("*10^", "e");
                    val = val.Replace("x10^", "e");
                    val = val.Replace("*10", "e");
                    val = val.Replace("x10", "e");

                    #region check for special chars

                    exp = new System.Text.RegularExpressions.Regex("([^0-9e,.])");
                    if (exp.IsMatch(val.Replace("+", "").Replace("-", "")))
                    {
                        throw new ArgumentException(ResHandlerTrapElements.resourceMgr.GetString("Exception_NotValidValue"));
                    }
                    #endregion

                    tempvalwithoutunit = FormatExponentVal(val, tempvalwithoutunit);
                    // POSTBER reads measvals[3] with the same bounds and the same refusal of 0.
                    if (measvals[3] != 0)
                    {
                        min = 10;
                        max = DIFFMAXBER;
                        unit = "";
                        incomingval = measvals[3];
                    }
                    else
                    {
                        val = "";
                        throw new NoDiffException(ResHandlerTrapElements.resourceMgr.GetString("Exception_UseAbsoluteValues"));
                    }

                    break;
            }

            tempvalwithoutunit = string.Format("{0:N}", tempvalwithoutunit);
            if (tempvalwithoutunit.Contains(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString()))
            {
                numericvalue = float.Parse(tempvalwithoutunit);
            }
            else if (tempvalwithoutunit.Contains(","))
            {
                tempvalwithoutunit = tempvalwithoutunit.Replace(",", ".");
                numericvalue = float.Parse(tempvalwithoutunit);
            }
            else
            {
                tempvalwithoutunit = tempvalwithoutunit.Replace(".", ",");
                // An entry of only dB leaves empty text here. It becomes -1 and then fails the 0.1
                // minimum for Level and SNMER.
                if (tempvalwithoutunit.Equals(""))
                {
                    numericvalue = -1f;
                }
                else
                {
                    numericvalue = float.Parse(tempvalwithoutunit);
                }

            }
            if (threstype != ThresholdTypes.PREBER && threstype != ThresholdTypes.POSTBER)
            {
                numericvalue = (float)Math.Round((decimal)numericvalue, 1);
            }
            // Inclusive bounds: entries of 0.1 and 9.9 are accepted. If valueError returns, the
            // result stays empty.
            if (numericvalue > max || numericvalue < min)
            {
                valueError(numericvalue, min, max, unit);
            }
            else
            {
                if (threstype != ThresholdTypes.PREBER && threstype != ThresholdTypes.POSTBER)
                {
                    // With measvals[0] at 45.3 and entry 3, the result is 48.3 with the level
                    // unit. With an SNMER of 30 and entry 2.5, it is 32.5dB.
                    numericvalue = incomingval + numericvalue;
                    tempval = string.Format("{0:F1}", numericvalue);
                    tempval = tempval.Replace(",", ".") + unit;
                }

                else
                {
                    // Multiplies the measured BER by the factor: 1e-6 times 100 gives about 1e-4.
                    // The text comes from float.ToString in the current culture, with any comma
                    // turned into a dot.
                    numericvalue = incomingval * numericvalue;
                    tempval = numericvalue.ToString();
                    tempval = tempval.Replace(",", ".") + unit;
                }
            }

            return tempval;
        }


        /// <summary>
        /// The incoming valwithoutunit is overwritten and never read. Text starting with e gets a
        /// leading 1, so e-6 becomes 1e-6 and float.Parse can read it; other text, including an
        /// empty string, is returned unchanged.
        /// </summary>
        private static string FormatExponentVal(string val, string valwithoutunit)
        {
            if (val.IndexOf("e") == 0)
            {
                valwithoutunit = val.Insert(0, "1");
            }
            else
            {
                valwithoutunit = val;
            }
            return valwithoutunit;
        }
    }


    /// <summary>
    /// Plain helper that, unlike the classes above, does not implement ITrapElement and has no MIB
    /// node. Its only behavior is the static display trim.
    /// </summary>
    public class AmaAlarmValue
    {
        public AmaAlarmValue()
        {
        }

        public static string DisplayElement(string value)
        {
            // Only surrounding whitespace is removed; a null value throws NullReferenceException.
            return value.Trim();
        }
    }

    #endregion

}
