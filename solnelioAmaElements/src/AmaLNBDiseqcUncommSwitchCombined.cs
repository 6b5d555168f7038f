/*
 * Holds the combined on/off state of four DiSEqC uncommitted switches as one of 16 localized
 * texts. A shared static Selection list is filled lazily on first use by the constructors and the
 * display helpers. In each entry's index, bit 8 gives switch 1, bit 4 switch 2, bit 2 switch 3 and
 * bit 1 switch 4, and the four texts are joined with " | ". The int constructor reverses the bit
 * order of the value it receives before looking up Selection. The string constructor keeps its
 * text as given. The static helpers and ToTuningMemVal turn a text back into its Selection index,
 * and GetSwitchText gives a per-switch code read from the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace solnelio.AmaElements
{
    /*
     * gets the current selected LNB_DISEQC_UNCOMMITED_SWITCH value
     */
    public class AmaLNBDiseqcUncommSwitchCombined : DefaultAmaValue<string>, IAmaElement
    {
        const string uncommmin = "sw";
        const string uncommmax = "Z";

        /// <summary>
        /// Shared by all instances and filled once with 16 entries by InitializeSelection.
        /// GetIndxFromText and ToTuningMemVal read it without filling it first, so they return -1
        /// if no other member has filled it yet.
        /// </summary>
        public static List<string> Selection = new List<string>(16);

        #region constructors
        public AmaLNBDiseqcUncommSwitchCombined(int amaval)
            : base("sw", uncommmin, uncommmax, Mib.Mib.NodeName.amaLNBDiseqcUncommSwitch)
        {

            // Reverses the low four bits of amaval, so bit 1 of amaval becomes bit 8 of cval, and
            // so on. Example: amaval 3 (0011) gives cval 8|4 = 12, whose entry reads switch 1 On,
            // switch 2 On, switch 3 Off, switch 4 Off. Higher bits are ignored, so cval stays
            // within 0..15.
            int cval = 0;
            if ((amaval & 8) == 8)
            {
                cval = 1;
            }
            if ((amaval & 4) == 4)
            {
                cval |= 2;
            }
            if ((amaval & 2) == 2)
            {
                cval |= 4;
            }
            if ((amaval & 1) == 1)
            {
                cval |= 8;
            }
            // Must run before Selection[cval] is read, or the empty list would throw on the index.
            if (Selection.Count == 0)
            {
                InitializeSelection();
            }
            this.AmaValue = Selection[cval];
        }

        /// <summary>
        /// The text is stored without being checked against Selection.
        /// </summary>
        public AmaLNBDiseqcUncommSwitchCombined(string amaval)
            : base(amaval, uncommmin, uncommmax, Mib.Mib.NodeName.amaLNBDiseqcUncommSwitch)
        {
            if (Selection.Count == 0)
            {
                InitializeSelection();
            }
        }
        public AmaLNBDiseqcUncommSwitchCombined()
            : base(uncommmin, uncommmin, uncommmax, Mib.Mib.NodeName.amaLNBDiseqcUncommSwitch)
        {
            if (Selection.Count == 0)
            {
                InitializeSelection();
            }
        }

        #endregion

        /// <summary>
        /// Builds entry i from the bits of i, from bit 8 down to bit 1. Example: i = 5 (0101) gives
        /// the texts "1Off | 2On | 3Off | 4On". The texts are fetched once here and then kept in
        /// the list.
        /// </summary>
        private static void InitializeSelection()
        {
            string[] values = new string[16];
            for (int i = 0; i < values.Length; i++)
            {
                if ((i & 8) == 8)
                {
                    values[i] = ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_1On");
                }
                else
                {
                    values[i] = ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_1Off");
                }
                if ((i & 4) == 4)
                {
                    values[i] = values[i] + " | " + ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_2On");
                }
                else
                {
                    values[i] = values[i] + " | " + ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_2Off");
                }
                if ((i & 2) == 2)
                {
                    values[i] = values[i] + " | " + ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_3On");
                }
                else
                {
                    values[i] = values[i] + " | " + ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_3Off");
                }
                if ((i & 1) == 1)
                {
                    values[i] = values[i] + " | " + ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_4On");
                }
                else
                {
                    values[i] = values[i] + " | " + ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_4Off");
                }
            }
            // Appends all 16 entries at once. Callers run this only when Count is 0, which keeps
            // the list at 16 entries.
            Selection.AddRange(values);

        }

        public static string[] GetValuesString()
        {
            if (Selection.Count == 0)
            {
                InitializeSelection();
            }
            return Selection.ToArray();
        }




        /// <summary>
        /// keys is ignored. The lookup is an exact text match and gives -1 when the text is not
        /// found.
        /// </summary>
        public static int GetIndxFromText(string[] keys, string text)
        {
            return Selection.IndexOf(text);
        }

        public static string DisplayElement(string receivedData)
        {
            if (Selection.Count == 0)
            {
                InitializeSelection();
            }
            // Text that is not in Selection gives −1, which displays as an empty string.
            int i = GetIndxFromText(null, receivedData);
            if (i < 0)
            {
                return string.Empty;
            }
            return Selection[i];
        }

        public static string TableElement(string data)
        {
            if (Selection.Count == 0)
            {
                InitializeSelection();
            }
            // Unlike DisplayElement, there is no -1 check, so text that is not in Selection makes
            // the indexer throw.
            int i = GetIndxFromText(null, data);
            return Selection[i];
        }

        #region implement interface method
        string IAmaElement.ToAmaString()
        {
            return this.AmaValue;
        }



        /// <summary>
        /// values is ignored. The result is the Selection index, which is the bit-reversed
        /// combination and not the original int. Example: the text built from amaval 1 returns 8,
        /// and unknown text returns -1.
        /// </summary>
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            int i = Selection.IndexOf(amaString);
            return i;
        }
        #endregion




        /// <summary>
        /// For switch n from 1 to 4, returns 2(n-1) if p contains that switch's On text, and
        /// 2(n-1)+1 otherwise, whether or not the Off text is found. On is tested first, so the
        /// first match wins. Example: switch 3 with "…3On…" gives 4. Any other switch number gives
        /// 0.
        /// </summary>
        public static int GetSwitchText(int switchnumber, string p)
        {
            switch (switchnumber)
            {
                case 1:
                    {
                        if (p.Contains(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_1On")))
                        {
                            return 0;
                        }
                        else if (p.Contains(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_1Off")))
                        {
                            return 1;
                        }
                        return 1;
                    }
                case 2:
                    {
                        if (p.Contains(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_2On")))
                        {
                            return 2;
                        }
                        else if (p.Contains(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_2Off")))
                        {
                            return 3;
                        }
                        return 3;
                    }
                case 3:
                    {
                        if (p.Contains(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_3On")))
                        {
                            return 4;
                        }
                        else if (p.Contains(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_3Off")))
                        {
                            return 5;
                        }
                        return 5;
                    }
                case 4:
                    {
                        if (p.Contains(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_4On")))
                        {
                            return 6;
                        }
                        else if (p.Contains(ResHandlerAmaElements.resourceMgr.GetString("LNBDiSEqCUncSw_4Off")))
                        {
                            return 7;
                        }
                        return 7;
                    }
                default:
                    return 0;
            }
        }
    }
}
