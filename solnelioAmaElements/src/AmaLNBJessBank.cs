/*
 * Converts an LNB bank setting between device strings BANK0 to BANK31, resource keys and localized
 * text. Keys and Values are parallel lists, and the constructors pick a matching pair from them.
 * On the display path, GetIndxFromArray finds a received value's position in Values, and the key
 * at that same position is looked up in the resource manager. GetIndxFromText goes the other way,
 * from shown text back to a position in a caller's key list. Any resource lookup needs
 * ResHandlerAmaElements to have set its static resource manager first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    /// <summary>
    /// Unicable banks 0 to 7 and JESS banks 8 to 31 share one list of 32 entries. The index equals
    /// the bank number, e.g. "BANK12" sits at index 12.
    /// </summary>
    public class AmaLNBJessBank : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        /// <summary>
        /// Its one member is what every constructor passes to the base class, where other elements
        /// pass a Mib.Mib.NodeName member.
        /// </summary>
        enum DummyMibNodeEl {  AmaLNBJessBank };
        /// <summary>
        /// Contains and IndexOf compare case-sensitively, so "bank3" is refused with
        /// Exception_NotValidValue, while "LNBJessBank_9" with "BANK9" passes because both sit at
        /// index 9.
        /// </summary>
        public AmaLNBJessBank(string key, string val)
            : base(DummyMibNodeEl.AmaLNBJessBank) 
        {
            //checking if key and value exists and fit together
            if (!Keys.Contains(key) || !Values.Contains(val))
                throw new Exception("Exception_NotValidValue");

            // Both exist but at different positions, so the pair is refused.
            if (Keys.IndexOf(key) != Values.IndexOf(val))
                throw new Exception("Exception_KeyNoFitVal");

            Key = key;
            Val = val;
        }
        public AmaLNBJessBank(int indx): base(DummyMibNodeEl.AmaLNBJessBank) 
        {
            // An out-of-range index leaves Key and Val unset by this class.
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        /// <summary>
        /// Empty strings are not in Keys or Values, so such an instance holds no bank.
        /// </summary>
        public AmaLNBJessBank() : base(DummyMibNodeEl.AmaLNBJessBank)
        {
            Key = ""; Val = "";
        }

        /// <summary>
        /// Returns the position of the first exact, case-sensitive match, or -1 when nothing
        /// matches.
        /// </summary>
        public static int GetIndxFromArray(string[] array, string text)
        {
            int indx = 0;
            // The loop stops at the first match, so with duplicate entries the lowest index wins;
            // an empty array returns -1 at once.
            for (; indx < array.Length; indx++)
            {
                if (array[indx].Equals(text))
                    break;
            }

            // If the loop ran to the end without a break, indx equals Length, which marks no
            // match.
            if (indx < array.Length) return indx;
            else return -1;
        }//GetIndxFromArray

        /// <summary>
        /// Unlike the DiSEqC version, this one reads from the keys argument it is given.
        /// </summary>
        public static int GetIndxFromText(string[] keys, string text)
        {
            int indx = 0;
            for (; indx < keys.Length; indx++)
            {
                // Each key is looked up afresh on every call; e.g. passing the whole Keys array
                // with the text of "LNBJessBank_8" returns 8. A key without a resource gives null
                // here, and Equals then throws.
                if (ResHandlerAmaElements.resourceMgr.GetString(keys[indx]).Equals(text))
                    break;
            }

            if (indx < keys.Length) return indx;
            else return -1;
        }//GetIndxFromText

        /// <summary>
        /// "---" stands for no bank and shows as empty text.
        /// </summary>
        public static string DisplayElement(string receivedData)
        {
            // Checked before the lookup because "---" is not in Values and would otherwise give
            // -1.
            if (receivedData.Equals("---"))
            {
                return "";
            }
            else
            {
                // An unknown value gives -1 here, and Keys[-1] then throws.
                int indx = GetIndxFromArray(Values.ToArray(), receivedData);
                // E.g. "BANK12" gives index 12, so the text of "LNBJessBank_12" is returned.
                return ResHandlerAmaElements.resourceMgr.GetString(Keys[indx]);
            }
        }

        /// <summary>
        /// Same mapping as DisplayElement, used for the table view.
        /// </summary>
        public static string TableElement(string data)
        {
            // Same "---" guard as DisplayElement; the two methods must keep the same mapping.
            if (data.Equals("---"))
                return "";

            // ToArray copies the list on each call, so the search sees Values as it is at that
            // moment.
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

        /// <summary>
        /// Indices 0 to 7 carry Unicable keys and 8 to 31 carry JESS keys. The order must match
        /// Values, and the trailing comma adds no entry.
        /// </summary>
        public static List<string> Keys = BuildKeys(new string[]{   "LNBUnicableBank_0",  "LNBUnicableBank_1",  "LNBUnicableBank_2",  "LNBUnicableBank_3",  
                                                                    "LNBUnicableBank_4",  "LNBUnicableBank_5",  "LNBUnicableBank_6",  "LNBUnicableBank_7",  
                                                                    "LNBJessBank_8",      "LNBJessBank_9",      "LNBJessBank_10",     "LNBJessBank_11",
                                                                    "LNBJessBank_12",     "LNBJessBank_13",     "LNBJessBank_14",     "LNBJessBank_15", 
                                                                    "LNBJessBank_16",     "LNBJessBank_17",     "LNBJessBank_18",     "LNBJessBank_19",     
                                                                    "LNBJessBank_20",     "LNBJessBank_21",     "LNBJessBank_22",     "LNBJessBank_23",
                                                                    "LNBJessBank_24",     "LNBJessBank_25",     "LNBJessBank_26",     "LNBJessBank_27", 
                                                                    "LNBJessBank_28",     "LNBJessBank_29",     "LNBJessBank_30",     "LNBJessBank_31", 
                                                                    
                                                                });

        /// <summary>
        /// Each value is "BANK" plus its own index, and the display path relies on this to land on
        /// the matching key.
        /// </summary>
        public static List<string> Values = BuildValues(new string[]{   "BANK0",
                                                                        "BANK1",
                                                                        "BANK2",
                                                                        "BANK3",
                                                                        "BANK4",
                                                                        "BANK5",
                                                                        "BANK6",
                                                                        "BANK7",
                                                                        "BANK8",
                                                                        "BANK9",
                                                                        "BANK10",
                                                                        "BANK11",
                                                                        "BANK12",
                                                                        "BANK13",
                                                                        "BANK14",
                                                                        "BANK15",
                                                                        "BANK16",
                                                                        "BANK17",
                                                                        "BANK18",
                                                                        "BANK19",
                                                                        "BANK20",
                                                                        "BANK21",
                                                                        "BANK22",
                                                                        "BANK23",
                                                                        "BANK24",
                                                                        "BANK25",
                                                                        "BANK26",
                                                                        "BANK27",
                                                                        "BANK28",
                                                                        "BANK29",
                                                                        "BANK30",
                                                                        "BANK31"});
    }//AmaLNBJessBank
}
