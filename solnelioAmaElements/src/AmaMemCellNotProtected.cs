/*
 * Represents whether a memory cell is writable as a two-entry flag, where position 0 means
 * protected and position 1 means not protected. It converts between a numeric flag, a cell label
 * containing the "*" marker, and the table text "*" or " ". It also reports a value's position for
 * tuning memory.
 */
using System;
using System.Collections.Generic;

namespace solnelio.AmaElements
{
    public class AmaMemCellNotProtected : IAmaElement
    {
        private const string STRINGMEMPROT = "*";
        private const string STRINGMEMNOTPROT = " ";

        public static List<string> Keys;
        public static List<string> Values;


        private string key;
        private string val;
        private Enum mibNodeEl = DummyMibNodeEl.AmaMemCellNotProtected;

        private enum DummyMibNodeEl
        {
            AmaMemCellNotProtected
        }

        static AmaMemCellNotProtected()
        {
            Keys = DefaultAmaEnum.BuildKeys(
                "false",
                "true");
            Values = DefaultAmaEnum.BuildValues(
               "0",
               "1");
        }

        public AmaMemCellNotProtected(int notprot)
        {
            // Only 0 and 1 are accepted; any other number leaves both Key and Val as empty
            // strings.
            if (notprot == 0)
            {
                Key = Keys[0];
                Val = notprot.ToString();
            }
            else if (notprot == 1)
            {
                Key = Keys[1];
                Val = notprot.ToString();
            }
            else
            {
                Key = "";
                Val = "";
            }
        }

        public AmaMemCellNotProtected(string notprot)
        {
            // Any label containing "*" counts as protected, and everything else, including an
            // empty string, counts as not protected. A null label throws NullReferenceException.
            if (notprot.Contains(STRINGMEMPROT))
            {
                Key = Keys[0];
                Val = Values[0];
            }
            else
            {
                Key = Keys[1];
                Val = Values[1];
            }
        }

        public AmaMemCellNotProtected()
        {
            Key = "";
            Val = "";
        }

        // Wird getablement auch gebraucht um eine Memory Protect Funktion zu erreichen
        public static string TableElement(string data)
        {
            // Reverses the mapping: Values[0] gives the "*" marker, Values[1] gives a blank, and
            // any other text gives an empty string.
            if (data.Equals(AmaMemCellNotProtected.Values[0].ToString()))
            {
                return STRINGMEMPROT;
            }
            else if (data.Equals(AmaMemCellNotProtected.Values[1].ToString()))
            {
                return STRINGMEMNOTPROT;
            }
            else
            {
                return "";
            }
        }


        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Val
        {
            get { return val; }
            set { val = value; }
        }

        string IAmaElement.ToAmaString()
        {
            return Val;
        }

        public Enum MibNodeEl
        {
            get { return mibNodeEl; }
            private set { mibNodeEl = value; }
        }

        int IAmaElement.ToTuningMemVal(List<string> values, string amaString)
        {
            // Ignores both the values parameter and the instance. It returns the position of
            // amaString in the static Values list, or -1 when amaString is absent.
            return Values.IndexOf(amaString);
        }

    }
}
