/*
 * Maps the three PLS settings between resource keys and value strings built from "off", "Root" and
 * "Gold", paired by position, with a private one-member enum as the base constructor's argument.
 * An element comes either from a checked key and value pair or from an index. TableElement turns a
 * value into the localized text of its key through GetIndxFromArray.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    public class AmaLNBPls : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        enum DummyMibNodeEl { AmaLNBPls };
        public AmaLNBPls(string key, string val)
            : base(DummyMibNodeEl.AmaLNBPls) 
        {
            //checking if key and value exists and fit together
            if (!Keys.Contains(key) || !Values.Contains(val))
                throw new Exception("Exception_NotValidValue");

            // Rejects a real key and a real value taken from different positions, for example the
            // key at index 0 with "Gold".
            if (Keys.IndexOf(key) != Values.IndexOf(val))
                throw new Exception("Exception_KeyNoFitVal");

            Key = key;
            Val = val;
        }
        public AmaLNBPls(int indx): base(DummyMibNodeEl.AmaLNBPls) 
        {
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaLNBPls() : base(DummyMibNodeEl.AmaLNBPls)
        {
            Key = ""; Val = "";
        }

        public static int GetIndxFromArray(string[] array, string text)
        {
            int indx = 0;
            for (; indx < array.Length; indx++)
            {
                if (array[indx].Equals(text))
                    break;
            }

            if (indx < array.Length) return indx;
            else return -1;
        }//GetIndxFromArray

        public static string TableElement(string data)
        {
            // The match is case-sensitive: "Gold" gives 2 and the text of Keys[2], but "gold"
            // finds no entry. GetIndxFromArray then returns -1, and Keys[-1] throws
            // ArgumentOutOfRangeException.
            int indx = GetIndxFromArray(Values.ToArray(), data);

            return ResHandlerAmaElements.resourceMgr.GetString(Keys[indx]);
        }

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }
        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

        public static List<string> Keys = BuildKeys(new string[]{   "PLS_off", "PLS_Root", "PLS_Gold"
                                                                });

        public static List<string> Values = BuildValues(new string[]{   "off", "Root", "Gold" });
    }//AmaLNBPls
}
