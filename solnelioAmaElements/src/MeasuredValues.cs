/*
 * Converts measurement readouts between the text a device sends, the text shown to the user and a
 * bare number kept for saving, with one nested class per measured quantity. Each class derives
 * from DefaultMeasVal, which stores the Mib node enum it was built with, and implements
 * IAmaElement by returning the raw string given to its constructor. The static DisplayElement
 * methods turn received text into display text. SaveElement strips units and comparison signs
 * through GetPureNumber, then rounds to two decimals written with a dot. Because these methods are
 * static and hidden with new, each class with its own GetPureNumber also redeclares SaveElement so
 * the call binds to its own version, and "---" marks a missing readout throughout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using solnelio.Mib;
using System.Globalization;

namespace solnelio.AmaElements
{
    public class MeasuredValues
    {
        //sign text<->sign value
        public const string SIGNEQUALS = "=";
        public const string SIGNLOWER = "<";
        public const string SIGNGREATER = ">";
        public const string SIGNEXPONENT = "e-";
        /// <summary>
        /// Unit that DefaultMeasVal.GetPureNumber searches for; IndexOf also finds it at the start
        /// of longer units such as "dBµV", so Remove cuts those off whole as well.
        /// </summary>
        private const string DEFAULTUNIT = "dB";

        public MeasuredValues()
        {

        }

        /// <summary>
        /// Base for every measured-value class here: it keeps the Mib node enum and supplies the
        /// fallback static DisplayElement, SaveElement and GetPureNumber that subclasses hide with
        /// new when their text format differs.
        /// </summary>
        public abstract class DefaultMeasVal
        {
            private Enum mibNodeEl;

            /// <summary>
            /// Subclasses pass their Mib.Mib.NodeName member; it is stored as a plain Enum so one
            /// base type serves every node.
            /// </summary>
            public DefaultMeasVal(Enum el)
            {
                MibNodeEl = el;
            }

            public Enum MibNodeEl
            {
                get { return mibNodeEl; }
                set { mibNodeEl = value; }
            }

            /// <summary>
            /// Maps the missing-value marker "---" to an empty string and passes any other text
            /// through unchanged, e.g. "=32.1dB" stays "=32.1dB".
            /// </summary>
            public static string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }
                else
                {
                    return receivedData;
                }
            }

            /// <summary>
            /// Empty input stays empty; otherwise GetPureNumber reduces the text and a comma
            /// written by a comma-decimal culture's F2 formatting becomes a dot, so "= 12.3dB"
            /// under such a culture gives "12,30" and then "12.30".
            /// </summary>
            public static string SaveElement(string data)
            {
                if (data.Equals(""))
                {
                    return "";
                }
                else
                {
                    GetPureNumber(ref data);
                    return data.Replace(",", ".");
                }
            }

            /// <summary>
            /// Reduces a readout to its number with two decimals, in place: a "--" placeholder
            /// empties the string, the "dB" unit and all after it are cut, then the text after the
            /// first "=", "&lt;" or "&gt;" is parsed and reformatted. Text without "dB" still goes
            /// through the sign cut and the parse.
            /// </summary>
            public static void GetPureNumber(ref string data)
            {
                float val = 0;

                int indx = data.IndexOf(DEFAULTUNIT);

                // Dashes form a placeholder such as the "= --.-dB" that AmaSCLevel shows; clearing
                // it here keeps float.Parse from meeting non-digits, and the empty result is what
                // SaveElement returns.
                if (data.Contains("--"))
                {
                    data = "";
                    return;
                }

                // Remove(indx) drops the unit and everything after it; a reading that was only a
                // unit ends here as an empty string.
                if (indx >= 0)
                {
                    data = data.Remove(indx);
                    data = data.Trim();
                    if (data.Equals(""))
                    {
                        return;
                    }
                }

                // Only the first sign found, in the order "=", "<", ">", counts, and the cut
                // starts just after it, so "L<20.0" keeps "20.0".
                if (data.Contains(SIGNEQUALS))
                {
                    indx = data.IndexOf(SIGNEQUALS) + 1;
                }
                else if (data.Contains(SIGNLOWER))
                {
                    indx = data.IndexOf(SIGNLOWER) + 1;
                }
                else if (data.Contains(SIGNGREATER))
                {
                    indx = data.IndexOf(SIGNGREATER) + 1;
                }
                else
                {
                    indx = 0;
                }

                // Every branch above leaves indx at 0 or just past a sign, so this block runs on
                // each path; a sign at the very end leaves nothing to parse and the empty string
                // is kept.
                if (indx >= 0)
                {
                    data = data.Substring(indx);
                    if (data.Equals(""))
                    {
                        return;
                    }

                    // float.Parse reads with the current culture, so the text is first matched to
                    // that culture: it is parsed as is when it already holds the culture's
                    // separator, a comma is turned into a dot, and otherwise any dot becomes a
                    // comma. With a dot culture, " 45.3" parses to 45.3 and the F2 format below
                    // writes "45.30".
                    if (data.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                    {
                        val = float.Parse(data);
                    }
                    else if (data.Contains(","))
                    {
                        data = data.Replace(",", ".");
                        val = float.Parse(data);
                    }
                    else
                    {
                        data = data.Replace(".", ",");
                        val = float.Parse(data);
                    }

                    //round values to possible values
                    data = String.Format("{0:F2}", val);
                }
            }

            public int ToTuningMemVal(List<string> values, string amaString)
            {
                return 0;
            }

        }

        /// <summary>
        /// Level readout in dBµV, or in dBµV/m for EMI field strength; the paired MIN/MAX
        /// constants, whose suffixes name the reception type, are range limits for callers.
        /// </summary>
        public class AmaLevel : DefaultMeasVal, IAmaElement
        {
            public const string DEFAULTLEVELUNIT = "dBµV";
            public const string DEFAULTEMILEVELUNIT = "dBµV/m";

            public const float MINLEVELDAB = 20.0f;
            public const float MAXLEVELDAB = 120.0f;
            public const float MINLEVELEMI = 3.0f;
            public const float MAXLEVELEMI = 118.0f;
            public const float MINLEVELRC = 20.0f;
            public const float MAXLEVELRC = 120.0f;
            public const float MINLEVELFM = 20.0f;
            public const float MAXLEVELFM = 120.0f;
            public const float MINLEVELTV = 20.0f;
            public const float MAXLEVELTV = 120.0f;
            public const float MINLEVELSAT = 30.0f;
            public const float MAXLEVELSAT = 120.0f;
            public const float DEFAULTMINLEVEL = 20.0f;
            public const float DEFAULTMAXLEVEL = 120.0f;

            /// <summary>
            /// Raw level text from the constructor, returned unchanged by ToAmaString; it stays
            /// empty when the object is built without one.
            /// </summary>
            private string amaLevel = "";

            public AmaLevel()
                :
                base(Mib.Mib.NodeName.amaLevel)
            { }

            public AmaLevel(string level) : base(Mib.Mib.NodeName.amaLevel)
            {
                amaLevel = level;
            }

            /// <summary>
            /// Strips the label in front of the value and shows the device's "u" as "µ": "---"
            /// shows only the unit, "L=45.2dBuV" gives "45.2dBµV", "E(3.0m)=65.0dBuV/m" gives
            /// "65.0dBµV/m", and any other text loses its first character, which is taken to be the
            /// sign.
            /// </summary>
            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return DEFAULTLEVELUNIT;
                }

                receivedData = receivedData.Replace("u", "µ");
                // The longer "E(3.0m)=" label is tested first because text containing it also
                // contains "E(3.0m)"; the fixed Substring lengths assume the label opens the
                // string.
                if (receivedData.Contains("E(3.0m)="))
                {
                    return receivedData.Substring(8);
                }
                else if (receivedData.Contains("E(3.0m)"))
                {
                    return receivedData.Substring(7);
                }
                else if (receivedData.Contains("L="))
                {
                    return receivedData.Substring(2);
                }
                else
                {
                    return receivedData.Substring(1); //contains only sign
                }
            }

            /// <summary>
            /// Rebuilds an EMI readout against the 3.0 m label. Text already carrying "E(3.0m)"
            /// passes through. Text with another "E(" value gets 20·log10(value/3.0) plus a second
            /// number from the reply, and is written as "E(3.0m)=x.xdBµV/m". Every case it cannot
            /// rebuild, including "---" and a zero second number, shows only the unit.
            /// </summary>
            public static string DisplayEMIElement(string receivedData)
            {
                double lvl = 0.0;
                double distLvl = 1.0;
                double cableAtt = 0.0;
                double retLevel = 0.0;
                int sIndx = 0;
                int eIndx = 0;

                if (receivedData.Equals("---"))
                {
                    return DEFAULTEMILEVELUNIT;
                }

                // Tested before the general "E(" case, since "E(3.0m)" text contains "E(" too.
                if (receivedData.Contains("E(3.0m)"))
                {
                    return receivedData; //already really EMI data
                }
                else if (receivedData.Contains("E("))
                {
                    // The three characters after "E(" are read as a number in tenths: "E(100m)"
                    // gives 10.0, and 20·log10(10.0/3.0) is about 10.46.
                    lvl = Double.Parse(receivedData.Substring(2, 3)) / 10;
                    distLvl = 20 * Math.Log10((lvl / 3.0));

                    // The µ replacement must come before the IndexOf below, which searches for the
                    // µ form of the unit.
                    receivedData = receivedData.Replace("u", "µ");
                    if (receivedData.Contains("m)"))
                    {
                        // The second number sits between one character after "m)" and the unit: in
                        // "E(100m)=120dBuV/m", sIndx is 8 and eIndx is 11, so "120" gives 12.0 and
                        // the sum is 10.46 + 12.0 = 22.46, shown as "E(3.0m)=22.5dBµV/m".
                        sIndx = receivedData.IndexOf("m)") + 3;
                        eIndx = receivedData.IndexOf(DEFAULTEMILEVELUNIT);
                        cableAtt = Double.Parse(receivedData.Substring(sIndx, eIndx - sIndx)) / 10;

                        // A zero second number produces no rebuilt value; only the unit is shown.
                        if (cableAtt != 0)
                        {
                            retLevel = distLvl + cableAtt;
                            String retValue = "E(3.0m)=" + String.Format("{0:F1}", retLevel) + DEFAULTEMILEVELUNIT;
                            // F1 writes the culture's decimal separator; a comma is turned into a
                            // dot so the shown value always uses a dot.
                            if (retValue.Contains(","))
                            {
                                retValue = retValue.Replace(",", ".");
                            }
                            return retValue;
                        }
                        else
                        {
                            return DEFAULTEMILEVELUNIT;
                        }
                    }
                    else
                    {
                        return DEFAULTEMILEVELUNIT;
                    }
                }
                else
                {
                    return DEFAULTEMILEVELUNIT;
                } //if contains only sign
            }

            /// <summary>
            /// Same steps as the base SaveElement, redeclared because a static call binds at
            /// compile time: here GetPureNumber resolves to AmaLevel's version, which knows the
            /// dBµV unit.
            /// </summary>
            public static new string SaveElement(string data)
            {
                if (data.Equals(""))
                {
                    return "";
                }
                else
                {
                    GetPureNumber(ref data);
                    return data.Replace(",", ".");
                }
            }

            /// <summary>
            /// Level version of the number extraction. "u" becomes "µ" so device text and display
            /// text match, and everything from "dBµV" on is cut, which removes "dBµV/m" as well.
            /// Then the sign cut, parse and F2 rounding run as in the base. It has no "--" check,
            /// and text without the unit keeps only the µ replacement: "45.2" stays "45.2".
            /// </summary>
            public static new void GetPureNumber(ref string data)
            {
                float val = 0;

                data = data.Replace("u", "µ");

                int indx = data.IndexOf(DEFAULTLEVELUNIT);

                if (indx >= 0)
                {
                    data = data.Remove(indx);
                    data = data.Trim();
                    if (data.Equals(""))
                    {
                        return;
                    }

                    // For "E(3.0m)=22.5dBµV/m", the cut leaves "E(3.0m)=22.5", the text after "="
                    // is "22.5", and it is saved as "22.50".
                    if (data.Contains(SIGNEQUALS))
                    {
                        indx = data.IndexOf(SIGNEQUALS) + 1;
                    }
                    else if (data.Contains(SIGNLOWER))
                    {
                        indx = data.IndexOf(SIGNLOWER) + 1;
                    }
                    else if (data.Contains(SIGNGREATER))
                    {
                        indx = data.IndexOf(SIGNGREATER) + 1;
                    }
                    else
                    {
                        indx = 0;
                    }

                    if (indx >= 0)
                    {
                        data = data.Substring(indx);
                        if (data.Equals(""))
                        {
                            return;
                        }

                        if (data.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                        {
                            val = float.Parse(data);
                        }
                        else if (data.Contains(","))
                        {
                            data = data.Replace(",", ".");
                            val = float.Parse(data);
                        }
                        else
                        {
                            data = data.Replace(".", ",");
                            val = float.Parse(data);
                        }

                        //round values to possible values
                        data = String.Format("{0:F2}", val);
                    }
                }
            }

            #region IAmaElement Members

            /// <summary>
            /// Explicit interface member, reachable only through an IAmaElement reference; it
            /// returns the constructor text, not the parsed number.
            /// </summary>
            string IAmaElement.ToAmaString()
            {
                return amaLevel;
            }

            #endregion
        }

        /// <summary>
        /// Readout whose DisplayElement maps the "SC=dB" reply to a dashed placeholder. It has no
        /// SaveElement of its own, so it is saved through DefaultMeasVal, whose "--" check turns
        /// that placeholder into an empty string.
        /// </summary>
        public class AmaSCLevel : DefaultMeasVal, IAmaElement
        {
            private string amaSCLevel = "";

            public AmaSCLevel()
                :
                base(Mib.Mib.NodeName.amaSCLevel)
            { }

            public AmaSCLevel(string level) : base(Mib.Mib.NodeName.amaSCLevel)
            {
                amaSCLevel = level;
            }

            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }
                if (receivedData.Equals("SC=dB")) //SC=dB value returned when SCsearch is off
                {
                    return "= --.-dB";
                }
                else
                {
                    // Drops the first two characters, so "SC=-3.5dB" shows as "=-3.5dB".
                    return receivedData.Substring(2);
                }
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaSCLevel;
            }

            #endregion
        }

        /// <summary>
        /// Readout shown with "S/N" in place of the device's "SN"; DEFAULTEMPTYSTRING holds dashes,
        /// so saving it through the base GetPureNumber yields an empty string.
        /// </summary>
        public class AmaSN : DefaultMeasVal, IAmaElement
        {
            public const string DEFAULTEMPTYSTRING = "S/N --.-dB";
            public const float MINSN = 40.0f;
            public const float MAXSN = 55.0f;

            private string amaSN = "";

            public AmaSN()
                :
                base(Mib.Mib.NodeName.amaSN)
            { }

            public AmaSN(string sn) : base(Mib.Mib.NodeName.amaSN)
            {
                amaSN = sn;
            }

            /// <summary>
            /// Every "SN" in the text is replaced, not only a leading one.
            /// </summary>
            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }
                else
                {
                    receivedData = receivedData.Replace("SN", "S/N");
                    return receivedData;
                }
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaSN;
            }

            #endregion
        }

        /// <summary>
        /// Declares only range limits and the raw string; display and save use the DefaultMeasVal
        /// versions, so its readouts are cut at "dB" and rounded to two decimals.
        /// </summary>
        public class AmaMER : DefaultMeasVal, IAmaElement
        {
            public const float MINMERSAT = 5.0f;
            public const float MAXMERSAT = 20.0f;
            public const float MINMERDVBC = 5.0f;
            public const float MAXMERDVBC = 40.0f;
            public const float MINMERDVBT = 5.0f;
            public const float MAXMERDVBT = 35.0f;
            public const float MINMERDOC = 5.0f;
            public const float MAXMERDOC = 40.0f;
            public const float MINMERPRBS = 5.0f;
            public const float MAXMERPRBS = 40.0f;
            public const float MINMERDAB = 5.0f;
            public const float MAXMERDAB = 25.0f;
            public const float DEFAULTMINMERSN = 5.0f;
            public const float DEFAULTMAXMERSN = 55.0f;

            private string amaMER = "";

            public AmaMER()
                :
                base(Mib.Mib.NodeName.amaMER)
            { }

            public AmaMER(string mer)
                :
                base(Mib.Mib.NodeName.amaMER)
            {
                amaMER = mer;
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaMER;
            }

            #endregion
        }

        /// <summary>
        /// Readout kept as text rather than parsed: its GetPureNumber only drops the label and
        /// sign, so a value such as "1.0E-8" keeps its exponent form when saved.
        /// </summary>
        public class AmaPreBER : DefaultMeasVal, IAmaElement
        {
            /// <summary>
            /// Exact reply that DisplayElement shows as empty.
            /// </summary>
            private const string DEFAULTEMPTYSTRING = "NICBER";
            public const float MAXPREBERTVDNOTDVBTDAB = 0.01f;
            public const float MINPREBERTVDNOTDVBTDAB = 0.00000001f;
            public const float MAXPREBERDVBTDAB = 0.01f;
            public const float MINPREBERDVBTDAB = 0.000001f;
            public const float DEFAULTMAXPREBER = 0.01f;
            public const float DEFAULTMINPREBER = 0.00000001f;

            private string amaPreBER = "";

            public AmaPreBER()
                :
                base(Mib.Mib.NodeName.amaPreBER)
            { }

            public AmaPreBER(string preber)
                :
                base(Mib.Mib.NodeName.amaPreBER)
            {
                amaPreBER = preber;
            }

            /// <summary>
            /// A reply holding the enum name "NIC" either equals "NICBER", shown as empty, or loses
            /// its first three characters, the length of that name; a reply without it passes
            /// unchanged.
            /// </summary>
            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }

                if (receivedData.Contains(AmaSoundCarrierTV.amaSCTVs.NIC.ToString()))
                {
                    if (receivedData.Equals(DEFAULTEMPTYSTRING))
                    {
                        return "";
                    }
                    else
                    {
                        return receivedData.Substring(3);
                    }
                }
                else
                {
                    return receivedData;
                }
            }

            /// <summary>
            /// Redeclared so the static call reaches AmaPreBER.GetPureNumber; a comma in the kept
            /// text becomes a dot.
            /// </summary>
            public static new string SaveElement(string data)
            {
                if (data.Equals(""))
                {
                    return "";
                }
                else
                {
                    GetPureNumber(ref data);
                    return data.Replace(",", ".");
                }
            }

            /// <summary>
            /// Does no parsing and no rounding: "--" placeholders become empty, the text is
            /// trimmed, and everything up to and including the first "=", "&lt;" or "&gt;" goes, so
            /// "BER&lt;1.0E-8" saves as "1.0E-8".
            /// </summary>
            public static new void GetPureNumber(ref string data)
            {
                if (data.Contains("--"))
                {
                    data = "";
                    return;
                }

                int indx = 0;

                data = data.Trim();

                if (data.Contains(SIGNEQUALS))
                {
                    indx = data.IndexOf(SIGNEQUALS) + 1;
                }
                else if (data.Contains(SIGNLOWER))
                {
                    indx = data.IndexOf(SIGNLOWER) + 1;
                }
                else if (data.Contains(SIGNGREATER))
                {
                    indx = data.IndexOf(SIGNGREATER) + 1;
                }
                else
                {
                    indx = 0;
                }

                // indx is 0 or just past a sign here, so the cut runs on every path; text with no
                // sign is kept whole.
                if (indx >= 0)
                {
                    data = data.Substring(indx);
                }
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaPreBER;
            }

            #endregion
        }

        /// <summary>
        /// Same text-keeping save path as AmaPreBER, with the signs written as literals; received
        /// text is shown through the base DisplayElement.
        /// </summary>
        public class AmaPostBER : DefaultMeasVal, IAmaElement
        {
            public const float MAXPOSTBERSAT = 0.01f;
            public const float MINPOSTBERSAT = 0.00000001f;
            public const float MAXPOSTBERDVBT = 0.01f;
            public const float MINPOSTBERDVBT = 0.00000001f;
            public const float MAXPOSTBERDAB = 0.01f;
            public const float MINPOSTBERDAB = 0.000001f;
            public const float DEFAULTMAXPOSTBER = 0.01f;
            public const float DEFAULTMINPOSTBER = 0.00000001f;

            private string amaPostBER = "";

            public AmaPostBER()
                :
                base(Mib.Mib.NodeName.amaPostBER)
            { }

            public AmaPostBER(string postber)
                :
                base(Mib.Mib.NodeName.amaPostBER)
            {
                amaPostBER = postber;
            }

            public static new string SaveElement(string data)
            {
                if (data.Equals(""))
                {
                    return "";
                }
                else
                {
                    GetPureNumber(ref data);
                    return data.Replace(",", ".");
                }
            }

            /// <summary>
            /// Checks the signs in the same order as AmaPreBER, so "=" wins over "&lt;" and "&gt;"
            /// when several appear.
            /// </summary>
            public static new void GetPureNumber(ref string data)
            {
                if (data.Contains("--"))
                {
                    data = "";
                    return;
                }

                int indx = 0;

                data = data.Trim();

                if (data.Contains("="))
                {
                    indx = data.IndexOf("=") + 1;
                }
                else if (data.Contains("<"))
                {
                    indx = data.IndexOf("<") + 1;
                }
                else if (data.Contains(">"))
                {
                    indx = data.IndexOf(">") + 1;
                }
                else
                {
                    indx = 0;
                }

                if (indx >= 0)
                {
                    data = data.Substring(indx);
                }
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaPostBER;
            }

            #endregion
        }

        /// <summary>
        /// Shown trimmed; saved through the base SaveElement, which cuts at "dB" when present and
        /// rounds to two decimals.
        /// </summary>
        public class AmaPE : DefaultMeasVal, IAmaElement
        {
            private string amaPE = "";

            public AmaPE()
                :
                base(Mib.Mib.NodeName.amaPE)
            { }

            public AmaPE(string pe)
                :
                base(Mib.Mib.NodeName.amaPE)
            {
                amaPE = pe;
            }

            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }
                else
                {
                    return receivedData.Trim();
                }
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaPE;
            }

            #endregion
        }

        /// <summary>
        /// Uses only the base display and save, so "---" shows as empty and saving follows the
        /// DefaultMeasVal path.
        /// </summary>
        public class AmaRemoteSupplyCurrent : DefaultMeasVal, IAmaElement
        {
            private string amaRemoteSupplyCurrent = "";

            public AmaRemoteSupplyCurrent()
                :
                base(Mib.Mib.NodeName.amaRemoteSupplyCurrent)
            { }

            public AmaRemoteSupplyCurrent(string remotesupplycurrent)
                :
                base(Mib.Mib.NodeName.amaRemoteSupplyCurrent)
            {
                amaRemoteSupplyCurrent = remotesupplycurrent;
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaRemoteSupplyCurrent;
            }

            #endregion
        }

        /// <summary>
        /// Phase jitter readout: display text is prefixed with the localized "PJ_DisplTextStart"
        /// resource, and the device's "GRD" is shown as "°".
        /// </summary>
        public class AmaPhaseJitter : DefaultMeasVal, IAmaElement
        {
            /// <summary>
            /// Unit that SaveElement cuts at; it is the same text that DisplayElement substitutes
            /// for "GRD".
            /// </summary>
            public const string DEFAULTPJUNIT = "°";
            private string amaPhaseJitter = "";

            public AmaPhaseJitter()
                :
                base(Mib.Mib.NodeName.amaPJ)
            { }

            public AmaPhaseJitter(string phasejitter)
                :
                base(Mib.Mib.NodeName.amaPJ)
            {
                amaPhaseJitter = phasejitter;
            }

            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }

                receivedData = receivedData.Replace("GRD", DEFAULTPJUNIT);

                // Text with "<" gets only the label in front, since the sign already follows it;
                // other text gets the label plus "=". Text that already carries the label is
                // returned unchanged, so a second call gives the same result, and "1.2GRD" shows
                // as the label followed by "=1.2°".
                if (receivedData.Contains("<"))
                {
                    if (receivedData.Contains(ResHandlerAmaElements.resourceMgr.GetString("PJ_DisplTextStart")))
                    {
                        return receivedData;
                    }
                    else
                    {
                        return ResHandlerAmaElements.resourceMgr.GetString("PJ_DisplTextStart") + receivedData;
                    }
                }

                if (receivedData.Contains(ResHandlerAmaElements.resourceMgr.GetString("PJ_DisplTextStart") + "="))
                {
                    return receivedData;
                }
                else
                {
                    return ResHandlerAmaElements.resourceMgr.GetString("PJ_DisplTextStart") + "=" + receivedData;
                }
            }

            /// <summary>
            /// Parses inline rather than through GetPureNumber: everything from "°" on is cut, the
            /// text after the first sign is rounded to two decimals, and the result uses a dot, so
            /// "=1.2°" saves as "1.20".
            /// </summary>
            public static new string SaveElement(string data)
            {
                if (data.Equals(""))
                {
                    return "";
                }

                float val = 0;

                int indx = data.IndexOf(DEFAULTPJUNIT);

                // Without "°" this block is skipped and the text is returned with only commas
                // turned into dots.
                if (indx >= 0)
                {
                    data = data.Remove(indx);
                    data = data.Trim();
                    if (data.Equals(""))
                    {
                        return "";
                    }

                    if (data.Contains(SIGNEQUALS))
                    {
                        indx = data.IndexOf(SIGNEQUALS) + 1;
                    }
                    else if (data.Contains(SIGNLOWER))
                    {
                        indx = data.IndexOf(SIGNLOWER) + 1;
                    }
                    else if (data.Contains(SIGNGREATER))
                    {
                        indx = data.IndexOf(SIGNGREATER) + 1;
                    }
                    else
                    {
                        indx = 0;
                    }

                    if (indx >= 0)
                    {
                        data = data.Substring(indx);
                        if (data.Equals(""))
                        {
                            return "";
                        }

                        // Same separator matching as DefaultMeasVal.GetPureNumber, so float.Parse
                        // sees the current culture's decimal separator.
                        if (data.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                        {
                            val = float.Parse(data);
                        }
                        else if (data.Contains(","))
                        {
                            data = data.Replace(",", ".");
                            val = float.Parse(data);
                        }
                        else
                        {
                            data = data.Replace(".", ",");
                            val = float.Parse(data);
                        }

                        //round values to possible values
                        data = String.Format("{0:F2}", val);
                    }
                }

                return data.Replace(",", ".");
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaPhaseJitter;
            }

            #endregion
        }

        /// <summary>
        /// Readout for the amaDOCSISDutyFactor node, measured in "%".
        /// </summary>
        public class AmaDocsisDF : DefaultMeasVal, IAmaElement
        {
            public const string DEFAULTDFUNIT = "%";
            private string amaDocsisDF = "";

            public AmaDocsisDF()
                :
                base(Mib.Mib.NodeName.amaDOCSISDutyFactor)
            { }

            public AmaDocsisDF(string df)
                :
                base(Mib.Mib.NodeName.amaDOCSISDutyFactor)
            {
                amaDocsisDF = df;
            }

            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }
                else
                {
                    return receivedData.Trim();
                }
            }

            public static new string SaveElement(string data)
            {
                if (data.Equals(""))
                {
                    return "";
                }
                else
                {
                    GetPureNumber(ref data);
                    return data.Replace(",", ".");
                }
            }

            /// <summary>
            /// Like the base version but cut at "%": "--" empties the text, and text without "%" is
            /// left untouched. Unlike the base, an empty remainder after the unit cut still reaches
            /// the sign search and ends empty, so "DF= 45.5 %" saves as "45.50".
            /// </summary>
            public static new void GetPureNumber(ref string data)
            {
                float val = 0;

                if (data.Contains("--"))
                {
                    data = "";
                    return;
                }

                int indx = data.IndexOf(DEFAULTDFUNIT);

                if (indx >= 0)
                {
                    data = data.Remove(indx);
                    data = data.Trim();

                    if (data.Contains(SIGNEQUALS))
                    {
                        indx = data.IndexOf(SIGNEQUALS) + 1;
                    }
                    else if (data.Contains(SIGNLOWER))
                    {
                        indx = data.IndexOf(SIGNLOWER) + 1;
                    }
                    else if (data.Contains(SIGNGREATER))
                    {
                        indx = data.IndexOf(SIGNGREATER) + 1;
                    }
                    else
                    {
                        indx = 0;
                    }

                    if (indx >= 0)
                    {
                        data = data.Substring(indx);
                        // Guards the parse when nothing follows the sign.
                        if (data.Equals(""))
                        {
                            return;
                        }

                        if (data.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                        {
                            val = float.Parse(data);
                        }
                        else if (data.Contains(","))
                        {
                            data = data.Replace(",", ".");
                            val = float.Parse(data);
                        }
                        else
                        {
                            data = data.Replace(".", ",");
                            val = float.Parse(data);
                        }

                        //round values to possible values
                        data = String.Format("{0:F2}", val);
                    }
                }
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaDocsisDF;
            }

            #endregion
        }

        /// <summary>
        /// Same save path as AmaDocsisDF with the unit "MHz"; "= -0.012MHz" saves as "-0.01".
        /// </summary>
        public class AmaFrequencyOffset : DefaultMeasVal, IAmaElement
        {
            /// <summary>
            /// Unit that GetPureNumber cuts at; without it the text is saved with only commas
            /// turned into dots.
            /// </summary>
            public const string DEFAULTDFUNIT = "MHz";
            private string amaFrequencyOffset = "";

            public AmaFrequencyOffset()
                :
                base(Mib.Mib.NodeName.amaFrequencyOffset)
            { }

            public AmaFrequencyOffset(string foff)
                :
                base(Mib.Mib.NodeName.amaFrequencyOffset)
            {
                amaFrequencyOffset = foff;
            }

            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }
                else
                {
                    return receivedData.Trim();
                }
            }

            public static new string SaveElement(string data)
            {
                if (data.Equals(""))
                {
                    return "";
                }
                else
                {
                    GetPureNumber(ref data);
                    return data.Replace(",", ".");
                }
            }

            public static new void GetPureNumber(ref string data)
            {
                float val = 0;

                if (data.Contains("--"))
                {
                    data = "";
                    return;
                }

                int indx = data.IndexOf(DEFAULTDFUNIT);

                if (indx >= 0)
                {
                    data = data.Remove(indx);
                    data = data.Trim();

                    if (data.Contains(SIGNEQUALS))
                    {
                        indx = data.IndexOf(SIGNEQUALS) + 1;
                    }
                    else if (data.Contains(SIGNLOWER))
                    {
                        indx = data.IndexOf(SIGNLOWER) + 1;
                    }
                    else if (data.Contains(SIGNGREATER))
                    {
                        indx = data.IndexOf(SIGNGREATER) + 1;
                    }
                    else
                    {
                        indx = 0;
                    }

                    if (indx >= 0)
                    {
                        data = data.Substring(indx);
                        if (data.Equals(""))
                        {
                            return;
                        }

                        if (data.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                        {
                            val = float.Parse(data);
                        }
                        else if (data.Contains(","))
                        {
                            data = data.Replace(",", ".");
                            val = float.Parse(data);
                        }
                        else
                        {
                            data = data.Replace(".", ",");
                            val = float.Parse(data);
                        }

                        //round values to possible values
                        data = String.Format("{0:F2}", val);
                    }
                }
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaFrequencyOffset;
            }

            #endregion
        }

        /// <summary>
        /// Same display and save pattern as AmaPhaseJitter, using the "Hum_DisplTextStart" label
        /// and the unit "%".
        /// </summary>
        public class AmaHum : DefaultMeasVal, IAmaElement
        {
            public const string DEFAULTHUMUNIT = "%";

            private string amaHum = "";

            public AmaHum()
                :
                base(Mib.Mib.NodeName.amaHum)
            { }

            public AmaHum(string hum)
                :
                base(Mib.Mib.NodeName.amaHum)
            {
                amaHum = hum;
            }

            public static new string DisplayElement(string receivedData)
            {
                if (receivedData.Equals("---"))
                {
                    return "";
                }

                // A "<" reading gets only the label, while other readings get the label plus "=",
                // unless the label is already present.
                if (receivedData.Contains(SIGNLOWER))
                {
                    if (receivedData.Contains(ResHandlerAmaElements.resourceMgr.GetString("Hum_DisplTextStart")))
                    {
                        return receivedData;
                    }
                    else
                    {
                        return ResHandlerAmaElements.resourceMgr.GetString("Hum_DisplTextStart") + receivedData;
                    }
                }

                if (receivedData.Contains(ResHandlerAmaElements.resourceMgr.GetString("Hum_DisplTextStart") + SIGNEQUALS))
                {
                    return receivedData;
                }
                else
                {
                    return ResHandlerAmaElements.resourceMgr.GetString("Hum_DisplTextStart") + SIGNEQUALS + receivedData;
                }
            }

            /// <summary>
            /// Inline parse as in AmaPhaseJitter.SaveElement, cut at "%"; "=2.5%" saves as "2.50".
            /// </summary>
            public static new string SaveElement(string data)
            {
                if (data.Equals(""))
                {
                    return "";
                }

                float val = 0;

                // Text without "%" skips the parse and is returned with commas turned into dots.
                int indx = data.IndexOf(DEFAULTHUMUNIT);

                if (indx >= 0)
                {
                    data = data.Remove(indx);
                    data = data.Trim();
                    if (data.Equals(""))
                    {
                        return "";
                    }

                    if (data.Contains(SIGNEQUALS))
                    {
                        indx = data.IndexOf(SIGNEQUALS) + 1;
                    }
                    else if (data.Contains(SIGNLOWER))
                    {
                        indx = data.IndexOf(SIGNLOWER) + 1;
                    }
                    else if (data.Contains(SIGNGREATER))
                    {
                        indx = data.IndexOf(SIGNGREATER) + 1;
                    }
                    else
                    {
                        indx = 0;
                    }

                    if (indx >= 0)
                    {
                        data = data.Substring(indx);
                        if (data.Equals(""))
                        {
                            return "";
                        }

                        if (data.Contains(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator))
                        {
                            val = float.Parse(data);
                        }
                        else if (data.Contains(","))
                        {
                            data = data.Replace(",", ".");
                            val = float.Parse(data);
                        }
                        else
                        {
                            data = data.Replace(".", ",");
                            val = float.Parse(data);
                        }

                        //round values to possible values
                        data = String.Format("{0:F2}", val);
                    }
                }

                return data.Replace(",", ".");
            }

            #region IAmaElement Members

            string IAmaElement.ToAmaString()
            {
                return amaHum;
            }

            #endregion
        }
    }
}
