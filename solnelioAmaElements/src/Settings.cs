/*
 * Defines setting elements for recall slots, LO alignment and Unicable mode, each pairing a stored
 * value with the text shown to the user. AmaRecall keeps an int bounded 1 to 200 through
 * DefaultAmaValue and shows it as three digits. The two enum classes keep parallel static Keys and
 * Values lists: Keys name resource strings, and Values holds the stored value at the same index.
 * Display text comes from ResHandlerAmaElements.resourceMgr, and "---" stands for no value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using solnelio.Mib;

namespace solnelio.AmaElements
{
    public class AmaRecall : DefaultAmaValue<int>, IAmaElement
    {
        public const int recallmin = 1;
        public const int recallmax = 200;

        public AmaRecall(int amaval)
            :
            base(amaval, recallmin, recallmax, Mib.Mib.NodeName.amaRecall)
        { }

        /// <summary>
        /// Starts at recallmin, the lowest slot.
        /// </summary>
        public AmaRecall()
            :
            base(recallmin, recallmin, recallmax, Mib.Mib.NodeName.amaRecall)
        { }

        /// <summary>
        /// Pads to three digits, so "7" shows as "007"; Int32.Parse throws on text that is not an
        /// integer.
        /// </summary>
        public new static string DisplayElement(string receivedData)
        {
            if (receivedData.Equals("---"))
                return "";
            else
                return String.Format("{0:D3}", Int32.Parse(receivedData));
        }

        /// <summary>
        /// Table cells use the same three-digit form as DisplayElement.
        /// </summary>
        public static string TableElement(string data)
        {
            if (data.Equals("---"))
            {
                return "";
            }

            return String.Format("{0:D3}", Int32.Parse(data));
        }

        /// <summary>
        /// Reverses the padding: "007" saves as "7".
        /// </summary>
        public new static string SaveElement(string data)
        {
            if (data.Equals(""))
            {
                return "";
            }
            else
            {
                return String.Format("{0:D}", Int32.Parse(data));
            }
        }

        #region IAmaElement Members

        string IAmaElement.ToAmaString()
        {
            return AmaValue.ToString();
        }

        #endregion
    }

    public class AmaLOAlignment : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// Local enum member passed to the base as the node, so the class has an Enum value without
        /// a Mib node.
        /// </summary>
        private enum DummyMibNodeEl
        {
            AmaLOAlignment
        };

        public enum amaLOAls
        {
            KUAUTO,
            KULOW,
            KUHIGH,
            CBAND
        };
        public const int SATLOKULOW = 9750;
        public const int SATLOKUHIGH = 10600;
        public const int SATLOCBAND = 5150;

        /// <summary>
        /// Keys and Values are matched by index: value "2" belongs to "LOAlign_KU_High".
        /// </summary>
        public static List<string> Keys = BuildKeys(new string[]{"LOAlign_KU_Auto",
                "LOAlign_KU_Low",
                "LOAlign_KU_High",
                "LOAlign_C_Band"});
        public static List<string> Values = BuildValues(new string[]{"0",
                "1",
                "2",
                "3"});

        public AmaLOAlignment(int indx)
            :
            base(DummyMibNodeEl.AmaLOAlignment)
        {
            // An index at or past Keys.Count leaves Key and Val unassigned here.
            if (indx < Keys.Count)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaLOAlignment()
            :
            base(DummyMibNodeEl.AmaLOAlignment)
        {
            Key = "";
            Val = "";
        }

        #region IEnumElement Members

        public static string TableElement(string data)
        {
            if (data.Equals("---"))
            {
                return "";
            }

            // Finds the stored value's index in Values and shows the resource text of the key at
            // that index.
            return ResHandlerAmaElements.resourceMgr.GetString(Keys[Values.IndexOf(data)]);
        }

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }

        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

        #endregion
    }

    public class AmaLNBUnicableMode : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        public enum amaLNBUnicableModes
        {
            STD,
            WDB
        };

        public static List<string> Keys = BuildKeys(new string[]{"LNBUnicableMode_STD",
                "LNBUnicableMode_WDB"});
        public static List<string> Values = BuildValues(new string[]{"STD",
                "WDB"});

        public AmaLNBUnicableMode(String key, String val)
            :
            base(Mib.Mib.NodeName.amaLNBUnicableMode)
        {
            // Rejects a key or value missing from the lists, then a pair taken from different
            // rows, such as "LNBUnicableMode_STD" with "WDB".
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

        public AmaLNBUnicableMode(int indx)
            :
            base(Mib.Mib.NodeName.amaLNBUnicableMode)
        {
            if (indx < Keys.Count && indx < Values.Count && indx >= 0)
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }

        public AmaLNBUnicableMode()
            :
            base(Mib.Mib.NodeName.amaLNBUnicableMode)
        {
            Key = "";
            Val = "";
        }

        /// <summary>
        /// keys only sets the length; each entry is the "UnicableMode_Text" resource, a space and
        /// Values[i], the same shape that TableElement builds.
        /// </summary>
        public static string[] GetValuesString(string[] keys)
        {
            string[] ret = new string[keys.Length];

            for (int i = 0; i < keys.Length; i++)
            {
                ret[i] = ResHandlerAmaElements.resourceMgr.GetString("UnicableMode_Text") + " " + Values[i];
            }

            return ret;
        }

        /// <summary>
        /// Reverses GetValuesString: it strips the label and its space, then returns the index of
        /// the matching value among the first keys.Length values, or -1 when none matches;
        /// "&lt;label&gt; WDB" gives 1.
        /// </summary>
        public new static int GetIndxFromText(String[] keys, string text)
        {
            //get actual selected input string from listbox (with index)
            text = text.Replace(ResHandlerAmaElements.resourceMgr.GetString("UnicableMode_Text") + " ", "");
            int i;
            for (i = 0; i < keys.Length; i++)
            {
                if (Values[i].Equals(text))
                {
                    break;
                }
            }
            if (i < keys.Length)
            {
                return i;
            }

            return -1;
        }

        #region IEnumElement Members

        public static string TableElement(string data)
        {
            if (data.Equals("---"))
            {
                return "";
            }

            return ResHandlerAmaElements.resourceMgr.GetString("UnicableMode_Text") + " " + data.Trim();
        }

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }

        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

        #endregion
    }
}
