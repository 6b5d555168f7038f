/*
 * Handles the video polarity setting, whose value strings are built from "STD" and "INV" with
 * matching resource keys. Its display helpers do not look the value up through Keys. Instead they
 * prefix the raw value with the "VideoPolarity_Text" resource and a space, and GetIndxFromText
 * reverses exactly that format. A value of "---" is shown as nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Permissions;


namespace solnelio.AmaElements
{
    public class AmaVideoPolarity : DefaultAmaEnum, IAmaElement, IEnumElement
    {
        public AmaVideoPolarity(string key, string val)
            : base(Mib.Mib.NodeName.amaVideoPolarity) 
        {
            //checking if key and value exists and fit together
            if (!Keys.Contains(key) || !Values.Contains(val))
                throw new Exception("Exception_NotValidValue");

            if (Keys.IndexOf(key) != Values.IndexOf(val))
                throw new Exception("Exception_KeyNoFitVal");

            Key = key;
            Val = val;
        }
        public AmaVideoPolarity(int indx): base(Mib.Mib.NodeName.amaVideoPolarity) 
        {
            if ((indx < Keys.Count) && (indx < Values.Count) && (indx >= 0))
            {
                Key = Keys[indx];
                Val = Values[indx];
            }
        }
        public AmaVideoPolarity() : base(Mib.Mib.NodeName.amaVideoPolarity)
        {
            Key = ""; Val = "";
        }

        public static string DisplayElement(string receivedData)
        {
            // "---" yields an empty string. Anything else, for example "INV", becomes the label
            // text, a space and "INV"; TableElement below follows the same rule.
            if (receivedData.Equals("---"))
            {
                return "";
            }
            else
                return ResHandlerAmaElements.resourceMgr.GetString("VideoPolarity_Text")+" "+receivedData;
        }//DisplayElement

        public static string TableElement(string data)
        {
            if (data.Equals("---"))
                return "";
            else
                return ResHandlerAmaElements.resourceMgr.GetString("VideoPolarity_Text") + " " + data;
        }

        public static string[] GetValuesString(string[] vals)
        {
            // The result has one entry per input, in the same order, each in the format used for
            // values other than "---". An empty input gives an empty array.
            string[] obj = new string[vals.Length];

            for (int indx = 0; indx < vals.Length; indx++)
            {
                obj[indx] = ResHandlerAmaElements.resourceMgr.GetString("VideoPolarity_Text") + " " + vals[indx];
            }
            return obj;
        }//GetValuesString



        public static int GetIndxFromText(string[] keys, string text)
        {
            int indx = 0;
            for (; indx < keys.Length; indx++)
            {
                // Rebuilds each entry the way GetValuesString does, so a text from
                // GetValuesString(vals) maps back to its index in vals, or to the first duplicate.
                // The method returns -1 when nothing matches.
                string val = ResHandlerAmaElements.resourceMgr.GetString("VideoPolarity_Text") + " " + keys[indx];

                if (val.Equals(text))
                    break;
            }

            if (indx < keys.Length) return indx;
            else return -1;
        }//GetIndxFromText

        List<string> IEnumElement.Keys
        {
            get { return Keys; }
        }
        List<string> IEnumElement.Values
        {
            get { return Values; }
        }

        public static List<string> Keys = BuildKeys(
            new string[]{   "VideoPolarity_STD", "VideoPolarity_INV"
                        });

        public static List<string> Values = BuildValues(
            new string[]{   "STD", "INV"
                        });
    }//AmaVideoPolarity
}
