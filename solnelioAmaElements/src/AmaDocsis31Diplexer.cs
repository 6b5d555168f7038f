/*
 * Describes a two-entry setting whose keys and codes are the same strings, "Diplx_108" and
 * "Diplx_256". They are held in static lists that the static constructor fills once, shared by
 * every instance and by the IEnumElement properties. Constructors accept a matching key and code,
 * a position, or nothing. TableElement turns a stored code into display text by finding its
 * position in Values and reading Keys at that position.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    /// <summary>
    /// Upstream diplexer split for DOCSIS 3.1; each key and its code are the same string.
    /// </summary>
    public class AmaDocsis31Diplexer : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        #region Attributes
        /// <summary>
        /// Because each key equals its code, the string constructor accepts only a pair of
        /// identical known strings, e.g. ("Diplx_256", "Diplx_256").
        /// </summary>
        public static List<string> Keys;
        public static List<string> Values;
        #endregion

        #region Properties

        List<string> IEnumElement.Keys
        {
            get
            {
                return Keys;
            }
        }
        List<string> IEnumElement.Values
        {
            get
            {
                return Values;
            }
        }
        #endregion Properties

        #region InitBlock
        static AmaDocsis31Diplexer()
        {
            Keys = BuildKeys<string>(new string[]
            {
                "Diplx_108",
                "Diplx_256"

            });

            Values = BuildValues<string>(new string[]
            {
                "Diplx_108",
                "Diplx_256"

            });
        }
        #endregion InitBlock

        #region Constructor
		/// <summary>
		/// Uses a private single-member enum as its node, so this element maps to no Mib node.
		/// </summary>
		public AmaDocsis31Diplexer(string key, string val) : base(DummyMibNodeEl.AmaDocsis31Diplexer)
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
		/// Indexes 0 and 1 are the only ones that assign; any other leaves Key and Val unassigned
		/// without an exception.
		/// </summary>
		public AmaDocsis31Diplexer(int indx) : base(DummyMibNodeEl.AmaDocsis31Diplexer)
        {
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                this.Key = Keys[indx];
                this.Val = Values[indx];
            }
        }
		public AmaDocsis31Diplexer() : base(DummyMibNodeEl.AmaDocsis31Diplexer)
        {
            this.Key = "";
            this.Val = "";
        }
        #endregion Constructor

        #region ElementsHandlingMethods

        /// <summary>
        /// Linear search: the loop leaves ret at the first exact match, or at array.Length when
        /// nothing matches, and the test below turns that into -1; an empty array gives -1, and a
        /// null entry in the array throws.
        /// </summary>
        public static int GetIndxFromArray(string[] array, string text)
        {
            int ret = 0;
            for (ret = 0; ret < array.Length; ret++)
            {
                if (array[ret].Equals(text))
                {
                    break;
                }
            }
            if (ret < array.Length)
            {
                return ret;
            }
            else
            {
                return -1;
            }
        }

		public static string TableElement(string data)
		{
			// "---" shows an empty cell, as in the other elements; any other code not in Values
			// gives -1 and Keys[-1] throws.
			if (data.Equals("---"))
				return "";
			// ToArray builds a fresh array on each call; the position found in Values is then used
			// on Keys, which works only because both lists share one order.
			int indx = GetIndxFromArray(Values.ToArray(), data);
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[indx]);
		}
        #endregion ElementsHandlingMethods

        private enum DummyMibNodeEl : int
        {
            AmaDocsis31Diplexer
        }
    }
}
