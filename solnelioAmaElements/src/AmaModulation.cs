using System;
using System.Collections.Generic;

namespace solnelio.AmaElements
{
    /// <summary>
    /// Digital modulation. Keys and Values hold the full list; each standard offers part of it
    /// in the selection box, and GetInternalIndex maps a box position back to the full list.
    /// The tuning memory numbers the modes from 1 (64QAM is mode 5, 256QAM mode 7).
    /// </summary>
    public class AmaModulation : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        enum TMOD { NONE, QPSK, PSK8, QAM16, QAM32, QAM64, QAM128, QAM256, COFDM };

        public enum amaModulations
        {
            QPSK = 0, PSK8, QAM16, QAM32, QAM64, QAM128, QAM256, COFDM
        }

        public static List<string> Keys = BuildKeys(new string[]{
                                                                        "Modulation_QPSK",
                                                                        "Modulation_8PSK",
                                                                        "Modulation_16QAM",
                                                                        "Modulation_32QAM",
                                                                        "Modulation_64QAM",
                                                                        "Modulation_128QAM",
                                                                        "Modulation_256QAM",
                                                                        "Modulation_COFDM"
                                                                    });

        public static List<string> Values = BuildValues(new string[]{
                                                                        "QPSK",
                                                                        "8PSK",
                                                                        "16QAM",
                                                                        "32QAM",
                                                                        "64QAM",
                                                                        "128QAM",
                                                                        "256QAM",
                                                                        "COFDM"
                                                            });

        // the selection lists per standard, in box order
        private static readonly amaModulations[] DVBCMODS = { amaModulations.QAM16, amaModulations.QAM32, amaModulations.QAM64, amaModulations.QAM128, amaModulations.QAM256 };
        private static readonly amaModulations[] DVBTMODS = { amaModulations.COFDM };
        private static readonly amaModulations[] DOCSISMODS = { amaModulations.QAM64, amaModulations.QAM256 };
        private static readonly amaModulations[] PRBSMODS = { amaModulations.QPSK, amaModulations.QAM16, amaModulations.QAM32, amaModulations.QAM64 };

        public AmaModulation(int indx)
            : base(Mib.Mib.NodeName.amaModulation)
        {
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaModulation()
            : base(Mib.Mib.NodeName.amaModulation)
        {
            Key = ""; Val = "";
        }

        private static object[] GetModValuesText(amaModulations[] mods)
        {
            object[] ret = new object[mods.Length];
            for (int i = 0; i < mods.Length; i++)
            {
                ret[i] = ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)mods[i]]);
            }
            return ret;
        }

        public static object[] GetDVBCModValuesText() { return GetModValuesText(DVBCMODS); }
        public static object[] GetDVBTModValuesText() { return GetModValuesText(DVBTMODS); }
        public static object[] GetDocsisModValuesText() { return GetModValuesText(DOCSISMODS); }
        public static object[] GetPRBSModValuesText() { return GetModValuesText(PRBSMODS); }

        /// <summary>
        /// Maps a position in the box of the standard dvbStdIndex (an AmaDVBStandard.amaDVBStds
        /// index) to the index in Keys and Values; other standards and positions stay as they are.
        /// </summary>
        public static int GetInternalIndex(int boxIndex, int dvbStdIndex)
        {
            amaModulations[] mods;
            switch (dvbStdIndex)
            {
                case (int)AmaDVBStandard.amaDVBStds.DVBC: mods = DVBCMODS; break;
                case (int)AmaDVBStandard.amaDVBStds.DVBT:
                case (int)AmaDVBStandard.amaDVBStds.DVBT2: mods = DVBTMODS; break;
                case (int)AmaDVBStandard.amaDVBStds.USDOC: mods = DOCSISMODS; break;
                case (int)AmaDVBStandard.amaDVBStds.PRBS: mods = PRBSMODS; break;
                default: return boxIndex;
            }
            if ((boxIndex < 0) || (boxIndex >= mods.Length))
                return boxIndex;
            return (int)mods[boxIndex];
        }

        /// <summary>
        /// Tuning memory mode to list index; mode 0 (none) and unknown modes give -1.
        /// </summary>
        public static int GetIndxFromTuningMemEnum(int shortindx)
        {
            if ((shortindx > (int)TMOD.NONE) && (shortindx <= (int)TMOD.COFDM))
                return shortindx - 1;
            else
                return -1;
        }

        #region IAmaelement Members
        /// <summary>
        /// List value to tuning memory mode; an unknown string gives 0 (none).
        /// </summary>
        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            return values.IndexOf(amaString) + 1;
        }
        #endregion

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }
        List<string> IEnumElement.Values
        {
            get { return Values; }
        }
    }//AmaModulation
}
