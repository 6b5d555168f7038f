/*
 * Maps the two MIS states between resource keys and value strings built from "active" and
 * "deactive", paired by position, with a private one-member enum passed to the base constructor.
 * TableElement finds a value's position with GetIndxFromArray and returns the localized text of
 * the key at that position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    public class AmaLNBMis : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        enum DummyMibNodeEl { AmaLNBMis };
        public AmaLNBMis(string key, string val)
            : base(DummyMibNodeEl.AmaLNBMis) 
        {
            //checking if key and value exists and fit together
            if (!Keys.Contains(key) || !Values.Contains(val))
                throw new Exception("Exception_NotValidValue");

            if (Keys.IndexOf(key) != Values.IndexOf(val))
                throw new Exception("Exception_KeyNoFitVal");

            Key = key;
            Val = val;
        }
        public AmaLNBMis(int indx): base(DummyMibNodeEl.AmaLNBMis) 
        {
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaLNBMis() : base(DummyMibNodeEl.AmaLNBMis)
        {
            Key = ""; Val = "";
        }

        /// <summary>
        /// Returns the index of the first element equal to text under a case-sensitive ordinal
        /// compare. It returns -1 when nothing matches or the array is empty, and a null element
        /// throws NullReferenceException.
        /// </summary>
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
            // "deactive" gives index 1 and the text of Keys[1]. An unknown value gives -1, and
            // Keys[-1] throws ArgumentOutOfRangeException.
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

        public static List<string> Keys = BuildKeys(new string[]{   "MIS_active", "MIS_deactive" });

        public static List<string> Values = BuildValues(new string[]{   "active", "deactive" });
    }//AmaLNBMis
}
