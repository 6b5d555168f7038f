/*
 * Represents the DVB transmission standard setting as a key/value pair drawn from two parallel
 * static lists, where the key names a display-text resource and the value is the raw token. The
 * static constructor fills both lists once; instance constructors then pick a pair by strings or
 * by position and reject mismatched pairs. Static helpers build localized pick lists for
 * satellite, TV and RC subsets in a fixed order, map a pick-list position back to an amaDVBStds
 * index, and convert raw tokens for display, tables and saving.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaDVBStandard : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        #region Attributes
        
        public const int STDNOTDVBSOFFSET = 2;

        //enum-like attributes
        public static List<string> Keys;
        public static List<string> Values;
        #endregion

        #region Properties

        /// <summary>
        /// Returns the shared static list itself, not a copy, so every instance sees the same Keys
        /// and Values.
        /// </summary>
        List<string> IEnumElement.Keys
        {
            get
            {
                return AmaDVBStandard.Keys;
            }
        }
        List<string> IEnumElement.Values
        {
            get
            {
                return AmaDVBStandard.Values;
            }
        }
        #endregion Properties

        #region InitBlock
        static AmaDVBStandard()
        {
            // Keys and Values must keep the same length and order, because position n in one pairs
            // with position n in the other, and both follow amaDVBStds numbering, e.g. position 7
            // is J83B and position 8 is MODOFF.
            Keys = BuildKeys<string>(new string[]
            {
                "DVBStd_DVBS",
                "DVBStd_DVBS2",
                "DVBStd_DVBC",
                "DVBStd_DVBT",
                "DVBStd_USDOC",
                "DVBStd_EUDOC",
                "DVBStd_DVBT2",
                "DVBStd_J83B",
                "DVBStd_ModOff",
                "DVBStd_PRBS",
                "DVBStd_DOC31"
            });

            Values = BuildValues<string>(new string[]
            {
                "DVBS",
                "DVBS2",
                "DVBC",
                "DVBT",
                "USDOC",
                "EUDOC",
                "DVBT2",
                "J83B",
                "OFF",
                "PRBS",
                "DOCSIS31"
            });

        }
        public enum amaDVBStds
        {
            /// <summary>
            /// Only DVBS through DOC31 (0 to 10) have a Keys/Values entry; DVBC2, ISDBC, ISDBS and
            /// ISDBT (11 to 14) have none, so casting them to an index into Keys would throw.
            /// </summary>
            DVBS = 0, DVBS2, DVBC, DVBT, USDOC, EUDOC, DVBT2, J83B, MODOFF, PRBS, DOC31,
            DVBC2, ISDBC, ISDBS, ISDBT
        }
        public enum amaDVBStdsRC
        {
            /// <summary>
            /// Numbered to match RC pick-list positions, so (int)amaDVBStdsRC.J83B is 2, the
            /// position that GetIndxFromRCList maps to amaDVBStds.J83B (7).
            /// </summary>
            MODOFF = 0, DVBC, J83B, PRBS
        }
        public enum amaDVBStdsTV
        {
            DOC31 = 1, DVBC, DVBT, USDOC, EUDOC, DVBT2, DTMB
        }
        #endregion InitBlock

        #region Constructor

        /// <summary>
        /// Checks membership first, then pairing by position, so a key found at position 2 with a
        /// value found at position 3 throws Exception_KeyNoFitVal even though both are known.
        /// </summary>
        public AmaDVBStandard(string key, string val): base(Mib.Mib.NodeName.amaDVBStandard)
        {
            if (!Keys.Contains(key) || !Values.Contains(val))
            {
                throw new Exception("Exception_NotValidValue");
            }
            if (Keys.IndexOf(key) != Values.IndexOf(val))
            {
                throw new Exception("Exception_KeyNoFitVal");
            }
            this.Key = key;
            this.Val = val;
        }
        /// <summary>
        /// An index outside 0 to Count-1, e.g. -1 or 11, throws nothing and leaves Key and Val as
        /// the base constructor set them.
        /// </summary>
        public AmaDVBStandard(int indx) : base(Mib.Mib.NodeName.amaDVBStandard)
        {
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                this.Key = Keys[indx];
                this.Val = Values[indx];
            }
        }
        /// <summary>
        /// Empty Key and Val skip the checks that the string constructor applies.
        /// </summary>
        public AmaDVBStandard() : base(Mib.Mib.NodeName.amaDVBStandard)
        {
            this.Key = "";
            this.Val = "";
        }
        #endregion Constructor

        #region ElementsHandlingMethods
        /// <summary>
        /// Each Text/String pair of pick-list builders returns the same resource texts in the same
        /// order, once as object[] and once as string[], so an edit to one must be copied to the
        /// other.
        /// </summary>
        public static object[] GetSatValuesText()
        {
            object[] ret = new object[]
            {
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBS]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBS2])
                
            };

            return ret;
        }
        public static string[] GetSatValuesString()
        {
            string[] ret = new string[]
            {
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBS]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBS2])

            };

            return ret;
        }
        public static object[] GetTVValuesText()
        {
            // TV list order is DOC31, DVBC, DVBT, DVBT2, USDOC, EUDOC, which differs from both
            // amaDVBStds and amaDVBStdsTV; GetIndxFromTVList maps it back.
            object[] ret = new object[]
            {
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DOC31]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBC]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBT]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBT2]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.USDOC]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.EUDOC]),

            };

            return ret;
        }
        public static string[] GetTVValuesString()
        {
            string[] ret = new string[]
            {
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DOC31]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBC]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBT]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBT2]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.USDOC]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.EUDOC]),

            };

            return ret;
        }
        public static object[] GetRCValuesText()
        {
            // Position in this list is the input GetIndxFromRCList expects: 0 MODOFF, 1 DVBC, 2
            // J83B, 3 PRBS.
            object[] ret = new object[]
            {
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.MODOFF]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBC]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.J83B]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.PRBS])

            };

            return ret;
        }
        public static string[] GetRCValuesString()
        {
            string[] ret = new string[]
            {
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.MODOFF]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.DVBC]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.J83B]),
                ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.PRBS])

            };

            return ret;
        }

        /// <summary>
        /// Example: 2 returns 7 (J83B); any position outside 0 to 3, such as -1 for no selection,
        /// returns 8, the MODOFF index.
        /// </summary>
        public static int GetIndxFromRCList(int indx)
        {
            switch (indx)
            {
                case 0: return (int)amaDVBStds.MODOFF;
                case 1: return (int)amaDVBStds.DVBC;
                case 2: return (int)amaDVBStds.J83B;
                case 3: return (int)amaDVBStds.PRBS;
                default: return (int)amaDVBStds.MODOFF;
            }
        }
        /// <summary>
        /// Maps a TV list position (the order of GetTVValuesText) to an amaDVBStds index, e.g. 3
        /// gives 6 (DVBT2); any position outside 0..5 falls back to DVBC (2).
        /// </summary>
        public static int GetIndxFromTVList(int indx)
        {
            switch (indx)
            {
                case 0: return (int)amaDVBStds.DOC31;
                case 1: return (int)amaDVBStds.DVBC;
                case 2: return (int)amaDVBStds.DVBT;
                case 3: return (int)amaDVBStds.DVBT2;
                case 4: return (int)amaDVBStds.USDOC;
                case 5: return (int)amaDVBStds.EUDOC;
                default: return (int)amaDVBStds.DVBC;
            }
        }
        /// <summary>
        /// Turns a raw token into display text by finding its position in Values and looking up the
        /// resource for the key at that position; a token missing from Values gives IndexOf -1, so
        /// the Keys indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public static string TableElement(string data)
        {
            if (data.Equals("---"))
            {
                return "";
            }
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
        }

		/// <summary>
		/// Compares against the localized USDOC text rather than a raw token, so p must already be
		/// display text; on a match it returns the localized J83B text, otherwise p unchanged.
		/// </summary>
		public static string RCUSDOCEquivalent(string p)
		{
			if(p.Equals(ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.USDOC])))
			{
				return ResHandlerAmaElements.resourceMgr.GetString(Keys[(int)amaDVBStds.J83B]);
			}

			return p;
		}


		public static string DisplayElement(string receivedData)
		{
            // The MODOFF token is compared exactly, before any trimming, so a padded MODOFF value
            // falls through and is returned trimmed rather than as "".
            if(receivedData.Equals(Values[(int)amaDVBStds.MODOFF]))
            {
				return "";
            }

			else if(receivedData.Equals("---"))
			{
				return "";
			}
			else
			{
				return receivedData.Trim();
			}
		}

		/// <summary>
		/// The hyphen always goes after the third character, e.g. "DVBT2" becomes "DVB-T2" and
		/// "DVBC" becomes "DVB-C"; tokens without "DVB", such as "J83B" or "DOCSIS31", pass through
		/// unchanged.
		/// </summary>
		public static string SaveElement(string data)
		{
			if (data.Equals(""))
			{
                return "";
			}
			else if(data.Contains("DVB"))
			{
				return data.Insert(3, "-");
			}
			else
			{
				return data;
			}
		}
        #endregion ElementsHandlingMethods
    }
}
